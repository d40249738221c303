using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ChartItDB;
using MDGenSubs;
using DbStandIn;

namespace MDA
{
    /// <summary>
    /// The multidimensional database that the plots read. For an MDA database (IsMDA) it holds
    /// the dimensions DimTit[1..NDim], their element tables EleTabs[1..NDim] with the selections,
    /// and reads and writes one value per combination of element positions through DB. For a
    /// plain table or query (IsMDA false) the same members go to the ChartIt data DBG.
    /// Dimensions, elements and selections are 1-based; element positions are database positions.
    /// </summary>
    public class clsMDA
    {
        public const int MaxDim = 7;
        public clsDatabase DB;
        public clsCIDB DBG;
        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        public clsEleTabs EleTabs = new clsEleTabs();
        public string[] DimTit = new string[MaxDim + 1];
        public string FullName = "";
        public string HelpFile = "";
        public int IDbOpen;
        public bool IsMDA = true;
        int mNDim, mIMeasDim, mITimeDim;

        bool bG { get { return !IsMDA && DBG != null; } }

        clsEleTab Tab(int IDim) { return IDim >= 1 && IDim <= mNDim ? EleTabs[IDim] : null; }

        public int NDim { get { return bG ? DBG.NDim() : mNDim; } }

        public int IMeasDim
        {
            get { return bG ? DBG.IMeasDim : mIMeasDim; }
            set { if (bG) DBG.IMeasDim = value; else mIMeasDim = value; }
        }

        public int ITimeDim { get { return bG ? DBG.ITimeDim : mITimeDim; } }

        /// <summary>The most elements in any dimension.</summary>
        public int MaxInDim
        {
            get
            {
                if (bG) return DBG.MaxInDim;
                int M = 0;
                for (int d = 1; d <= mNDim; d++) M = Math.Max(M, EleTabs[d].NElmtA);
                return M;
            }
        }

        /// <summary>The database's name: its file name without folder and extension, or the SQL Server database.</summary>
        public string Name
        {
            get
            {
                if (DBI.IDatabaseType == DBAccessType.SQL_Server) return DBI.strDatabase;
                string f = (DBI.IDatabaseType == DBAccessType.Excel ? DBI.strExcelFile : DBI.strDbFile).Replace('\\', '/');
                return Path.GetFileNameWithoutExtension(f);
            }
        }

        public int Nse(int IDim) { return bG ? DBG.Nse(IDim) : Tab(IDim) == null ? 0 : Tab(IDim).Nse; }
        public void NseSet(int IDim, int N) { if (bG) DBG.NseSet(IDim, N); else Tab(IDim).Nse = N; }
        public int Ise(int I, int IDim) { return bG ? DBG.Ise(I, IDim) : Tab(IDim) == null ? 0 : Tab(IDim).Ise(I); }
        public void IseSet(int I, int IDim, int IEle) { if (bG) DBG.IseSet(I, IDim, IEle); else Tab(IDim).IseSet(I, IEle); }
        public void IseFSet(int IEle, int IDim, int ISet) { if (bG) DBG.IsefSet(IEle, IDim, ISet); else Tab(IDim).IseFSet(IEle, ISet); }

        public int IseF(int IEle, int IDim)
        {
            if (!bG) return Tab(IDim) == null ? 0 : Tab(IDim).IseF(IEle);
            for (int i = 1; i <= DBG.Nse(IDim); i++) if (DBG.Ise(i, IDim) == IEle) return 1;
            return 0;
        }

        /// <summary>The database position of element IEle (the element tables keep database order).</summary>
        public int IDBP(int IEle, int IDim) { return IEle; }

        /// <summary>The database position of the I-th selected element.</summary>
        public int IseDBP(int I, int IDim) { return bG ? DBG.IseDBP(I, IDim) : IDBP(Ise(I, IDim), IDim); }

        public string Etit(int IEle, int IDim) { return bG ? DBG.Etit(IEle, IDim) : Tab(IDim) == null ? "" : Tab(IDim).Etit(IEle); }
        public string EtitDBP(int IPos, int IDim) { return Etit(IPos, IDim); }
        public string Display(int IEle, int IDim) { return bG ? DBG.Display(IEle, IDim) : Tab(IDim) == null ? "" : Tab(IDim).Display(IEle); }

        public int get_NElmtA(int IDim) { return bG ? DBG.NElmt(IDim) : Tab(IDim) == null ? 0 : Tab(IDim).NElmtA; }
        public int get_NElmtNonCalc(int IDim) { return bG ? DBG.NElmt(IDim) : Tab(IDim) == null ? 0 : Tab(IDim).NElmtNonCalc; }
        public Collection get_Calcs(int IDim) { return Tab(IDim) == null ? new Collection() : Tab(IDim).Calcs; }

        public void SelectAll(int IDim)
        {
            if (!bG) { Tab(IDim).SelectAll(); return; }
            for (int i = 1; i <= DBG.NElmt(IDim); i++) DBG.IseSet(i, IDim, i);
        }

        public void SetZeroSel(int IDim) { if (bG) DBG.NseSet(IDim, 0); else Tab(IDim).SetZeroSel(); }

        /// <summary>
        /// Opens DB (made from DBI when there is none) and reads its dimensions and element tables.
        /// IStat: 0 opened, 3 the database does not exist, 4 it is not an MDA database, 1 another error.
        /// </summary>
        public void DbOpen(int IDBType, ref int IStat)
        {
            if (DB == null) DB = new clsDatabase(DBI);
            DB.DBI.IDatabaseType = IDBType;
            DbClose();
            if (!DB.DbExists()) { IStat = 3; return; }
            try
            {
                if (!DB.DbOpen()) { IStat = 4; return; }
                mNDim = Math.Min(DB.NDim, MaxDim);
                mIMeasDim = mITimeDim = 0;
                EleTabs.Clear();
                for (int d = 1; d <= mNDim; d++)
                {
                    DimTit[d] = DB.DimTables[d].DimTit;
                    EleTabs.Add(DB.ReadEleTab(d));
                    if (DB.DimTables[d].DimType == clsDatabase.DimTypeMeasure) mIMeasDim = d;
                    if (DB.DimTables[d].DimType == clsDatabase.DimTypeTime) mITimeDim = d;
                }
                DB.DBI.IsMDA = true;
                DB.DBI.CopyTo(DBI);
                if (FullName.Length == 0) FullName = DBI.IDatabaseType == DBAccessType.SQL_Server ? DBI.strServer + "\\" + DBI.strDatabase : DBI.strDbFile;
                IsMDA = true;
                IDbOpen = 1;
                IStat = 0;
            }
            catch (Exception)
            {
                DB.DbClose();
                IStat = 1;
            }
        }

        public void DbClose()
        {
            if (DB != null) DB.DbClose();
            IDbOpen = 0;
        }

        /// <summary>
        /// The value at database positions IEP[1..NDim]. Where a position is a calculated element
        /// the value is worked out from its components' values.
        /// </summary>
        public void DbReadByPos(ref int[] IEP, ref double dVal)
        {
            if (bG) { DBG.DbReadByPos(ref IEP, ref dVal); return; }
            for (int d = 1; d <= mNDim; d++)
            {
                clsEleTab ET = EleTabs[d];
                if (IEP[d] <= ET.NElmt) continue;
                int ISave = IEP[d];
                clsCalculation C = (clsCalculation)ET.Calcs[ISave - ET.NElmt];
                int N = C.List.Count;
                switch (C.IType)
                {
                    case CalcType.Summation: dVal = SumOf(C.List, 0, N, d, ref IEP) - SumOf(C.List2, 0, C.List2.Count, d, ref IEP); break;
                    case CalcType.Difference: dVal = SumOf(C.List, 0, 1, d, ref IEP) - SumOf(C.List, 1, N, d, ref IEP); break;
                    case CalcType.ToItemCode: dVal = SumOf(C.List, 0, 1, d, ref IEP); break;
                    default: dVal = SumOf(C.List3, 0, C.List3.Count, d, ref IEP); break;
                }
                IEP[d] = ISave;
                return;
            }
            dVal = DB.DbReadValue(IEP);
        }

        // Sum of the values of the elements AL[IFrom..ITo-1] (element IDs) of dimension IDim.
        double SumOf(ArrayList AL, int IFrom, int ITo, int IDim, ref int[] IEP)
        {
            double S = 0, V = 0;
            for (int i = IFrom; i < Math.Min(ITo, AL.Count); i++)
            {
                IEP[IDim] = EleTabs[IDim].FindCalcIDPos((int)AL[i]);
                if (IEP[IDim] == 0) continue;
                DbReadByPos(ref IEP, ref V);
                S += V;
            }
            return S;
        }

        public void DbWriteByPos(ref int[] IEP, ref double dVal)
        {
            DB.DbWriteValue(IEP, dVal);
        }

        /// <summary>
        /// Shows the element selection dialog at dimension IDim (IAllDims 1: every dimension can be
        /// chosen there). EleTabs.bFlagCalcsEntered tells whether calculations were changed in it.
        /// </summary>
        public void Present(int IAllDims, int IDim)
        {
            EleTabs.bFlagCalcsEntered = false;
            frmSelElements F = new frmSelElements(this, IDim, IAllDims == 1);
            F.ShowDialog();
            F.Dispose();
        }

        /// <summary>Shows the calculations dialog at dimension IDim.</summary>
        public void EditCalcs(int IDim)
        {
            frmCalcs F = new frmCalcs(this, IDim);
            F.ShowDialog();
            if (F.bChanged) EleTabs.bFlagCalcsEntered = true;
            F.Dispose();
        }

        /// <summary>Adds calculation C as the last element of dimension IDim, in the database too.</summary>
        public void AddCalc(int IDim, clsCalculation C)
        {
            DB.DbAddCalc(IDim, C);
            EleTabs[IDim].Calcs.Add(C);
        }

        /// <summary>Deletes calculation ICalc (1-based) of dimension IDim, in the database too.</summary>
        public void RemoveCalc(int IDim, int ICalc)
        {
            DB.DbDeleteCalc(IDim, ((clsCalculation)EleTabs[IDim].Calcs[ICalc]).CalcID);
            EleTabs[IDim].RemoveCalc(ICalc);
        }

        /// <summary>Changes the title of dimension IDim (IEle 0) or of its element IEle, in the database too.</summary>
        public void SetTitle(int IEle, int IDim, string strTit)
        {
            clsEleTab ET = EleTabs[IDim];
            if (IEle == 0) DimTit[IDim] = strTit;
            else if (IEle <= ET.NElmt) ET.Etits[IEle - 1] = strTit;
            else ((clsCalculation)ET.Calcs[IEle - ET.NElmt]).Etit = strTit;
            DB.DbWriteTitle(IDim, IEle == 0 ? 0 : ET.EleID(IEle), strTit);
        }

        /// <summary>
        /// Writes a copy of this database where DBIN points, with NNewElements new elements
        /// (NewTitles[1..NNewElements]) after the stored elements of dimension IDim, the
        /// calculations and, with bCopyData, the data values. Returns true when nothing was written.
        /// </summary>
        public bool DbCopy2NewMDA(clsDBAccessInfo DBIN, bool bCopyData, int IDim, string[] NewTitles, int NNewElements)
        {
            clsDatabase DBN = new clsDatabase(DBIN);
            string strN = DBIN.IDatabaseType == DBAccessType.SQL_Server ? DBIN.strServer + "\\" + DBIN.strDatabase : DBIN.strDbFile;
            if (string.Equals(Path.GetFullPath(DbEngine.FileOf(DBN.DBI)), Path.GetFullPath(DbEngine.FileOf(DB.DBI)), StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("The new MDA Database must not be the current Database:\n\n" + strN, "Database is Open", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (DBN.DbExists() && MessageBox.Show("The Database:\n\n" + strN + "\n\nexists already. Replace it?", "Database Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return true;
            try
            {
                string[][] AtF = new string[mNDim + 1][];
                for (int d = 1; d <= mNDim; d++) AtF[d] = DB.DimTables[d].AtFldTit;
                string[] DT = new string[mNDim + 1];
                Array.Copy(DimTit, DT, mNDim + 1);
                DBN.DbCreate(DT, AtF, mIMeasDim, mITimeDim);
                for (int d = 1; d <= mNDim; d++)
                {
                    clsEleTab ET = EleTabs[d];
                    for (int i = 1; i <= ET.NElmt; i++) DBN.DbAddElement(d, ET.Etit(i), (string[])ET.AtVals[i - 1]);
                    if (d == IDim) for (int i = 1; i <= NNewElements; i++) DBN.DbAddElement(d, NewTitles[i]);
                    foreach (clsCalculation C in ET.Calcs) DBN.DbAddCalc(d, C);
                }
                if (bCopyData) DB.DbCopyValuesTo(DBN);
                DBN.DbClose();
                return false;
            }
            catch (Exception e)
            {
                DBN.DbClose();
                MessageBox.Show("The new MDA Database was not written:\n\n" + strN + "\n\n" + e.Message, "MDA Database Copy Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
        }
    }
}
