using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ChartItDB;
using DbStandIn;
using MDA;
using MDGenSubs;

namespace MDA_Creator
{
	/// <summary>
	/// Builds a new MDA database from a data table (DataTbl): some columns become dimensions (each
	/// distinct value an element, in the order the rows first bring them), the data value columns
	/// the elements of a first dimension "Measure", others attributes of a dimension's elements.
	/// Rows with the same elements add up. The table comes from a data source the user picks
	/// (ShowCreateTableForms), from a given one (SetCreateTableForms), or from the element table
	/// window, which also hands over its hierarchy order (NAtrSrt, IAtrSrt, IAtrPosinTab) for
	/// the order of the rows.
	/// </summary>
	public class clsMDABuilder
	{
		// The use of a column (IUse codes of Build), as the column form lists them.
		public const int UseNone = 0, UseDim = 1, UseTimeDim = 2, UseValue = 3, UseAttribute = 4;
		public static readonly string[] strUses = { "Not Used", "Dimension", "Time Dimension", "Data Value", "Attribute" };

		public DataTable DataTbl;
		public string Helpfile = "";
		public bool bLimitedVersion;
		public int NAtrSrt;                 // sort levels of the element table, 0 none
		public int[] IAtrSrt;               // 1-based: the attribute of each sort level
		public int[] IAtrPosinTab;          // 1-based: the column (1-based) of each attribute
		public PrefClass Pref;

		public void Init(PrefClass PrefI)
		{
			Pref = PrefI;
		}

		/// <summary>Lets the user pick the data source and its table; false when cancelled.</summary>
		public bool ShowCreateTableForms()
		{
			return ShowTableForm(Pref.DefSDSDBI);
		}

		/// <summary>
		/// Reads the table or query (strDefQuery) of the source DBI; where it names none or it
		/// cannot be read, lets the user pick them starting from DBI. False when cancelled.
		/// </summary>
		public bool SetCreateTableForms(clsDBAccessInfo DBI)
		{
			if (DBI.strDefQuery.Trim().Length > 0 && DbEngine.Exists(DBI))
			{
				DataTbl = ReadTable(DBI);
				if (DataTbl != null)
					return true;
			}
			return ShowTableForm(DBI);
		}

		bool ShowTableForm(clsDBAccessInfo DBI)
		{
			frmCreateTable F = new frmCreateTable();
			F.DefDataSourceDir = Pref.DefDataSourceDir;
			F.Helpfile = Helpfile;
			F.Set(ref DBI);
			bool bOK = F.ShowDialog() == DialogResult.OK;
			if (bOK)
				DataTbl = F.DataTbl;
			F.Dispose();
			return bOK;
		}

		/// <summary>
		/// The rows of the table or query that DBI.strDefQuery names (or of the Select statement
		/// it holds); null, after telling the user, when they cannot be read.
		/// </summary>
		public static DataTable ReadTable(clsDBAccessInfo DBI)
		{
			clsDbo Dbo = new clsDbo();
			if (!Dbo.CheckOpen(DBI))
				return null;
			string s = DBI.strDefQuery.Trim();
			bool bSelect = s.StartsWith("select ", StringComparison.OrdinalIgnoreCase);
			try
			{
				return Dbo.GetTab(bSelect ? s : "Select * From [" + s.Replace("]", "") + "]", bSelect ? "Query" : s);
			}
			catch (Exception e)
			{
				MessageBox.Show("The Table or Query could not be read:\n\n" + s + "\n\n" + e.Message, "Data Source Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
			finally
			{
				Dbo.CloseDB();
			}
		}

		/// <summary>
		/// Lets the user choose the use of each column of DataTbl and the new database (starting
		/// from DefMDADBI), and writes it. On success DBI (made when null; then the user is told
		/// where the database went) names the new database, and true is returned.
		/// </summary>
		public bool CreateMDA(clsDBAccessInfo DefMDADBI, ref clsDBAccessInfo DBI)
		{
			frmBuildMDA F = new frmBuildMDA(this);
			F.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
			F.Helpfile = Helpfile;
			F.Set(ref DefMDADBI);
			bool bOK = F.ShowDialog() == DialogResult.OK;
			if (bOK)
			{
				bool bTell = DBI == null;
				if (bTell)
					DBI = new clsDBAccessInfo();
				F.DBI.CopyTo(DBI);
				if (bTell)
					MessageBox.Show("The MDA Database has been written:\n\n" + (DBI.IDatabaseType == DBAccessType.SQL_Server ? DBI.strServer + "\\" + DBI.strDatabase : DBI.strDbFile), "MDA Database Written", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			F.Dispose();
			return bOK;
		}

		/// <summary>
		/// Writes the MDA database DBIO from DataTbl. IUse[c] is the use (UseDim ...) of column c
		/// (0-based), IAtrOf[c] for an attribute the column of its dimension.
		/// </summary>
		public void Build(clsDBAccessInfo DBIO, int[] IUse, int[] IAtrOf)
		{
			List<int> Dims = new List<int>(), Vals = new List<int>();
			for (int c = 0; c < IUse.Length; c++)
			{
				if (IUse[c] == UseDim || IUse[c] == UseTimeDim) Dims.Add(c);
				if (IUse[c] == UseValue) Vals.Add(c);
			}
			int NDim = Dims.Count + 1, ITimeDim = 0;
			string[] DimTit = new string[NDim + 1];
			string[][] AtFldTit = new string[NDim + 1][];
			List<int>[] Atrs = new List<int>[NDim + 1];
			Dictionary<string, int>[] Pos = new Dictionary<string, int>[NDim + 1];
			DimTit[1] = "Measure";
			for (int d = 2; d <= NDim; d++)
			{
				int c = Dims[d - 2];
				DimTit[d] = DataTbl.Columns[c].ColumnName;
				if (IUse[c] == UseTimeDim && ITimeDim == 0) ITimeDim = d;
				Atrs[d] = new List<int>();
				for (int a = 0; a < IUse.Length; a++)
					if (IUse[a] == UseAttribute && IAtrOf[a] == c) Atrs[d].Add(a);
				AtFldTit[d] = Atrs[d].ConvertAll(a => DataTbl.Columns[a].ColumnName).ToArray();
				Pos[d] = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			}

			DataView DV = new DataView(DataTbl);
			for (int l = 1; l <= NAtrSrt && IAtrPosinTab != null; l++)
				DV.Sort += (l > 1 ? ", [" : "[") + DataTbl.Columns[IAtrPosinTab[IAtrSrt[l]] - 1].ColumnName + "]";

			clsDatabase DB = new clsDatabase(DBIO);
			try
			{
				DB.DbCreate(DimTit, AtFldTit, 1, ITimeDim);
				foreach (int c in Vals)
					DB.DbAddElement(1, DataTbl.Columns[c].ColumnName);
				Dictionary<string, int> IVal = new Dictionary<string, int>();
				List<int[]> IEPs = new List<int[]>();
				List<double> Sums = new List<double>();
				foreach (DataRowView r in DV)
				{
					int[] IEP = new int[NDim + 1];
					for (int d = 2; d <= NDim; d++)
					{
						string t = Tit(r[Dims[d - 2]]);
						if (!Pos[d].TryGetValue(t, out IEP[d]))
							IEP[d] = Pos[d][t] = DB.DbAddElement(d, t, Atrs[d].ConvertAll(a => Tit(r[a])).ToArray());
					}
					for (int m = 0; m < Vals.Count; m++)
					{
						object v = r[Vals[m]];
						if (v is DBNull) continue;
						IEP[1] = m + 1;
						string k = string.Join(",", IEP);
						int i;
						if (!IVal.TryGetValue(k, out i))
						{
							IVal[k] = i = IEPs.Count;
							IEPs.Add((int[])IEP.Clone());
							Sums.Add(0);
						}
						Sums[i] += v is string ? GSubs.ValDbl((string)v) : Convert.ToDouble(v);
					}
				}
				for (int i = 0; i < IEPs.Count; i++)
					DB.DbWriteValue(IEPs[i], Sums[i]);
			}
			finally
			{
				DB.DbClose();
			}
		}

		// An element title or attribute text: dates without a time part show as dates only.
		static string Tit(object v)
		{
			if (v is DateTime && ((DateTime)v).TimeOfDay.Ticks == 0)
				return ((DateTime)v).ToString("yyyy/MM/dd");
			return Convert.ToString(v).Trim();
		}
	}
}
