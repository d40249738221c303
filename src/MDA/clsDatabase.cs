using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using DbStandIn;
using MDGenSubs;

namespace MDA
{
    /// <summary>
    /// An MDA database (an Access file or a SQL Server database) and the plain SQL that reads,
    /// writes and creates one. The schema:
    ///   MDA_Dimensions (DimNo, DimTit, DimType)            a row per dimension, DimNo 1..NDim
    ///   MDA_Dim1 .. MDA_DimN (Pos, Etit, attributes...)   the stored elements of a dimension,
    ///                                                      Pos 1..NElmt; text attribute fields
    ///   MDA_Data (P1 .. PN, Valu)                         a value per combination of positions;
    ///                                                      a missing row reads as 0
    ///   MDA_Calcs (DimNo, CalcID, Etit, CalcType)         the calculated elements
    ///   MDA_CalcItems (DimNo, CalcID, ListNo, Seq, EleID) their component element IDs (clsEleTab)
    /// To create one: DbCreate, then DbAddElement, DbAddCalc and DbWriteValue, then DbClose.
    /// </summary>
    public class clsDatabase
    {
        public const int DimTypeMeasure = 1;
        public const int DimTypeTime = 2;
        public const string ImageFld = "Image_Location";

        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        public clsDimTable[] DimTables = new clsDimTable[1];
        public int NDim;
        DbConnection cnn;
        DbTransaction trn;
        Dictionary<long, double> mData;
        long[] mStride;

        public clsDatabase(clsDBAccessInfo DBII) { DBII.CopyTo(DBI); }

        public clsDatabase(int IDBType, string strDbFile)
        {
            DBI.IDatabaseType = IDBType;
            DBI.strDbFile = strDbFile;
        }

        public bool bOpen { get { return cnn != null; } }

        public bool DbExists() { return DbEngine.Exists(DBI); }

        /// <summary>The databases of DBI's server, column "name"; false when none can be listed.</summary>
        public bool GetSSDatabasesTable(ref DataTable dT)
        {
            dT = new DataTable();
            dT.Columns.Add("name", typeof(string));
            if (DBI.strServer.Trim().Length == 0) return false;
            foreach (string s in DbEngine.Databases(DBI.strServer)) dT.Rows.Add(s);
            return dT.Rows.Count > 0;
        }

        /// <summary>Opens the database and reads its dimensions; false when it is not an MDA database.</summary>
        public bool DbOpen()
        {
            DbClose();
            cnn = DbEngine.Open(DBI, false);
            DataTable T;
            try { T = Query("Select DimNo, DimTit, DimType From MDA_Dimensions Order By DimNo"); }
            catch (DbException) { DbClose(); return false; }
            SetDims(T.Rows.Count);
            foreach (DataRow r in T.Rows)
            {
                clsDimTable D = DimTables[Convert.ToInt32(r[0])];
                D.DimTit = r[1].ToString();
                D.DimType = Convert.ToInt32(r[2]);
                DataTable T2 = Query("Select * From [" + D.TableName + "] Where 1 = 0");
                string[] A = new string[T2.Columns.Count - 2];
                for (int i = 0; i < A.Length; i++) A[i] = T2.Columns[i + 2].ColumnName;
                SetAtFlds(D, A);
            }
            return true;
        }

        /// <summary>The element table of dimension IDim: stored elements, attributes and calculations.</summary>
        public clsEleTab ReadEleTab(int IDim)
        {
            clsDimTable D = DimTables[IDim];
            clsEleTab ET = new clsEleTab();
            ET.IImageFld = D.Image_LocationFieldPos;
            foreach (DataRow r in Query("Select * From [" + D.TableName + "] Order By Pos").Rows)
            {
                ET.Etits.Add(r[1].ToString());
                string[] A = new string[D.AtFldTit.Length];
                for (int i = 0; i < A.Length; i++) A[i] = r[i + 2].ToString();
                ET.AtVals.Add(A);
            }
            D.NElmt = ET.NElmt;
            mStride = null;
            Hashtable H = new Hashtable();
            foreach (DataRow r in Query("Select CalcID, Etit, CalcType From MDA_Calcs Where DimNo = @p0 Order By CalcID", IDim).Rows)
            {
                clsCalculation C = new clsCalculation();
                C.CalcID = Convert.ToInt32(r[0]);
                C.Etit = r[1].ToString();
                C.IType = (CalcType)Convert.ToInt32(r[2]);
                ET.Calcs.Add(C);
                H[C.CalcID] = C;
            }
            foreach (DataRow r in Query("Select CalcID, ListNo, EleID From MDA_CalcItems Where DimNo = @p0 Order By CalcID, ListNo, Seq", IDim).Rows)
            {
                clsCalculation C = (clsCalculation)H[Convert.ToInt32(r[0])];
                if (C != null) C.GetList(Convert.ToInt32(r[1])).Add(Convert.ToInt32(r[2]));
            }
            ET.SetZeroSel();
            return ET;
        }

        /// <summary>The value at stored element positions IEP[1..NDim]; 0 where none is stored.</summary>
        public double DbReadValue(int[] IEP)
        {
            if (mData == null)
            {
                mData = new Dictionary<long, double>();
                int[] P = new int[NDim + 1];
                using (DbCommand cmd = Cmd("Select * From MDA_Data", new object[0]))
                using (DbDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        for (int d = 1; d <= NDim; d++) P[d] = Convert.ToInt32(r["P" + d]);
                        mData[Key(P)] = Convert.ToDouble(r["Valu"]);
                    }
            }
            double v;
            return mData.TryGetValue(Key(IEP), out v) ? v : 0;
        }

        public void DbWriteValue(int[] IEP, double dVal)
        {
            string sW = "", sC = "", sV = "";
            object[] p = new object[NDim + 1];
            p[0] = dVal;
            for (int d = 1; d <= NDim; d++)
            {
                sW += (d > 1 ? " And " : "") + "P" + d + " = @p" + d;
                sC += "P" + d + ", ";
                sV += "@p" + d + ", ";
                p[d] = IEP[d];
            }
            if (Exec("Update MDA_Data Set Valu = @p0 Where " + sW, p) == 0)
                Exec("Insert Into MDA_Data (" + sC + "Valu) Values (" + sV + "@p0)", p);
            if (mData != null) mData[Key(IEP)] = dVal;
        }

        /// <summary>Writes every stored value of this database into DBN at the same positions.</summary>
        public void DbCopyValuesTo(clsDatabase DBN)
        {
            int[] P = new int[NDim + 1];
            foreach (DataRow r in Query("Select * From MDA_Data").Rows)
            {
                for (int d = 1; d <= NDim; d++) P[d] = Convert.ToInt32(r["P" + d]);
                DBN.DbWriteValue(P, Convert.ToDouble(r["Valu"]));
            }
        }

        long Key(int[] IEP)
        {
            if (mStride == null)
            {
                mStride = new long[NDim + 1];
                long m = 1;
                for (int d = 1; d <= NDim; d++) { mStride[d] = m; m *= DimTables[d].NElmt + 1; }
            }
            long k = 0;
            for (int d = 1; d <= NDim; d++) k += IEP[d] * mStride[d];
            return k;
        }

        /// <summary>
        /// Makes a new, empty MDA database where DBI points (replacing one there) and keeps it open
        /// for DbAddElement, DbAddCalc and DbWriteValue in one transaction, which DbClose commits.
        /// DimTitI[1..NDim] are the dimension titles, AtFldTitI[d] the attribute fields of
        /// dimension d (AtFldTitI or an entry may be null); IMeasDim and ITimeDim may be 0.
        /// </summary>
        public void DbCreate(string[] DimTitI, string[][] AtFldTitI, int IMeasDim, int ITimeDim)
        {
            DbClose();
            string f = DbEngine.FileOf(DBI);
            if (File.Exists(f)) File.Delete(f);
            cnn = DbEngine.Open(DBI, true);
            trn = cnn.BeginTransaction();
            SetDims(DimTitI.Length - 1);
            Exec("Create Table MDA_Dimensions (DimNo Integer Primary Key, DimTit Text, DimType Integer)");
            Exec("Create Table MDA_Calcs (DimNo Integer, CalcID Integer, Etit Text, CalcType Integer, Primary Key (DimNo, CalcID))");
            Exec("Create Table MDA_CalcItems (DimNo Integer, CalcID Integer, ListNo Integer, Seq Integer, EleID Integer)");
            string sP = "", sK = "";
            for (int d = 1; d <= NDim; d++)
            {
                clsDimTable D = DimTables[d];
                D.DimTit = DimTitI[d];
                D.DimType = d == IMeasDim ? DimTypeMeasure : d == ITimeDim ? DimTypeTime : 0;
                SetAtFlds(D, AtFldTitI != null && AtFldTitI[d] != null ? AtFldTitI[d] : new string[0]);
                Exec("Insert Into MDA_Dimensions (DimNo, DimTit, DimType) Values (@p0, @p1, @p2)", d, D.DimTit, D.DimType);
                string s = "Create Table [" + D.TableName + "] (Pos Integer Primary Key, Etit Text";
                foreach (string a in D.AtFldTit) s += ", [" + a + "] Text";
                Exec(s + ")");
                sP += "P" + d + " Integer, ";
                sK += (d > 1 ? ", " : "") + "P" + d;
            }
            Exec("Create Table MDA_Data (" + sP + "Valu Float, Primary Key (" + sK + "))");
        }

        /// <summary>Adds a stored element at the end of dimension IDim; returns its position.</summary>
        public int DbAddElement(int IDim, string strEtit, params string[] AtVals)
        {
            clsDimTable D = DimTables[IDim];
            object[] p = new object[2 + D.AtFldTit.Length];
            p[0] = D.NElmt + 1;
            p[1] = strEtit;
            string sC = "Pos, Etit", sV = "@p0, @p1";
            for (int i = 0; i < D.AtFldTit.Length; i++)
            {
                sC += ", [" + D.AtFldTit[i] + "]";
                sV += ", @p" + (i + 2);
                p[i + 2] = AtVals != null && i < AtVals.Length ? AtVals[i] : "";
            }
            Exec("Insert Into [" + D.TableName + "] (" + sC + ") Values (" + sV + ")", p);
            mData = null;
            mStride = null;
            return ++D.NElmt;
        }

        /// <summary>Stores calculation C of dimension IDim; a C.CalcID of 0 gets the next free ID.</summary>
        public void DbAddCalc(int IDim, clsCalculation C)
        {
            if (C.CalcID <= 0)
            {
                object o = Query("Select Max(CalcID) From MDA_Calcs Where DimNo = @p0", IDim).Rows[0][0];
                C.CalcID = (o is DBNull ? 0 : Convert.ToInt32(o)) + 1;
            }
            Exec("Insert Into MDA_Calcs (DimNo, CalcID, Etit, CalcType) Values (@p0, @p1, @p2, @p3)", IDim, C.CalcID, C.Etit, (int)C.IType);
            for (int l = 1; l <= 3; l++)
                for (int i = 0; i < C.GetList(l).Count; i++)
                    Exec("Insert Into MDA_CalcItems (DimNo, CalcID, ListNo, Seq, EleID) Values (@p0, @p1, @p2, @p3, @p4)", IDim, C.CalcID, l, i + 1, (int)C.GetList(l)[i]);
        }

        public void DbDeleteCalc(int IDim, int CalcID)
        {
            Exec("Delete From MDA_CalcItems Where DimNo = @p0 And CalcID = @p1", IDim, CalcID);
            Exec("Delete From MDA_Calcs Where DimNo = @p0 And CalcID = @p1", IDim, CalcID);
        }

        /// <summary>Writes the title of dimension IDim (IEleID 0) or of its element with ID IEleID.</summary>
        public void DbWriteTitle(int IDim, int IEleID, string strTit)
        {
            if (IEleID == 0) Exec("Update MDA_Dimensions Set DimTit = @p0 Where DimNo = @p1", strTit, IDim);
            else if (IEleID > 0) Exec("Update [" + DimTables[IDim].TableName + "] Set Etit = @p0 Where Pos = @p1", strTit, IEleID);
            else Exec("Update MDA_Calcs Set Etit = @p0 Where DimNo = @p1 And CalcID = @p2", strTit, IDim, -IEleID);
        }

        public void DbClose()
        {
            if (trn != null) { trn.Commit(); trn = null; }
            if (cnn != null) { cnn.Close(); cnn.Dispose(); cnn = null; }
            mData = null;
            mStride = null;
        }

        void SetDims(int N)
        {
            NDim = N;
            DimTables = new clsDimTable[N + 1];
            for (int d = 1; d <= N; d++)
            {
                DimTables[d] = new clsDimTable();
                DimTables[d].TableName = "MDA_Dim" + d;
            }
        }

        static void SetAtFlds(clsDimTable D, string[] A)
        {
            D.AtFldTit = new string[A.Length];
            D.Image_LocationFieldPos = 0;
            for (int i = 0; i < A.Length; i++)
            {
                D.AtFldTit[i] = A[i].Replace("]", "");
                if (string.Equals(D.AtFldTit[i], ImageFld, StringComparison.OrdinalIgnoreCase)) D.Image_LocationFieldPos = i + 1;
            }
        }

        DbCommand Cmd(string sql, object[] p)
        {
            DbCommand cmd = DbEngine.Command(cnn, sql);
            cmd.Transaction = trn;
            for (int i = 0; i < p.Length; i++) DbEngine.AddParameter(cmd, "@p" + i, p[i]);
            return cmd;
        }

        DataTable Query(string sql, params object[] p)
        {
            DataTable T = new DataTable();
            using (DbCommand cmd = Cmd(sql, p))
            using (DbDataReader r = cmd.ExecuteReader())
            {
                for (int i = 0; i < r.FieldCount; i++) T.Columns.Add(r.GetName(i), typeof(object));
                object[] v = new object[r.FieldCount];
                while (r.Read()) { r.GetValues(v); T.Rows.Add(v); }
            }
            return T;
        }

        int Exec(string sql, params object[] p)
        {
            using (DbCommand cmd = Cmd(sql, p)) return cmd.ExecuteNonQuery();
        }
    }
}
