using System.Data;
using System.Data.Common;
using System.IO;
using ET;
using MDA_Creator;

namespace ET_Creator
{
	/// <summary>
	/// Builds an MDA database from external data through the element table window: the user picks
	/// the data source and the table, query or Select statement whose rows make the data table
	/// (ShowCreateEletabForms); DisplayEt shows its rows as the elements of the selection window
	/// SelMenuS (every column an attribute, the first text column the title), whose 'MDA Out'
	/// button hands the rows chosen there to the MDA builder.
	/// </summary>
	public class clsEletabCreator
	{
		public string Helpfile = "";
		public bool bLimitedVersion;
		PrefClass Pref;
		clsMDABuilder MDABuilder = new clsMDABuilder();

		public void Init(PrefClass PrefI)
		{
			Pref = PrefI;
			MDABuilder.Init(Pref);
		}

		/// <summary>Lets the user pick the data source and its rows; false when cancelled.</summary>
		public bool ShowCreateEletabForms()
		{
			MDABuilder.Helpfile = Helpfile;
			return MDABuilder.ShowCreateTableForms();
		}

		/// <summary>Shows the data table in the element table selection window.</summary>
		public void DisplayEt()
		{
			DataTable dt = MDABuilder.DataTbl;
			int NAtFlds = dt.Columns.Count, NTitFlds = 1;
			string[] AtFldTit = new string[NAtFlds + 1], TitFlds = { "", dt.Columns[0].ColumnName };
			bool[] DspOnly = new bool[NAtFlds + 1];
			int[] IAtrFldPosinTab = new int[NAtFlds + 1];
			for (int i = NAtFlds; i >= 1; i--)
			{
				AtFldTit[i] = dt.Columns[i - 1].ColumnName;
				IAtrFldPosinTab[i] = i;
				if (dt.Columns[i - 1].DataType == typeof(string)) TitFlds[1] = AtFldTit[i];
			}
			string Desc = dt.TableName, IdxFld = "";
			DbConnection cnn = null;
			clsETEleTab Et = new clsETEleTab();
			Et.TabSetup(ref cnn, ref dt, "", ref Desc, ref IdxFld, ref NTitFlds, ref TitFlds, ref NAtFlds, ref AtFldTit, ref DspOnly, ref IAtrFldPosinTab);
			Et.bMDAD = true;
			Et.ExcelOn = true;
			Et.bDateTrunc = true;
			Et.Helpfile = Helpfile;
			Et.IHelpOn = Helpfile.Length > 0 ? 1 : 0;
			Et.bLimitedVersion = bLimitedVersion;
			Et.DBI = Pref.DefMDADBI;
			Et.MDABuilder = MDABuilder;
			if (Pref.DefEtdDir.Length > 0 && Directory.Exists(Pref.DefEtdDir))
				Et.strHierFile = Path.Combine(Pref.DefEtdDir, Desc + ".etd");
			SelMenuS F = new SelMenuS();
			F.Selat = Et;
			F.ShowDialog();
			F.Dispose();
		}
	}
}
