/*
 * Reuses the base form's source tabs with bSource set, so GetDBI accepts an Excel workbook and
 * skips the new-file handling and the replace question. WriteDatabase stores the trimmed table
 * text in DBI.strDefQuery, marks the source as not MDA and reads the rows through
 * clsMDABuilder.ReadTable. A null table keeps the form open.
 */
namespace MDA_Creator
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using ChartItDB;
	using MDGenSubs;

	/// <summary>
	/// Chooses the data source (an Access database, a SQL Server database or an Excel workbook)
	/// and the table, query or Select statement whose rows make the data table; OK reads it into
	/// DataTbl (DBI.strDefQuery keeps the choice).
	/// </summary>
	public class frmCreateTable : frmMDADatabase
	{
		public DataTable DataTbl;
		private Label lblTable;
		private ComboBox cmbTable;
		private Button btnLoadTables;

		public frmCreateTable()
		{
			InitializeComponent();
			bSource = true;
			strHelpKey = "MDA Database Build from External Data";
		}

		/// <summary>Shows the source that DBII names and its table or query.</summary>
		public new void Set(ref clsDBAccessInfo DBII)
		{
			base.Set(ref DBII);
			cmbTable.Text = DBII.strDefQuery;
		}

		protected override bool WriteDatabase()
		{
			if (!GetDBI())
				return false;
			DBI.strDefQuery = cmbTable.Text.Trim();
			DBI.IsMDA = false;
			if (DBI.strDefQuery.Length == 0)
			{
				MessageBox.Show("Enter the Table, Query or Select Statement.", "Missing Table or Query", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			DataTbl = clsMDABuilder.ReadTable(DBI);
			return DataTbl != null;
		}

		private void btnLoadTables_Click(object sender, EventArgs e)
		{
			if (!GetDBI())
				return;
			clsDbo Dbo = new clsDbo();
			if (!Dbo.CheckOpen(DBI))
				return;
			// The typed text is saved so it survives refilling the list.
			string s = cmbTable.Text;
			cmbTable.Items.Clear();
			foreach (string t in Dbo.GetTablesAndViews(false))
				cmbTable.Items.Add(t);
			cmbTable.Text = s;
			// The connection is opened only to list the tables and views, then closed.
			Dbo.CloseDB();
		}

		private void InitializeComponent()
		{
			lblTable = new Label();
			cmbTable = new ComboBox();
			btnLoadTables = new Button();
			SuspendLayout();
			gbDatabase.Text = "Data Source";
			lblTable.Location = new Point(12, 120);
			lblTable.Name = "lblTable";
			lblTable.Size = new Size(210, 16);
			lblTable.Text = "Table, Query or Select Statement:";
			cmbTable.Location = new Point(12, 138);
			cmbTable.Name = "cmbTable";
			cmbTable.Size = new Size(450, 21);
			cmbTable.TabIndex = 1;
			btnLoadTables.Location = new Point(472, 137);
			btnLoadTables.Name = "btnLoadTables";
			btnLoadTables.Size = new Size(84, 23);
			btnLoadTables.TabIndex = 2;
			btnLoadTables.Text = "Load &Tables";
			toolTip1.SetToolTip(btnLoadTables, "Load the Tables and Queries of the Data Source into the Combo Box");
			btnLoadTables.Click += new EventHandler(btnLoadTables_Click);
			btnWrite.Text = "&OK";
			btnWrite.Location = new Point(96, 175);
			btnCancel.Location = new Point(304, 175);
			btnHelp.Location = new Point(397, 175);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(568, 210);
			Controls.Add(lblTable);
			Controls.Add(cmbTable);
			Controls.Add(btnLoadTables);
			Name = "frmCreateTable";
			Text = "Select the Data Source and its Table or Query";
			ResumeLayout(false);
		}
	}
}
