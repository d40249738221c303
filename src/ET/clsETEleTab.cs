using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using MDGenSubs;

namespace ET
{
	/// <summary>
	/// An element table: one element per row of DT (element n is row n-1 of DV), with its title
	/// fields and attributes, the available subset that the selection window (SelMenuS) lists and
	/// the elements selected from it, both 1-based lists of element numbers.
	/// </summary>
	public class clsETEleTab
	{
		public DbConnection cnn;
		public DataTable DT;
		public DataView DV;
		public string Desc = "";
		public string IdxFld = "";          // the key column ("" none)
		public int NTitFlds;
		public string[] TitFlds;            // 1-based: the columns that make an element's title
		public int NAtFlds;
		public string[] mAtFldTit;          // 1-based: attribute titles
		public bool[] mDspOnly;             // 1-based: shown only, never a hierarchy level
		public int[] IAtrFldPosinTab;       // 1-based: the column (1-based) of each attribute
		public int NElmt;
		public int IDBTyp;                  // DBAccessType of the source
		public bool bDateTrunc;             // dates show without their time

		public int NAvl, IFullTable, Nse;
		int[] IAvl, ISe, ISeCancel;
		bool[] ISeF;
		int NseCancel;

		public int NAtrSrt;                 // sort levels: 1..NAtrSrt-1 the hierarchy, NAtrSrt the leaf order
		public int[] IAtrSrt;               // 1-based: the attribute of each sort level
		public int NAtrDsp;
		public int[] IAtrDsp;               // 1-based: the attribute of each column shown (NAtFlds+1: full name)
		public int IHierOn, ISepNodesLeaves = 1, ILVAvail = 1, IChanged, IModalCancel;
		public bool bSaveHierInfo;
		public string strHierFile = "";     // keeps the hierarchy order between sessions ("" none)

		public int IHelpOn;
		public string Helpfile = "";
		public bool ExcelOn, bMDAD, bLimitedVersion;
		public clsDBAccessInfo DBI;         // where a built MDA database goes by default
		public MDA_Creator.clsMDABuilder MDABuilder;

		/// <summary>
		/// Sets the table up from dt (null: read from cnnI with strSql) and its fields; all its
		/// elements are available, none selected, every attribute shown.
		/// </summary>
		public void TabSetup(ref DbConnection cnnI, ref DataTable dt, string strSql, ref string DescI, ref string IdxFldI, ref int NTitFldsI, ref string[] TitFldsI, ref int NAtFldsI, ref string[] AtFldTitI, ref bool[] DspOnlyI, ref int[] IAtrFldPosinTabI)
		{
			cnn = cnnI;
			if (dt == null)
			{
				dt = new DataTable();
				DbCommand cmd = cnn.CreateCommand();
				cmd.CommandText = strSql;
				using (DbDataReader rd = cmd.ExecuteReader()) dt.Load(rd);
			}
			DT = dt;
			DV = new DataView(DT);
			Desc = DescI; IdxFld = IdxFldI; NTitFlds = NTitFldsI; TitFlds = TitFldsI;
			NAtFlds = NAtFldsI; mAtFldTit = AtFldTitI; mDspOnly = DspOnlyI; IAtrFldPosinTab = IAtrFldPosinTabI;
			NElmt = DT.Rows.Count;
			IAvl = new int[NElmt + 1]; ISe = new int[NElmt + 1]; ISeF = new bool[NElmt + 1];
			for (int i = 1; i <= NElmt; i++) IAvl[i] = i;
			NAvl = NElmt; IFullTable = 1; Nse = 0;
			NAtrSrt = 0; IAtrSrt = new int[NAtFlds + 1];
			NAtrDsp = NAtFlds; IAtrDsp = new int[NAtFlds + 2];
			for (int i = 1; i <= NAtFlds; i++) IAtrDsp[i] = i;
		}

		/// <summary>The element at position I of the available list.</summary>
		public int this[int I] { get { return IAvl[I]; } set { IAvl[I] = value; } }

		/// <summary>How many elements an export takes: the selected ones, or with none the available ones.</summary>
		public int NSrc { get { return Nse > 0 ? Nse : NAvl; } }

		public int NHicLev { get { return NAtrSrt - 1; } }

		public int get_Ise(int I) { return ISe[I]; }
		public void set_Ise(int I, int IEle) { ISe[I] = IEle; }
		public bool get_IseF(int IEle) { return ISeF[IEle]; }
		public int get_IAtrSrtP(int ILev) { return IAtrSrt[ILev]; }
		public int get_IAtrDspP(int I) { return IAtrDsp[I]; }
		public string get_AtFldTit(int IAtr) { return IAtr > NAtFlds ? "Full Name" : mAtFldTit[IAtr]; }

		/// <summary>Puts IEle among the selections at position IPos (past the end: appended).</summary>
		public void AddSel(int IEle, int IPos)
		{
			if (Nse + 2 > ISe.Length) Array.Resize(ref ISe, Nse + 2);
			if (IPos > Nse + 1) IPos = Nse + 1;
			Array.Copy(ISe, IPos, ISe, IPos + 1, Nse - IPos + 1);
			ISe[IPos] = IEle;
			ISeF[IEle] = true;
			Nse++;
		}

		/// <summary>Takes the selection at position IPos out.</summary>
		public void RemSel(int IPos)
		{
			ISeF[ISe[IPos]] = false;
			Array.Copy(ISe, IPos + 1, ISe, IPos, Nse - IPos);
			Nse--;
		}

		public void SetZeroSel()
		{
			Array.Clear(ISeF, 0, ISeF.Length);
			Nse = 0;
		}

		/// <summary>Keeps the selections as they are now, for Cancel to put back.</summary>
		public void SetCancel()
		{
			NseCancel = Nse;
			ISeCancel = (int[])ISe.Clone();
		}

		public void Cancel()
		{
			if (ISeCancel == null) return;
			SetZeroSel();
			ISe = (int[])ISeCancel.Clone();
			Nse = NseCancel;
			for (int i = 1; i <= Nse; i++) ISeF[ISe[i]] = true;
		}

		/// <summary>The window is done with the table; ICancel is 1 when it was cancelled.</summary>
		public void Unload_Renamed(ref int ICancel)
		{
			IModalCancel = ICancel;
			if (cnn != null && cnn.State == ConnectionState.Open) cnn.Close();
		}

		/// <summary>The element's title: its title fields, space separated.</summary>
		public string Display(ref int IEle)
		{
			string s = "";
			for (int i = 1; i <= NTitFlds; i++) s += (i > 1 ? " " : "") + Val2Str(DV[IEle - 1][TitFlds[i]], 0);
			return s;
		}

		public string GetAtDesc(ref int IEle, ref int IAtr)
		{
			return get_AtDesc(IEle, IAtr, 0);
		}

		/// <summary>
		/// The text of attribute IAtr of element IEle (past the attributes: its full name);
		/// INoTrunc non-zero keeps a date's time where bDateTrunc would drop it.
		/// </summary>
		public string get_AtDesc(int IEle, int IAtr, int INoTrunc)
		{
			if (IAtr > NAtFlds) return FullName(ref IEle);
			return Val2Str(AtVal(IEle, IAtr), INoTrunc);
		}

		/// <summary>The element's path: its group at each hierarchy level, then its title.</summary>
		public string FullName(ref int IEle)
		{
			string s = "";
			for (int l = 1; l <= NHicLev; l++) s += get_AtDesc(IEle, IAtrSrt[l], 0) + "\\";
			return s + Display(ref IEle);
		}

		object AtVal(int IEle, int IAtr)
		{
			return DV[IEle - 1][IAtrFldPosinTab[IAtr] - 1];
		}

		string Val2Str(object v, int INoTrunc)
		{
			if (v is DateTime && bDateTrunc && INoTrunc == 0) return ((DateTime)v).ToShortDateString();
			return Convert.ToString(v);
		}

		/// <summary>Compares two elements by one attribute: empty first, then by value.</summary>
		internal int CompAt(int IEle1, int IEle2, int IAtr)
		{
			object v1 = AtVal(IEle1, IAtr), v2 = AtVal(IEle2, IAtr);
			if (v1 is DBNull || v2 is DBNull) return (v1 is DBNull ? 0 : 1) - (v2 is DBNull ? 0 : 1);
			if (v1.GetType() == v2.GetType() && v1 is IComparable) return ((IComparable)v1).CompareTo(v2);
			return string.Compare(v1.ToString(), v2.ToString(), StringComparison.OrdinalIgnoreCase);
		}

		public void SetSort(ref int NAtrSrtI, ref int[] IAtrSrtI)
		{
			NAtrSrt = NAtrSrtI;
			IAtrSrt = (int[])IAtrSrtI.Clone();
			SortIAvl();
		}

		/// <summary>Sorts the available list by the attributes of the sort levels, ties by element.</summary>
		public void SortIAvl()
		{
			Array.Sort(IAvl, 1, NAvl, Comparer<int>.Create((e1, e2) =>
			{
				for (int l = 1; l <= NAtrSrt; l++)
				{
					int c = CompAt(e1, e2, IAtrSrt[l]);
					if (c != 0) return c;
				}
				return e1.CompareTo(e2);
			}));
		}

		/// <summary>Last position in the sorted available list of the level-ILev group starting at IStart.</summary>
		int GrpEnd(int IStart, int ILev)
		{
			int e = IStart;
			while (e < NAvl && SameGrp(IAvl[IStart], IAvl[e + 1], ILev)) e++;
			return e;
		}

		bool SameGrp(int IEle1, int IEle2, int ILev)
		{
			for (int l = 1; l <= ILev; l++)
				if (CompAt(IEle1, IEle2, IAtrSrt[l]) != 0) return false;
			return true;
		}

		/// <summary>Checks the hierarchy (before any is set, reads strHierFile); a bad one turns it off.</summary>
		public void CreatePartHier()
		{
			if (NAtrSrt == 0) ReadHierF();
			bool bOK = NHicLev >= 1;
			for (int l = 1; bOK && l <= NAtrSrt; l++) bOK = IAtrSrt[l] >= 1 && IAtrSrt[l] <= NAtFlds;
			if (!bOK) IHierOn = 0;
		}

		/// <summary>
		/// Builds the children of Node, a node of level ILev-1 whose group starts at position
		/// IParent_Inx[ILev-1] of the sorted available list (the root: the whole list): the groups
		/// of level ILev, below the last level the elements. ITree 1 puts them in the tree (elements
		/// only where nodes and leaves share it), with IFullExpand the whole branch at once, else a
		/// placeholder to expand later; ITree 0 lists them in the window's second pane.
		/// </summary>
		public void PartHier(ref TreeNode Node, ref int[] IParent_Inx, ref int ILev, ref int IFullExpand, int ITree)
		{
			SelMenuS F = (SelMenuS)Node.TreeView.FindForm();
			if (ITree != 0) ((clsPNode)F.PNodes[Node.Tag.ToString()]).IExpanded = true;
			int IStart = 1, IEnd = NAvl, ILevN = ILev, Leaf = 0;
			string strKey = Node.Tag.ToString();
			if (ILev > 1)
			{
				IStart = IParent_Inx[ILev - 1];
				IEnd = GrpEnd(IStart, ILev - 1);
			}
			if (ILev <= NHicLev)
			{
				for (int p = IStart; p <= IEnd; p = GrpEnd(p, ILev) + 1)
				{
					int IEle = IAvl[p], pos = p;
					if (ITree == 0)
					{
						F.CreateLVwTVNode(ref ILevN, ref Leaf, ref IEle, ref strKey, Node, true);
						continue;
					}
					string strTit = get_AtDesc(IEle, IAtrSrt[ILev], 0);
					TreeNode Child = F.CreateTNode(ref Node, ref ILevN, ref Leaf, ref IEle, ref strTit, ref pos);
					if (ILev == NHicLev && ISepNodesLeaves != 0) continue;
					int INext = ILev + 1;
					if (IFullExpand != 0)
					{
						IParent_Inx[ILev] = p;
						PartHier(ref Child, ref IParent_Inx, ref INext, ref IFullExpand, 1);
					}
					else
					{
						int L1 = 1, E0 = 0;
						string strF = "FalseChild";
						F.CreateTNode(ref Child, ref INext, ref L1, ref E0, ref strF, ref pos);
					}
				}
			}
			else if (ITree == 0 || ISepNodesLeaves == 0)
			{
				Leaf = 1;
				for (int p = IStart; p <= IEnd; p++)
				{
					int IEle = IAvl[p], pos = p;
					if (ITree == 0)
					{
						F.CreateLVwTVNode(ref ILevN, ref Leaf, ref IEle, ref strKey, Node, true);
					}
					else
					{
						string strTit = Display(ref IEle);
						F.CreateTNode(ref Node, ref ILevN, ref Leaf, ref IEle, ref strTit, ref pos);
					}
				}
			}
		}

		/// <summary>Lists the children of the tree node Node in the window's second pane.</summary>
		public void LoadlvAvlwTv(ref TreeNode Node)
		{
			SelMenuS F = (SelMenuS)Node.TreeView.FindForm();
			clsPNode P = (clsPNode)F.PNodes[Node.Tag.ToString()];
			ListView lv = F.lvAvlwTv;
			lv.BeginUpdate();
			lv.Items.Clear();
			F.LVPnodes.Clear();
			F.LVwTVNode_Key = NElmt + 1;
			if (!P.Leaf)
			{
				int ILev = P.Level + 1, IFull = 0;
				int[] IParent_Inx = new int[ILev + 1];
				IParent_Inx[P.Level] = P.ParentIndex;
				F.MakeLVHeading(ref ILev, ref lv);
				PartHier(ref Node, ref IParent_Inx, ref ILev, ref IFull, 0);
				lv.SmallImageList = F.ImageList1;
			}
			lv.EndUpdate();
		}

		/// <summary>Writes the hierarchy order, the columns shown and the pane layout to strHierFile.</summary>
		public void WritHierF()
		{
			if (strHierFile.Length == 0) return;
			File.WriteAllLines(strHierFile, new string[] { Tits(NAtrSrt, IAtrSrt), Tits(NAtrDsp, IAtrDsp), ISepNodesLeaves.ToString() });
			bSaveHierInfo = false;
		}

		string Tits(int N, int[] IAtr)
		{
			string[] s = new string[N];
			for (int i = 1; i <= N; i++) s[i - 1] = get_AtFldTit(IAtr[i]);
			return string.Join("\t", s);
		}

		/// <summary>Reads what WritHierF wrote; a title that is not an attribute of this table leaves all as it is.</summary>
		void ReadHierF()
		{
			if (strHierFile.Length == 0 || !File.Exists(strHierFile)) return;
			string[] s = File.ReadAllLines(strHierFile);
			int[] ISrt, IDsp;
			if (s.Length < 3 || !Atrs(s[0], out ISrt) || !Atrs(s[1], out IDsp)) return;
			NAtrSrt = ISrt.Length - 1; IAtrSrt = ISrt;
			NAtrDsp = IDsp.Length - 1; IAtrDsp = IDsp;
			ISepNodesLeaves = s[2].Trim() == "0" ? 0 : 1;
		}

		bool Atrs(string s, out int[] IAtr)
		{
			string[] t = s.Split('\t');
			IAtr = new int[t.Length + 1];
			for (int i = 1; i <= t.Length; i++)
			{
				for (int a = 1; a <= NAtFlds + 1 && IAtr[i] == 0; a++)
					if (get_AtFldTit(a) == t[i - 1]) IAtr[i] = a;
				if (IAtr[i] == 0) return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the selected elements (none selected: the available ones), all their columns, to a
		/// sheet named after the table in a workbook the user names.
		/// </summary>
		public void ExportExcel()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = "Export " + Desc + " to Excel";
			dlg.Filter = "Excel Workbook (*.xls)|*.xls";
			dlg.FileName = Desc + ".xls";
			if (dlg.ShowDialog() != DialogResult.OK) return;
			clsDBAccessInfo X = new clsDBAccessInfo();
			X.IDatabaseType = DBAccessType.Excel;
			X.strExcelFile = dlg.FileName;
			string strTab = "[" + Desc.Replace("]", "") + "]", strCols = "", strPars = "";
			for (int c = 0; c < DT.Columns.Count; c++)
			{
				strCols += (c > 0 ? ", [" : "[") + DT.Columns[c].ColumnName.Replace("]", "") + "]";
				strPars += (c > 0 ? ", @p" : "@p") + c;
			}
			int N = NSrc;
			using (DbConnection cn = DbStandIn.DbEngine.Open(X, true))
			{
				DbStandIn.DbEngine.Command(cn, "Drop Table If Exists " + strTab).ExecuteNonQuery();
				DbStandIn.DbEngine.Command(cn, "Create Table " + strTab + " (" + strCols + ")").ExecuteNonQuery();
				DbTransaction tr = cn.BeginTransaction();
				for (int i = 1; i <= N; i++)
				{
					int IEle = Nse > 0 ? ISe[i] : IAvl[i];
					DbCommand cmd = DbStandIn.DbEngine.Command(cn, "Insert Into " + strTab + " Values (" + strPars + ")");
					cmd.Transaction = tr;
					for (int c = 0; c < DT.Columns.Count; c++) DbStandIn.DbEngine.AddParameter(cmd, "@p" + c, DV[IEle - 1][c]);
					cmd.ExecuteNonQuery();
				}
				tr.Commit();
			}
			MessageBox.Show(N + " " + Desc + " rows written to " + dlg.FileName, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
