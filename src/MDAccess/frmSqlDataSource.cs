/*
 * Edits a database connection choice in a tabbed dialog. Set fills the controls from a caller's
 * clsDBAccessInfo. GetDBI copies every control back into the form's own DBI, and is called before
 * each action, so loading databases, loading tables and OK all work from what is currently typed.
 * OK checks that the fields the selected source needs are filled, and only then closes with
 * DialogResult.OK.
 */
namespace MDAccess
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MDGenSubs;
    using MDA;
    using ChartItDB;

    /// <summary>
    /// Chooses the data source of a plot from a plain table or query: an Access database, a SQL
    /// Server server and database with its authentication, or an Excel workbook, and the table or
    /// query to start with. It works on its own DBI, which the caller copies back on OK.
    /// </summary>
    public class frmSqlDataSource : Form
    {
        public frmMain fMain;
        /// <summary>
        /// Filled only by GetDBI, so it holds the last values read from the controls, even after a
        /// failed OK or a Cancel that followed a load.
        /// </summary>
        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        protected System.Windows.Forms.TabControl tabDatabase;
        protected System.Windows.Forms.TabPage MSAccess;
        protected System.Windows.Forms.TabPage MSSqlServer;
        protected System.Windows.Forms.TabPage MSExcel;
        private System.Windows.Forms.TextBox txtMdbFile;
        private System.Windows.Forms.Button btnSelectMdb;
        private System.Windows.Forms.TextBox txtExcelFile;
        private System.Windows.Forms.Button btnSelectExcel;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtSServer;
        private System.Windows.Forms.RadioButton rbWindowsAuth;
        private System.Windows.Forms.RadioButton rbSqlServerAuth;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkSaveUsernamePassword;
        private System.Windows.Forms.Button btnLoadDatabases;
        private System.Windows.Forms.ComboBox cmbSSDatabase;
        protected System.Windows.Forms.Label lblTableOrQuery;
        protected System.Windows.Forms.ComboBox cmbTableOrQuery;
        protected System.Windows.Forms.Button btnLoadTables;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmSqlDataSource(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
        }

        /// <summary>
        /// Shows the source that DBII names: its tab, file names, server, database,
        /// authentication and table or query.
        /// </summary>
        public void Set(ref clsDBAccessInfo DBII)
        {
            // Any type other than Excel or Sql Server falls to the Access tab.
            TabPage tp = DBII.IDatabaseType == (int)eMDADBServer.eExcel ? MSExcel : DBII.IDatabaseType == (int)eMDADBServer.eSqlServer ? MSSqlServer : MSAccess;
            // The tab is switched only if that page is still in the control; otherwise the current
            // tab stays selected.
            if (tabDatabase.TabPages.Contains(tp)) tabDatabase.SelectedTab = tp;
            txtMdbFile.Text = DBII.strDbFile;
            txtExcelFile.Text = DBII.strExcelFile;
            txtSServer.Text = DBII.strServer;
            // Set as text, so the database shows even before the list has been loaded from the
            // server.
            cmbSSDatabase.Text = DBII.strDatabase;
            txtUsername.Text = DBII.strUsername;
            txtPassword.Text = DBII.strPassword;
            chkSaveUsernamePassword.Checked = DBII.bWriteUsernamePassword;
            if (DBII.IAuthType == (int)eMDADBAuth.eSqlServer) rbSqlServerAuth.Checked = true;
            else rbWindowsAuth.Checked = true;
            // Called directly because setting Checked to a value the button already has raises no
            // CheckedChanged. Without this call, the credential boxes could be out of step with
            // the authentication shown.
            rbSqlServerAuth_CheckedChanged(null, null);
            cmbTableOrQuery.Text = DBII.strDefQuery;
        }

        /// <summary>
        /// Copies the controls into DBI; the source type is the selected tab (Sql Server when
        /// it is the only one).
        /// </summary>
        private void GetDBI()
        {
            // Every field is copied whichever tab is showing, so values typed on the other tabs
            // are kept in DBI too.
            if (tabDatabase.SelectedTab == MSAccess) DBI.IDatabaseType = (int)eMDADBServer.eAccess;
            else if (tabDatabase.SelectedTab == MSExcel) DBI.IDatabaseType = (int)eMDADBServer.eExcel;
            else DBI.IDatabaseType = (int)eMDADBServer.eSqlServer;
            DBI.strDbFile = txtMdbFile.Text;
            DBI.strExcelFile = txtExcelFile.Text;
            DBI.strServer = txtSServer.Text;
            DBI.strDatabase = cmbSSDatabase.Text;
            DBI.IAuthType = rbSqlServerAuth.Checked ? (int)eMDADBAuth.eSqlServer : (int)eMDADBAuth.eWindows;
            DBI.strUsername = txtUsername.Text;
            DBI.strPassword = txtPassword.Text;
            DBI.bWriteUsernamePassword = chkSaveUsernamePassword.Checked;
            DBI.strDefQuery = cmbTableOrQuery.Text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            GetDBI();
            // Only the selected source's fields are checked, and only the first missing one is
            // named. For example, Sql Server with a server but a blank database reports "Sql
            // Server, Database Name is not entered."
            string strMissing = "";
            if (DBI.IDatabaseType == (int)eMDADBServer.eAccess && DBI.strDbFile.Trim().Length == 0) strMissing = "Access Database Name";
            else if (DBI.IDatabaseType == (int)eMDADBServer.eExcel && DBI.strExcelFile.Trim().Length == 0) strMissing = "Excel File Name";
            else if (DBI.IDatabaseType == (int)eMDADBServer.eSqlServer)
            {
                if (DBI.strServer.Trim().Length == 0) strMissing = "Sql Server, Server Name";
                else if (DBI.strDatabase.Trim().Length == 0) strMissing = "Sql Server, Database Name";
                else if (rbSqlServerAuth.Checked && DBI.strUsername.Length == 0) strMissing = "Sql Server, Database Username";
                else if (rbSqlServerAuth.Checked && DBI.strPassword.Length == 0) strMissing = "Sql Server, Database Password";
            }
            if (strMissing.Length > 0)
            {
                MessageBox.Show(strMissing + " is not entered.", "Not entered.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Returning leaves the dialog open so the entry can be corrected.
                return;
            }
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        private void btnSelectMdb_Click(object sender, EventArgs e)
        {
            string strFile = txtMdbFile.Text;
            // fMain.Pref.DefDataSourceDir is passed by reference to the same call, and the text
            // box is replaced only when strFile comes back non-empty.
            GSubs.GetFileName(ref fMain.Pref.DefDataSourceDir, ref strFile, "Select the Access Database.", "Access (*.mdb)|*.mdb|All Files (*.*)|*.*");
            if (strFile.Length > 0) txtMdbFile.Text = strFile;
        }

        private void btnSelectExcel_Click(object sender, EventArgs e)
        {
            string strFile = txtExcelFile.Text;
            GSubs.GetFileName(ref fMain.Pref.DefDataSourceDir, ref strFile, "Select the Excel File.", "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx|All Files (*.*)|*.*");
            if (strFile.Length > 0) txtExcelFile.Text = strFile;
        }

        /// <summary>
        /// Lists the databases of the server typed, with the authentication chosen.
        /// </summary>
        private void btnLoadDatabases_Click(object sender, EventArgs e)
        {
            // GetDBI runs first, so clsDatabase is built from the server and credentials currently
            // in the controls rather than those given to Set.
            GetDBI();
            DataTable Table0 = null;
            Cursor.Current = Cursors.WaitCursor;
            if (new clsDatabase(DBI).GetSSDatabasesTable(ref Table0))
            {
                cmbSSDatabase.Items.Clear();
                // Each row supplies its "name" column; the list is cleared first so repeated loads
                // do not duplicate entries.
                foreach (DataRow r in Table0.Rows) cmbSSDatabase.Items.Add(r["name"].ToString());
                // Keeps the database already typed when the server lists it; otherwise selects the
                // first one listed.
                if (cmbSSDatabase.Items.Contains(DBI.strDatabase)) cmbSSDatabase.Text = DBI.strDatabase;
                else if (cmbSSDatabase.Items.Count > 0) cmbSSDatabase.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Unable to access the Server: " + DBI.strServer + " with current Name and Authentication.", "Unable to Load Sql Server List of Databases");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lists the tables and queries (views) of the source chosen.
        /// </summary>
        private void btnLoadTables_Click(object sender, EventArgs e)
        {
            GetDBI();
            clsDbo Dbo = new clsDbo();
            // If the source cannot be opened, the method returns and the old list stays.
            if (!Dbo.CheckOpen(DBI)) return;
            cmbTableOrQuery.Items.Clear();
            foreach (object o in Dbo.GetTablesAndViews(false)) cmbTableOrQuery.Items.Add(o);
            Dbo.CloseDB();
            // A table or query already typed is kept; only an empty box gets the first entry.
            if (cmbTableOrQuery.Text.Length == 0 && cmbTableOrQuery.Items.Count > 0) cmbTableOrQuery.SelectedIndex = 0;
        }

        private void rbSqlServerAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Only Sql Server Authentication uses the credentials; disabled boxes are still copied
            // by GetDBI.
            txtUsername.Enabled = rbSqlServerAuth.Checked;
            txtPassword.Enabled = rbSqlServerAuth.Checked;
            chkSaveUsernamePassword.Enabled = rbSqlServerAuth.Checked;
        }

        /// <summary>
        /// The credential boxes start disabled to match Windows Authentication being checked by
        /// default. Cancel both carries DialogResult.Cancel and has its own click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabDatabase = new System.Windows.Forms.TabControl();
            this.MSAccess = new System.Windows.Forms.TabPage();
            this.MSSqlServer = new System.Windows.Forms.TabPage();
            this.MSExcel = new System.Windows.Forms.TabPage();
            this.txtMdbFile = new System.Windows.Forms.TextBox();
            this.btnSelectMdb = new System.Windows.Forms.Button();
            this.txtExcelFile = new System.Windows.Forms.TextBox();
            this.btnSelectExcel = new System.Windows.Forms.Button();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtSServer = new System.Windows.Forms.TextBox();
            this.rbWindowsAuth = new System.Windows.Forms.RadioButton();
            this.rbSqlServerAuth = new System.Windows.Forms.RadioButton();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkSaveUsernamePassword = new System.Windows.Forms.CheckBox();
            this.btnLoadDatabases = new System.Windows.Forms.Button();
            this.cmbSSDatabase = new System.Windows.Forms.ComboBox();
            this.lblTableOrQuery = new System.Windows.Forms.Label();
            this.cmbTableOrQuery = new System.Windows.Forms.ComboBox();
            this.btnLoadTables = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabDatabase.SuspendLayout();
            this.SuspendLayout();
            this.tabDatabase.Controls.Add(this.MSAccess);
            this.tabDatabase.Controls.Add(this.MSSqlServer);
            this.tabDatabase.Controls.Add(this.MSExcel);
            this.tabDatabase.Location = new Point(12, 12);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Size = new Size(470, 160);
            this.MSAccess.Controls.Add(this.txtMdbFile);
            this.MSAccess.Controls.Add(this.btnSelectMdb);
            this.MSAccess.Text = "Access";
            this.txtMdbFile.Location = new Point(10, 16);
            this.txtMdbFile.Size = new Size(360, 20);
            this.btnSelectMdb.Location = new Point(378, 14);
            this.btnSelectMdb.Size = new Size(75, 23);
            this.btnSelectMdb.Text = "&Browse";
            this.btnSelectMdb.Click += new EventHandler(this.btnSelectMdb_Click);
            this.MSSqlServer.Controls.Add(this.lblServer);
            this.MSSqlServer.Controls.Add(this.txtSServer);
            this.MSSqlServer.Controls.Add(this.rbWindowsAuth);
            this.MSSqlServer.Controls.Add(this.rbSqlServerAuth);
            this.MSSqlServer.Controls.Add(this.lblUsername);
            this.MSSqlServer.Controls.Add(this.txtUsername);
            this.MSSqlServer.Controls.Add(this.lblPassword);
            this.MSSqlServer.Controls.Add(this.txtPassword);
            this.MSSqlServer.Controls.Add(this.chkSaveUsernamePassword);
            this.MSSqlServer.Controls.Add(this.btnLoadDatabases);
            this.MSSqlServer.Controls.Add(this.cmbSSDatabase);
            this.MSSqlServer.Text = "Sql Server";
            this.lblServer.Location = new Point(10, 13);
            this.lblServer.Size = new Size(70, 20);
            this.lblServer.Text = "Server:";
            this.txtSServer.Location = new Point(85, 10);
            this.txtSServer.Size = new Size(180, 20);
            this.rbWindowsAuth.Checked = true;
            this.rbWindowsAuth.Location = new Point(280, 8);
            this.rbWindowsAuth.Size = new Size(170, 20);
            this.rbWindowsAuth.Text = "Windows Authentication";
            this.rbSqlServerAuth.Location = new Point(280, 30);
            this.rbSqlServerAuth.Size = new Size(170, 20);
            this.rbSqlServerAuth.Text = "Sql Server Authentication";
            this.rbSqlServerAuth.CheckedChanged += new EventHandler(this.rbSqlServerAuth_CheckedChanged);
            this.lblUsername.Location = new Point(280, 57);
            this.lblUsername.Size = new Size(60, 20);
            this.lblUsername.Text = "Username:";
            this.txtUsername.Enabled = false;
            this.txtUsername.Location = new Point(345, 54);
            this.txtUsername.Size = new Size(110, 20);
            this.lblPassword.Location = new Point(280, 83);
            this.lblPassword.Size = new Size(60, 20);
            this.lblPassword.Text = "Password:";
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new Point(345, 80);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(110, 20);
            this.chkSaveUsernamePassword.Enabled = false;
            this.chkSaveUsernamePassword.Location = new Point(280, 106);
            this.chkSaveUsernamePassword.Size = new Size(180, 20);
            this.chkSaveUsernamePassword.Text = "Save Username and Password";
            this.btnLoadDatabases.Location = new Point(8, 40);
            this.btnLoadDatabases.Size = new Size(75, 23);
            this.btnLoadDatabases.Text = "Load DBs";
            this.btnLoadDatabases.Click += new EventHandler(this.btnLoadDatabases_Click);
            this.cmbSSDatabase.Location = new Point(85, 41);
            this.cmbSSDatabase.Size = new Size(180, 21);
            this.MSExcel.Controls.Add(this.txtExcelFile);
            this.MSExcel.Controls.Add(this.btnSelectExcel);
            this.MSExcel.Text = "Excel";
            this.txtExcelFile.Location = new Point(10, 16);
            this.txtExcelFile.Size = new Size(360, 20);
            this.btnSelectExcel.Location = new Point(378, 14);
            this.btnSelectExcel.Size = new Size(75, 23);
            this.btnSelectExcel.Text = "&Browse";
            this.btnSelectExcel.Click += new EventHandler(this.btnSelectExcel_Click);
            this.lblTableOrQuery.Location = new Point(12, 185);
            this.lblTableOrQuery.Size = new Size(90, 20);
            this.lblTableOrQuery.Text = "Table or Query:";
            this.cmbTableOrQuery.Location = new Point(105, 182);
            this.cmbTableOrQuery.Size = new Size(290, 21);
            this.btnLoadTables.Location = new Point(403, 181);
            this.btnLoadTables.Size = new Size(75, 23);
            this.btnLoadTables.Text = "&Load";
            this.btnLoadTables.Click += new EventHandler(this.btnLoadTables_Click);
            this.btnOk.Location = new Point(322, 220);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(407, 220);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(494, 255);
            this.Controls.Add(this.tabDatabase);
            this.Controls.Add(this.lblTableOrQuery);
            this.Controls.Add(this.cmbTableOrQuery);
            this.Controls.Add(this.btnLoadTables);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSqlDataSource";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Source - Table or Query";
            this.tabDatabase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
