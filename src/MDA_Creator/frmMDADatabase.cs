/*
 * Holds the database choice in DBI: Set copies a given clsDBAccessInfo into it and into the
 * controls, and GetDBI reads the controls back and checks them. The Write button calls the virtual
 * WriteDatabase, by default just GetDBI, and closes with OK only on true; otherwise DialogResult
 * stays Cancel. bSource switches between reading a source (Excel allowed, no file name completion,
 * no replace question) and writing a new MDA database. LoadDatabases fills the SQL Server database
 * list, quietly from Set and with a message from its button.
 */
namespace MDA_Creator
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;
	using MDGenSubs;

	/// <summary>
	/// The database part that the forms which read a data source or write a new MDA database share:
	/// an Access file, a SQL Server server and database with its authentication, or (a data source
	/// only, bSource) an Excel workbook, kept in DBI. The forms built on it add their own controls
	/// and do their work in WriteDatabase, which the Write button calls; true closes with OK. They
	/// place the buttons below their controls and set the form's scaling once all are in place.
	/// </summary>
	public class frmMDADatabase : Form
	{
		/// <summary>
		/// Public so callers can read the chosen database after the form closes with OK.
		/// </summary>
		public clsDBAccessInfo DBI = new clsDBAccessInfo();
		/// <summary>
		/// Passed by ref to the file dialog, which may update it; also completes bare new-database
		/// names in GetDBI.
		/// </summary>
		public string DefMDA_DB_Dir = "";
		public string DefDataSourceDir = "";
		public string Helpfile = "";
		protected bool bSource;
		protected string strHelpKey = "";

		private System.ComponentModel.IContainer components;
		protected GroupBox gbDatabase;
		protected TabControl tabDatabase;
		protected TabPage MSAccess;
		protected TabPage MSSqlServer;
		protected TabPage MSExcel;
		private Label lblMDAFile;
		private TextBox txtMDAFile;
		private Button btnSelect;
		private Label lblExcelFile;
		private TextBox txtExcelFile;
		private Button btnSelectExcel;
		private Label Label7;
		private TextBox txtServer;
		private RadioButton rbWindowsAuth;
		private RadioButton rbSqlServerAuth;
		private Label Label9;
		private TextBox txtUsername;
		private Label Label8;
		private TextBox txtPassword;
		private Button btnLoadDatabases;
		private ComboBox cmbDatabase;
		protected Button btnWrite;
		protected Button btnCancel;
		protected Button btnHelp;
		protected ToolTip toolTip1;

		public frmMDADatabase()
		{
			InitializeComponent();
			// Any close other than a successful Write reports Cancel.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>Shows the database that DBII names.</summary>
		public void Set(ref clsDBAccessInfo DBII)
		{
			DBII.CopyTo(DBI);
			// A derived form may have removed a tab (frmBuildMDA removes Excel), so a missing tab
			// leaves the current one selected.
			TabPage tp = DBII.IDatabaseType == DBAccessType.SQL_Server ? MSSqlServer : DBII.IDatabaseType == DBAccessType.Excel ? MSExcel : MSAccess;
			if (tabDatabase.TabPages.Contains(tp))
				tabDatabase.SelectedTab = tp;
			txtMDAFile.Text = DBII.strDbFile;
			txtExcelFile.Text = DBII.strExcelFile;
			txtServer.Text = DBII.strServer;
			cmbDatabase.Text = DBII.strDatabase;
			txtUsername.Text = DBII.strUsername;
			txtPassword.Text = DBII.strPassword;
			// IAuthType 1 means Windows authentication, matching GetAuth; any other value shows
			// SQL Server authentication.
			rbWindowsAuth.Checked = DBII.IAuthType == 1;
			rbSqlServerAuth.Checked = DBII.IAuthType != 1;
			// The database list is loaded without a message, and only when a server is named.
			if (DBII.strServer.Trim().Length > 0)
				LoadDatabases(false);
		}

		/// <summary>
		/// Reads the controls into DBI. A new database's bare file name goes into DefMDA_DB_Dir and
		/// gets ".mdb"; where one exists already the user is asked whether to replace it. Tells the
		/// user and returns false when no name is entered or the database is not to be replaced.
		/// </summary>
		protected bool GetDBI()
		{
			GetAuth();
			DBI.IDatabaseType = tabDatabase.SelectedTab == MSSqlServer ? DBAccessType.SQL_Server : tabDatabase.SelectedTab == MSExcel ? DBAccessType.Excel : DBAccessType.Microsoft_Access;
			DBI.strExcelFile = txtExcelFile.Text.Trim();
			DBI.strDbFile = txtMDAFile.Text.Trim();
			if (!bSource && DBI.strDbFile.Length > 0)
			{
				// A name with no separator or drive is placed in DefMDA_DB_Dir. Example: "Sales"
				// with "Data\" gives "Data\Sales", since trailing separators are trimmed and one
				// backslash is added.
				if (DBI.strDbFile.IndexOfAny(new char[] { '\\', '/', ':' }) < 0 && DefMDA_DB_Dir.Length > 0)
					DBI.strDbFile = DefMDA_DB_Dir.TrimEnd('\\', '/') + "\\" + DBI.strDbFile;
				string ext = ".mdb";
				int IAdded = 0;
				GSubs.AddExt(ref DBI.strDbFile, ref ext, ref IAdded);
				// The completed name is shown, so the user sees the file that will be written.
				txtMDAFile.Text = DBI.strDbFile;
			}
			// The name checked depends on the tab; SQL Server also needs a server.
			string strName = DBI.IDatabaseType == DBAccessType.SQL_Server ? DBI.strDatabase : DBI.IDatabaseType == DBAccessType.Excel ? DBI.strExcelFile : DBI.strDbFile;
			if (strName.Length == 0 || DBI.IDatabaseType == DBAccessType.SQL_Server && DBI.strServer.Length == 0)
			{
				MessageBox.Show("Database Filename is not entered yet.", "Missing Database Filename", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// A source ends here, with no IsMDA flag and no existence check.
			if (bSource)
				return true;
			DBI.IsMDA = true;
			// An existing database is replaced only on Yes; || skips the question when none
			// exists.
			return !new clsDatabase(DBI).DbExists() || MessageBox.Show("The Database:\n\n" + strName + "\n\nexists already. Replace it?", "Database Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>The form's work when Write is clicked; true closes it with OK.</summary>
		protected virtual bool WriteDatabase()
		{
			return GetDBI();
		}

		private void btnWrite_Click(object sender, EventArgs e)
		{
			if (!WriteDatabase())
				return;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// Both Select buttons share this handler; the sender picks the text box.
			TextBox T = sender == btnSelect ? txtMDAFile : txtExcelFile;
			string strFile = T.Text;
			// For a new MDA database the dialog uses DefMDA_DB_Dir, for sources DefDataSourceDir.
			if (!bSource)
				GSubs.GetFileName(ref DefMDA_DB_Dir, ref strFile, "Enter Multi-Dimensional Access Database Name.", "MDA Database (*.mdb)|*.mdb|All Files (*.*)|*.*");
			else if (T == txtMDAFile)
				GSubs.GetFileName(ref DefDataSourceDir, ref strFile, "Select the Access Database.", "Access (*.mdb)|*.mdb|All Files (*.*)|*.*");
			else
				GSubs.GetFileName(ref DefDataSourceDir, ref strFile, "Select the Excel File.", "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx|All Files (*.*)|*.*");
			// An empty result, as on cancel, leaves the text box unchanged.
			if (strFile.Length > 0)
				T.Text = strFile;
		}

		private void rbAuth_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons raise this; username and password are enabled only for SQL Server
			// authentication.
			Label9.Enabled = Label8.Enabled = txtUsername.Enabled = txtPassword.Enabled = rbSqlServerAuth.Checked;
		}

		private void GetAuth()
		{
			DBI.strDatabase = cmbDatabase.Text.Trim();
			DBI.strServer = txtServer.Text.Trim();
			DBI.strUsername = txtUsername.Text;
			DBI.strPassword = txtPassword.Text;
			DBI.IAuthType = rbSqlServerAuth.Checked ? 2 : 1;
		}

		private void LoadDatabases(bool bNotify)
		{
			// The server and credentials currently typed are used for the query.
			GetAuth();
			DataTable dT = null;
			if (new clsDatabase(DBI).GetSSDatabasesTable(ref dT))
			{
				cmbDatabase.Items.Clear();
				// Takes each row's "name" column as a database name.
				foreach (DataRow r in dT.Rows)
					cmbDatabase.Items.Add(r["name"].ToString());
				// Restores the typed database name after the list is refilled.
				cmbDatabase.Text = DBI.strDatabase;
			}
			else if (bNotify)
			{
				MessageBox.Show("Unable to access the Server: " + DBI.strServer + " with current Name and Authentication.", "Unable to Load Sql Server List of Databases");
			}
		}

		private void btnLoadDatabases_Click(object sender, EventArgs e)
		{
			LoadDatabases(true);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, Helpfile, HelpNavigator.KeywordIndex, strHelpKey);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			gbDatabase = new GroupBox();
			tabDatabase = new TabControl();
			MSAccess = new TabPage();
			lblMDAFile = new Label();
			txtMDAFile = new TextBox();
			btnSelect = new Button();
			MSSqlServer = new TabPage();
			Label7 = new Label();
			txtServer = new TextBox();
			rbWindowsAuth = new RadioButton();
			rbSqlServerAuth = new RadioButton();
			Label9 = new Label();
			txtUsername = new TextBox();
			Label8 = new Label();
			txtPassword = new TextBox();
			btnLoadDatabases = new Button();
			cmbDatabase = new ComboBox();
			MSExcel = new TabPage();
			lblExcelFile = new Label();
			txtExcelFile = new TextBox();
			btnSelectExcel = new Button();
			btnWrite = new Button();
			btnCancel = new Button();
			btnHelp = new Button();
			toolTip1 = new ToolTip(components);
			gbDatabase.SuspendLayout();
			tabDatabase.SuspendLayout();
			MSAccess.SuspendLayout();
			MSSqlServer.SuspendLayout();
			MSExcel.SuspendLayout();
			SuspendLayout();
			gbDatabase.Controls.Add(tabDatabase);
			gbDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			gbDatabase.Location = new Point(12, 3);
			gbDatabase.Name = "gbDatabase";
			gbDatabase.Size = new Size(544, 108);
			gbDatabase.TabIndex = 0;
			gbDatabase.TabStop = false;
			gbDatabase.Text = "Output Database Type";
			tabDatabase.Controls.Add(MSAccess);
			tabDatabase.Controls.Add(MSSqlServer);
			tabDatabase.Controls.Add(MSExcel);
			tabDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tabDatabase.Location = new Point(16, 19);
			tabDatabase.Name = "tabDatabase";
			tabDatabase.Size = new Size(512, 80);
			tabDatabase.TabIndex = 0;
			MSAccess.Controls.Add(lblMDAFile);
			MSAccess.Controls.Add(txtMDAFile);
			MSAccess.Controls.Add(btnSelect);
			MSAccess.Name = "MSAccess";
			MSAccess.Text = "MS Access";
			lblMDAFile.Location = new Point(16, 3);
			lblMDAFile.Name = "lblMDAFile";
			lblMDAFile.Size = new Size(409, 16);
			lblMDAFile.Text = "Database File";
			lblMDAFile.TextAlign = ContentAlignment.MiddleCenter;
			txtMDAFile.Location = new Point(16, 22);
			txtMDAFile.Name = "txtMDAFile";
			txtMDAFile.Size = new Size(409, 20);
			txtMDAFile.TabIndex = 1;
			btnSelect.Location = new Point(431, 19);
			btnSelect.Name = "btnSelect";
			btnSelect.Size = new Size(57, 24);
			btnSelect.TabIndex = 2;
			btnSelect.Text = "&Select";
			btnSelect.Click += new EventHandler(btnSelect_Click);
			MSSqlServer.Controls.Add(Label7);
			MSSqlServer.Controls.Add(txtServer);
			MSSqlServer.Controls.Add(rbWindowsAuth);
			MSSqlServer.Controls.Add(rbSqlServerAuth);
			MSSqlServer.Controls.Add(Label9);
			MSSqlServer.Controls.Add(txtUsername);
			MSSqlServer.Controls.Add(Label8);
			MSSqlServer.Controls.Add(txtPassword);
			MSSqlServer.Controls.Add(btnLoadDatabases);
			MSSqlServer.Controls.Add(cmbDatabase);
			MSSqlServer.Name = "MSSqlServer";
			MSSqlServer.Text = "MS Sql Server";
			Label7.Location = new Point(7, 9);
			Label7.Size = new Size(70, 13);
			Label7.Text = "Server:";
			Label7.TextAlign = ContentAlignment.MiddleRight;
			txtServer.Location = new Point(84, 6);
			txtServer.Name = "txtServer";
			txtServer.Size = new Size(98, 20);
			txtServer.TabIndex = 1;
			rbWindowsAuth.AutoSize = true;
			rbWindowsAuth.Checked = true;
			rbWindowsAuth.Location = new Point(188, 7);
			rbWindowsAuth.Name = "rbWindowsAuth";
			rbWindowsAuth.TabIndex = 2;
			rbWindowsAuth.Text = "Windows Authentication";
			rbWindowsAuth.CheckedChanged += new EventHandler(rbAuth_CheckedChanged);
			rbSqlServerAuth.AutoSize = true;
			rbSqlServerAuth.Location = new Point(188, 29);
			rbSqlServerAuth.Name = "rbSqlServerAuth";
			rbSqlServerAuth.TabIndex = 3;
			rbSqlServerAuth.Text = "Sql Server Authentication";
			rbSqlServerAuth.CheckedChanged += new EventHandler(rbAuth_CheckedChanged);
			Label9.Enabled = false;
			Label9.Location = new Point(334, 8);
			Label9.Size = new Size(71, 14);
			Label9.Text = "Username:";
			Label9.TextAlign = ContentAlignment.MiddleRight;
			txtUsername.Enabled = false;
			txtUsername.Location = new Point(411, 6);
			txtUsername.Name = "txtUsername";
			txtUsername.Size = new Size(87, 20);
			txtUsername.TabIndex = 4;
			Label8.Enabled = false;
			Label8.Location = new Point(337, 29);
			Label8.Size = new Size(68, 14);
			Label8.Text = "Password:";
			Label8.TextAlign = ContentAlignment.MiddleRight;
			txtPassword.Enabled = false;
			txtPassword.Location = new Point(411, 27);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new Size(87, 20);
			txtPassword.TabIndex = 5;
			btnLoadDatabases.Location = new Point(3, 26);
			btnLoadDatabases.Name = "btnLoadDatabases";
			btnLoadDatabases.Size = new Size(75, 23);
			btnLoadDatabases.TabIndex = 6;
			btnLoadDatabases.Text = "Load DBs";
			toolTip1.SetToolTip(btnLoadDatabases, "Load the Databases into the Combo Box");
			btnLoadDatabases.Click += new EventHandler(btnLoadDatabases_Click);
			cmbDatabase.Location = new Point(84, 28);
			cmbDatabase.Name = "cmbDatabase";
			cmbDatabase.Size = new Size(98, 21);
			cmbDatabase.TabIndex = 7;
			MSExcel.Controls.Add(lblExcelFile);
			MSExcel.Controls.Add(txtExcelFile);
			MSExcel.Controls.Add(btnSelectExcel);
			MSExcel.Name = "MSExcel";
			MSExcel.Text = "MS Excel";
			lblExcelFile.Location = new Point(16, 3);
			lblExcelFile.Size = new Size(409, 16);
			lblExcelFile.Text = "Excel Workbook";
			lblExcelFile.TextAlign = ContentAlignment.MiddleCenter;
			txtExcelFile.Location = new Point(16, 22);
			txtExcelFile.Name = "txtExcelFile";
			txtExcelFile.Size = new Size(409, 20);
			txtExcelFile.TabIndex = 1;
			btnSelectExcel.Location = new Point(431, 19);
			btnSelectExcel.Name = "btnSelectExcel";
			btnSelectExcel.Size = new Size(57, 24);
			btnSelectExcel.TabIndex = 2;
			btnSelectExcel.Text = "&Select";
			btnSelectExcel.Click += new EventHandler(btnSelect_Click);
			btnWrite.Location = new Point(96, 125);
			btnWrite.Name = "btnWrite";
			btnWrite.Size = new Size(189, 23);
			btnWrite.TabIndex = 5;
			btnWrite.Text = "&Write Database";
			btnWrite.Click += new EventHandler(btnWrite_Click);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(304, 125);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "&Cancel";
			btnHelp.Location = new Point(397, 125);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 7;
			btnHelp.Text = "&Help";
			btnHelp.Click += new EventHandler(btnHelp_Click);
			CancelButton = btnCancel;
			ClientSize = new Size(568, 160);
			Controls.Add(btnHelp);
			Controls.Add(btnCancel);
			Controls.Add(btnWrite);
			Controls.Add(gbDatabase);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmMDADatabase";
			StartPosition = FormStartPosition.CenterScreen;
			gbDatabase.ResumeLayout(false);
			tabDatabase.ResumeLayout(false);
			MSAccess.ResumeLayout(false);
			MSAccess.PerformLayout();
			MSSqlServer.ResumeLayout(false);
			MSSqlServer.PerformLayout();
			MSExcel.ResumeLayout(false);
			MSExcel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
