/*
 * Totals a DataTable into a five-axis array of doubles. The axes are plot pieces, plot groups and
 * then whichever of row groups, column groups and pages are present. DBG_CreateCIDB finds each
 * axis column and lets one axis made of measure columns stand in for a grouping column. It gathers
 * each axis's distinct values, sorts them and turns them into string labels, then adds every row's
 * values into DataVals at the 1-based label positions. Etit, Nse, Ise and DbReadByPos read these
 * results, so they need DBG_CreateCIDB to have run first.
 */
using System;
using System.Collections;
using System.Data;

using MDGenSubs;

namespace ChartItDB
{
	public class clsCIDB
	{
		/// <summary>
		/// Per-dimension arrays are sized MaxDim+1 so dimensions can be indexed 1..5; slot 0 only
		/// receives values for dimensions that are absent.
		/// </summary>
		public const int MaxDim=5;

        /// <summary>
        /// Indexed by dimension slot and overwritten by DBG_CreateCIDB; absent optional dimensions
        /// have slot 0, so their titles land in DimTit[0].
        /// </summary>
        public string[] DimTit = { "", "Dim1", "Dim2", "Dim3", "Dim4", "Dim5" };
		/// <summary>
		/// Final string labels per dimension; a label's position plus one is its index on that axis
		/// of DataVals.
		/// </summary>
		public ArrayList PPs=new ArrayList();
		public ArrayList PGs=new ArrayList();
		public ArrayList RGs=new ArrayList();
		public ArrayList CGs=new ArrayList();
		public ArrayList PPages=new ArrayList();

        /// <summary>
        /// Distinct raw cell objects per dimension, gathered before sorting and conversion to
        /// strings.
        /// </summary>
        public ArrayList PPsI = new ArrayList();
        public ArrayList PGsI = new ArrayList();
        public ArrayList RGsI = new ArrayList();
        public ArrayList CGsI = new ArrayList();
        public ArrayList PPagesI = new ArrayList();

        public string strPlotPieces;
		public string strPlotGroups;
		public string strRowGroups;
		public string strColGroups;
		public string strPlotPages;
		public bool bMultiPlot;
		/// <summary>
		/// Indexed [piece, group, slot3, slot4, slot5]; each axis is one longer than its label
		/// count, so an absent axis has length 1 and is always read at 0.
		/// </summary>
		public double[, , , , ] DataVals;
        public int MaxInDim=100;
		public double dUnits;
		public string tmp;

		/// <summary>
		/// ChkForMeasures replaces this with one column index per measure.
		/// </summary>
		public int[] IMeasureIdx=new int[MaxDim+1];

        public int IPP=0;
        public int IPG=0;
        public int IRG=0;
        public int ICG=0;

        public int IPPage=0;
        public int ITimeDim=0;
        public int IMeasDim=0;

        /// <summary>
        /// _Nse holds the label count per slot, _Ise the element order per slot, and IEP the
        /// position of the row currently being added.
        /// </summary>
        public int[] _Nse = new int[MaxDim + 1];
        public int[,] _Ise;
        public int[] IEP = new int[MaxDim + 1];
		
        public bool bPPDim = false;
        public bool bPGDim = false;
		
        public bool bRGDim = false;
        public bool bCGDim = false;
        public bool bPageDim = false;
        public bool bMeasureCol = false;

        /// <summary>
        /// Slot numbers 3..5 assigned in order of presence, 0 when the dimension is absent.
        /// </summary>
        public int IRGDim = 0;
        public int ICGDim = 0;
        public int IPageDim = 0;

		public string sUnits;
		public int _NDim=0;




		public DataTable DT;
		public bool IsCIDBSetup = false;

        /// <summary>
        /// Returns false when pieces × groups exceed MaxTotalPPieces (IErrCode 1) or when sorting
        /// fails even on the string labels (IErrCode 2). An IErrCode of 2 that clears on the retry
        /// is reset to 0.
        /// </summary>
        public bool DBG_CreateCIDB(ref DataTable DT,string strPlotPiecesI,string strPlotGroupsI, string strRowGroupsI, string strColGroupsI, string strPlotPagesI,bool bMultiPlotI, ref ArrayList sMeasures,bool bSortTitle,bool bSortCPDesc,bool bSortCGDesc,Int32 MaxTotalPPieces,ref Int32 IErrCode)
		{
		    int IMeasureDim=0;
			int i = 0; int j;
			bool bIsCDSCreated=true;

			strPlotPieces = strPlotPiecesI;
			strPlotGroups = strPlotGroupsI;
			strPlotPages = strPlotPagesI;
			strColGroups = strColGroupsI;
			strRowGroups = strRowGroupsI;
			
			bMultiPlot = bMultiPlotI;

			// The first measure is the value column used when no dimension is made of measures.
			sUnits = sMeasures[0].ToString();

			DataRow r; 
            // Each lookup yields 0 and false for "none", -1 for "sum_s", or throws when the column
            // is missing.
            int IPPIdx=GetColumnIndex(strPlotPieces,DT,ref bPPDim);

            int IPGIdx=GetColumnIndex(strPlotGroups,DT,ref bPGDim);
			int IRGIdx=GetColumnIndex(strRowGroups,DT,ref bRGDim);
			int ICGIdx=GetColumnIndex(strColGroups,DT,ref bCGDim);
			int IPagesIdx=GetColumnIndex(strPlotPages,DT,ref bPageDim);
			
			int IMeasCellIdx=GetColumnIndex(sUnits,DT,ref bMeasureCol);
			int[] IMeasCellIdxs=new int[sMeasures.Count];

			string Tprevpp="";
			string Tprevpg="";
			string Tprevpage="";
			string Tprevcg="";
			string Tprevrg="";

            // Example: with row groups and pages but no column groups, IRGDim=3, ICGDim=0,
            // IPageDim=3+1+0=4 and _NDim=2+1+0+1=4.
            if (bRGDim)
            {
                IRGDim = 3;
            }
            if (bCGDim)
            {
                ICGDim = 3 + Math.Abs(Convert.ToInt16(bRGDim));
            }
            if (bPageDim)
            {
                IPageDim = 3 + Math.Abs(Convert.ToInt16(bRGDim)) + Math.Abs(Convert.ToInt16(bCGDim));
            }

            _NDim = 2 + Math.Abs(Convert.ToInt16(bRGDim)) + Math.Abs(Convert.ToInt16(bCGDim)) + Math.Abs(Convert.ToInt16(bPageDim));


            DimTit[1] = strPlotPieces;
            DimTit[2] = strPlotGroupsI;
            DimTit[IRGDim] = strRowGroupsI;
            DimTit[ICGDim] = strColGroupsI;
            DimTit[IPageDim] = strPlotPagesI;

            
            // Any dimension given "sum_s" (index -1) becomes the measure dimension and its label
            // list becomes sMeasures itself. If several do, the last one checked wins.
            ChkForMeasures(ref IPPIdx, 1, ref IMeasureDim, ref PPs, ref sMeasures, ref DT);
			ChkForMeasures(ref IPGIdx, 2, ref IMeasureDim, ref PGs, ref sMeasures, ref DT);
            ChkForMeasures(ref IRGIdx, IRGDim, ref IMeasureDim, ref RGs, ref sMeasures, ref DT);
            ChkForMeasures(ref ICGIdx, ICGDim, ref IMeasureDim, ref CGs, ref sMeasures, ref DT);
            ChkForMeasures(ref IPagesIdx, IPageDim, ref IMeasureDim, ref PPages, ref sMeasures, ref DT);

			// The measure dimension is skipped because its labels are already the measure names.
			for (i=0;i<DT.Rows.Count;i++)
			{    
				r=DT.Rows[i];

				if (IMeasureDim!=1){AddObjToAL(ref r, IPPIdx,ref PPsI);}				        
                if (IMeasureDim != 2) { AddObjToAL(ref r, IPGIdx, ref PGsI); }
                if (bRGDim && IMeasureDim != IRGDim) { AddObjToAL(ref r, IRGIdx, ref RGsI); }
                if (bCGDim && IMeasureDim != ICGDim) { AddObjToAL(ref r, ICGIdx, ref CGsI); }
                if (bPageDim && IMeasureDim != IPageDim) { AddObjToAL(ref r, IPagesIdx, ref PPagesI); }
			}

			// Over the limit, both lists are cut to their first value, so only one piece and one
			// group are charted.
			if(PPsI.Count*PGsI.Count>MaxTotalPPieces)
			{
                PPsI.RemoveRange(1, PPsI.Count - 1);
                PGsI.RemoveRange(1, PGsI.Count - 1);
				
				IErrCode=1;
				bIsCDSCreated=false;
			}
			

			// ArrayList.Sort throws when a list mixes types, for example numbers with the "null"
			// string from AddObjToAL; the catch leads to a second sort on the string labels.
			try
			{
				//Things will be out of order for measures
				// cause we add new dims!!
                if (IMeasureDim != IRGDim) { RGsI.Sort(); }
                if (IMeasureDim != ICGDim) { CGsI.Sort(); }
                if (IMeasureDim != IPageDim) { PPagesI.Sort(); }

				if(bSortTitle)
				{
                    if (IMeasureDim != 1) { PPsI.Sort(); }
                    if (IMeasureDim != 2) { PGsI.Sort(); }

                    if (bSortCPDesc && IMeasureDim != 1) { PPsI.Reverse(); }
                    if (bSortCGDesc && IMeasureDim != 2) { PGsI.Reverse(); }
				}
			}
			catch
			{
				IErrCode =2;
			}
			
			
			//put into new damn arraylists
			for(i=0;i<PPsI.Count;i++){PPs.Add(StrV2(PPsI[i]));}
			for(i=0;i<PGsI.Count;i++){PGs.Add(StrV2(PGsI[i]));}
			for(i=0;i<RGsI.Count;i++){RGs.Add(StrV2(RGsI[i]));}
			for(i=0;i<CGsI.Count;i++){CGs.Add(StrV2(CGsI[i]));}
			for(i=0;i<PPagesI.Count;i++){PPages.Add(StrV2(PPagesI[i]));}

			// Retry sorting on strings, which orders by text, e.g. "10" before "9".
			if(IErrCode==2)
			{
				IErrCode=0;
				try
				{
                    if (IMeasureDim != IRGDim) { RGs.Sort(); }
                    if (IMeasureDim != ICGDim) { CGs.Sort(); }
                    if (IMeasureDim != IPageDim) { PPages.Sort(); }
					
					if(bSortTitle)
					{
                        if (IMeasureDim != 1) { PPs.Sort(); }
                        if (IMeasureDim != 2) { PGs.Sort(); }
                        if (bSortCPDesc && IMeasureDim != 1) { PPs.Reverse(); }
                        if (bSortCGDesc && IMeasureDim != 2) { PGs.Reverse(); }
					}
				}
				catch{IErrCode=2;bIsCDSCreated=false;}
			}
			
			_Nse[1]=PPs.Count;
			_Nse[2]=PGs.Count;
            _Nse[IRGDim] = RGs.Count;
            _Nse[ICGDim] = CGs.Count;
            _Nse[IPageDim] = PPages.Count;
			
			// The +1 lets 1-based positions fit while absent axes stay at length 1.
			this.DataVals = new double[_Nse[1]+1, 
				_Nse[2]+1, 
				_Nse[3]+1, 
				_Nse[4]+1, 
				_Nse[5]+1];
			
			// The largest label count sizes the first index of _Ise.
			MaxInDim=Math.Max(PPs.Count,PGs.Count);
			MaxInDim=Math.Max(MaxInDim,PPages.Count);
			MaxInDim=Math.Max(MaxInDim,CGs.Count);
			MaxInDim=Math.Max(MaxInDim,RGs.Count);
			
			_Ise=new int[MaxInDim+1,MaxDim+1];
			
			// Identity order, so Ise(e,d)=e until IseSet changes it.
			for(j=1;j<=MaxDim;j++)
			{
				for(i=1;i<=MaxInDim;i++)
				{
					_Ise[i,j]=i;
				}
			}

			for(i=1;i<=MaxDim;i++)
			{
				this.IEP[i]=0;
			}

			// Without a measure dimension, each row contributes one value, taken from the first
			// measure column.
			if(IMeasureDim==0)
			{
				foreach (DataRow pp in DT.Rows)
				{  
					
					// The label is looked up again only when the value changes or the position is
					// still 0, which saves IndexOf calls when rows arrive grouped. A value missing
					// from the list, e.g. one trimmed by the limit, gives position 0.
					if (StrV2(pp[IPPIdx])!=Tprevpp || IEP[1]==0)
					{
						Tprevpp=StrV2(pp[IPPIdx]);  
						IEP[1]=PPs.IndexOf(Tprevpp)+1;
					} 
			
					if (StrV2(pp[IPGIdx])!=Tprevpg || IEP[2]==0)
					{
						Tprevpg=StrV2(pp[IPGIdx]); 
						IEP[2]=PGs.IndexOf(Tprevpg)+1;
					} 
			
					if(bRGDim){if(StrV2(pp[IRGIdx])!=Tprevrg || IEP[IRGDim]==0)
								  {
									  Tprevrg=StrV2(pp[IRGIdx]);
									  IEP[IRGDim]=RGs.IndexOf(Tprevrg)+1;
								  }
					}
			
					if(bCGDim){if(StrV2(pp[ICGIdx])!=Tprevcg || IEP[ICGDim]==0)
								  {
									  Tprevcg=StrV2(pp[ICGIdx]);
									  IEP[ICGDim]=CGs.IndexOf(Tprevcg)+1;
								  }
					}
			
					if(bPageDim)
					{
						if (StrV2(pp[IPagesIdx])!=Tprevpage || IEP[IPageDim] == 0)
						{
							Tprevpage=StrV2(pp[IPagesIdx]);  
							IEP[IPageDim]=PPages.IndexOf(Tprevpage)+1;
						} 
					}
						
					
					// Values that are not boxed doubles fall back to converting their text with
					// GSubs.ValDbl.
					try{	dUnits=(double)pp[IMeasCellIdx];	}
					catch{	dUnits=MDGenSubs.GSubs.ValDbl(pp[IMeasCellIdx].ToString());	}
					
                    // += sums rows that share the same position.
                    this.DataVals[IEP[1], IEP[2], IEP[3], IEP[4], IEP[5]] += dUnits;

				}

			}
			else
			{			
				// Column index of each measure, in sMeasures order.
				for(i=0;i<sMeasures.Count;i++)
				{
					IMeasCellIdxs[i]=GetColumnIndex(sMeasures[i].ToString(),DT,ref bMeasureCol);
				}
			
				foreach (DataRow pp in DT.Rows)
				{    
					if (IMeasureDim!=1)
					{
						if (StrV2(pp[IPPIdx])!=Tprevpp || IEP[1]==0)
						{
							Tprevpp=StrV2(pp[IPPIdx]);  
							IEP[1]=PPs.IndexOf(Tprevpp)+1;   
						}
					}
			
					if (IMeasureDim!=2)
					{
						if (StrV2(pp[IPGIdx])!=Tprevpg || IEP[2]==0)
						{
							Tprevpg=StrV2(pp[IPGIdx]);  
							IEP[2]=PGs.IndexOf(Tprevpg)+1;   
						}
					}
			
					if(bRGDim && IMeasureDim!=IRGDim){if(StrV2(pp[IRGIdx])!=Tprevrg || IEP[IRGDim]==0)
													 {
														 Tprevrg=StrV2(pp[IRGIdx]);
														 IEP[IRGDim]=RGs.IndexOf(Tprevrg)+1;
													 }
					}
			
					if(bCGDim && IMeasureDim!=ICGDim){if(StrV2(pp[ICGIdx])!=Tprevcg || IEP[ICGDim]==0)
													 {
														 Tprevcg=StrV2(pp[ICGIdx]);
														 IEP[ICGDim]=CGs.IndexOf(Tprevcg)+1;
													 }
					}
			
					if(bPageDim && IMeasureDim!=IPageDim){if(StrV2(pp[IPagesIdx])!=Tprevpage || IEP[IPageDim]==0)
														 {
														  Tprevpage=StrV2(pp[IPagesIdx]);  
														  IEP[IPageDim]=PPages.IndexOf(Tprevpage)+1;
														 }
					}
					
					
					// Measure i goes to position i+1 on the measure axis. Example: with measures A
					// and B as plot groups, a row with A=3 and B=5 adds 3 at IEP[2]=1 and 5 at
					// IEP[2]=2.
					for(i=0;i<sMeasures.Count;i++)
					{				
						if(IMeasureDim==1)				{	IEP[1]=(i+1);			}
						else if(IMeasureDim==2)			{	IEP[2]=(i+1);			}
						else if (IMeasureDim==IRGDim && bRGDim)		{	IEP[IRGDim]=(i+1);	}
						else if (IMeasureDim==ICGDim && bCGDim)		{	IEP[ICGDim]=(i+1);	}
						else if (IMeasureDim == IPageDim && bPageDim) { IEP[IPageDim] = (i + 1); }

						try{dUnits=(double)pp[IMeasCellIdxs[i]];}
						catch{dUnits=MDGenSubs.GSubs.ValDbl(pp[IMeasCellIdxs[i]].ToString());}
												
						this.DataVals[IEP[1],IEP[2],IEP[3],IEP[4],IEP[5]]+=dUnits;

					}
				}
			

			}




			return bIsCDSCreated;
		}
		
		
		
		/// <summary>
		/// Stores DBNull as the string "null" and keeps values distinct with Contains, so the
		/// integer 1 and the string "1" count as different entries.
		/// </summary>
		public void AddObjToAL(ref DataRow rw, int ICell, ref ArrayList AL)
		{
			object ObjVal=rw[ICell];
		
			if(ObjVal==System.DBNull.Value){ObjVal="null";}
			if(!AL.Contains(ObjVal))
			{
				AL.Add(ObjVal);
			}		

		}
		
		/// <summary>
		/// Same as AddObjToAL, but DBNull is stored as it is.
		/// </summary>
		public void AddObjToAL2(ref DataRow rw, int ICell, ref ArrayList AL)
		{
			object ObjVal=rw[ICell];
		
			if(!AL.Contains(ObjVal))
			{
				AL.Add(ObjVal);
			}		
		}
		

		
		
		/// <summary>
		/// Acts only when the dimension's column index is -1. It then records the measure slot,
		/// looks up every measure column and points the index at the first one. Through the ref, it
		/// also replaces the caller's list with sMeasures.
		/// </summary>
		public void ChkForMeasures(ref int IDimIdx, int IDim, ref int IMeasureDim, ref ArrayList PPart, ref ArrayList sMeasures, ref DataTable DT)
		{
			if(IDimIdx==-1)
			{
				bool bExist=false;
				
				this.IMeasureIdx=new int[sMeasures.Count];
				IMeasureDim = IDim;
				
				
				for(int i=0; i < sMeasures.Count; i++)
				{
					IMeasureIdx[i]=GetColumnIndex(sMeasures[i].ToString(), DT, ref bExist);
				}
				
				IDimIdx=IMeasureIdx[0];
				
				PPart.Clear();
				PPart=sMeasures;
			}
		
		}
		
		
		/// <summary>
		/// Formats by runtime type; any exception falls back to obj.ToString().
		/// </summary>
		public string StrV2X(object obj)
		{
			try
			{
				if(obj==System.DBNull.Value){return "null";}
				if(obj.GetType()==typeof(System.Int32))
					return (((System.Int32)(obj)).ToString());
				else if(obj.GetType()==typeof(System.String))
					return (((System.Int32)(obj)).ToString());
				else if(obj.GetType()==typeof(System.DateTime))
					return (((System.DateTime)(obj)).ToString("yyyy/MM/dd"));
				else if(obj.GetType()==typeof(System.Double))
					return (((System.Double)(obj)).ToString("N2"));
				else
					return(obj.ToString());
			}
			catch{return obj.ToString();}
		}
		
		/// <summary>
		/// Doubles below 100 get two decimals and the rest none, e.g. 3.14159 gives "3.14" and
		/// 1234.4 gives "1,234" (separators follow the current culture).
		/// </summary>
		public string StrV2(object obj)
		{
			if(obj == DBNull.Value)
			{return "null";}

			switch (obj.GetType().ToString())
			{
				case "System.DateTime": 
					return ((DateTime)obj).ToString("yyyy/MM/dd");
				case "System.Double":
					double dblValue = (double)obj;
                    if (dblValue < 100)
                    {
                        return dblValue.ToString("N2");
                    }
                    else
                    {
                        return dblValue.ToString("N0");
                    }
				default: 
					return obj.ToString();
			}
		}

		/// <summary>
		/// Case-insensitive comparison after GSubs.RemoveBraket is applied to both names.
		/// </summary>
		public bool CompartColumnNames(string S1, string S2)
		{
			if(MDGenSubs.GSubs.RemoveBraket(S1.ToLower()) == MDGenSubs.GSubs.RemoveBraket(S2.ToLower()))
			{return(true);	}
			return(false);
		}
		
		
		/// <summary>
		/// The name is reduced with RemoveBraket and lowercased before the special names and the
		/// columns are checked, and the first matching column wins.
		/// </summary>
		public int GetColumnIndex(string strColName, DataTable DT, ref bool bExists)
		{
		    strColName = MDGenSubs.GSubs.RemoveBraket(strColName).ToLower();
			
			if(strColName == "none")
			{
				bExists=false;
				return(0);
			}
			
			bExists=true;
			
			if(strColName == "sum_s")//one measure and no groups like this has no column in DataTable
			{				
				return(-1);
			}
			string tmp;
			for (int i = 0; i < DT.Columns.Count; i++)
			{
				tmp = DT.Columns[i].ColumnName.ToLower();

				if(CompartColumnNames(tmp,strColName)== true)
				{
					return (i);
				}
			}
			
			throw (new Exception("Column not found: " + strColName));

		}		
		
		

        /// <summary>
        /// IEP uses positions 1..5; 0 selects an absent axis.
        /// </summary>
        public void DbReadByPos(ref Int32[] IEP, ref Double dblValu)
		{
            dblValu = DataVals[IEP[1], IEP[2], IEP[3], IEP[4], IEP[5]];
		}


	
		/// <summary>
		/// IEle is 1-based. Slots 1 and 2 are checked before the optional slots, and an unmatched
		/// slot gives "".
		/// </summary>
		public string Etit(int IEle, int IDim)
		{
            if (IDim==1)
			{return PPs[IEle-1].ToString();}
			if(IDim==2)
			{return PGs[IEle-1].ToString();}
			if(IDim==IRGDim)
			{return RGs[IEle - 1].ToString();}
			if(IDim==ICGDim)
			{return CGs[IEle - 1].ToString();}
			if(IDim==IPageDim)
			{return PPages[IEle - 1].ToString();}
			else{return "";}
		}
		
		public string Display(int IEle, int IDim)
		{
			
			return (Etit(IEle,IDim));
		}
		
		public string EtitDBP(int IEle, int IDim)
		{
			return(Etit(IEle,IDim));
		}
		
		/// <summary>
		/// Label count for a slot, 0 for an absent one.
		/// </summary>
		public int Nse(int IDim)
		{
			return(_Nse[IDim]);
		}
		
		public int NElmt(int IDim)
		{
			return(Nse(IDim));
		}
		
		public int NDim()
		{
			return(_NDim);
		}
		
		/// <summary>
		/// Returns the element stored at order position IEle for slot IDim.
		/// </summary>
		public int Ise(int IEle,int IDim)
		{			
			return(_Ise[IEle,IDim]);
		}
		
		public void IseSet(int IEle,int IDim, int v)
		{			
			_Ise[IEle,IDim]=v;
		}

		public int IseDBP(int IEle,int IDim)
		{
			return(Ise(IEle,IDim));
		}
		
		public void IsefSet(int IEle,int IDim, int ISet)
		{
		}
		
		
		/// <summary>
		/// Changes the count only; DataVals and _Ise keep their size.
		/// </summary>
		public void NseSet(int IDim, int v)
		{
			_Nse[IDim]=v;
		}
		
		
		
	}
}
