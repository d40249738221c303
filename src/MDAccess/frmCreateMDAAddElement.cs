/*
 * Collects a target database and up to ten new element titles for one dimension of fMain.MD, then
 * asks MD.DbCopy2NewMDA to write a new database that includes them. The target is either an Access
 * file or a SQL Server database with its server and authentication. Set can preload those fields
 * from a clsDBAccessInfo, and LoadDatabases fills the database list from the server through
 * GetAuth and clsDatabase. btnAddData_Click checks the input in a fixed order: target name, gaps
 * among titles, title count, clashes with existing titles, then duplicates. After that it copies
 * the controls into DBI and calls DbCopy2NewMDA, and the dialog returns OK only when that call
 * returns false.
 */
namespace MDAccess
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Windows.Forms;
	using MDA;
    using MDGenSubs;

	public class frmCreateMDAAddElement : Form
	{

		/// <summary>
		/// MaxDimP1 equals MaxDim + 1, so arrays sized with it accept dimension indexes 1 through
		/// MaxDim with slot 0 left over.
		/// </summary>
		const int MaxDim = 7;
		const int MaxDimP1 = 8;
		int NDim;
		string[,] EleTit = new string[10, MaxDim + 1];
		string[] DimTit = new string[MaxDimP1];
		int[] NElements = new int[MaxDimP1];
		//MDA dimension, element titles
		public string strNewMDADBName;
		//name of new mda database
		public string DefMDA_DB_Dir = @"C:\";
		public string Helpfile;
		/// <summary>
		/// Holds the last result of DbCopy2NewMDA, and btnClose_Click reads it to decide whether to
		/// warn before closing.
		/// </summary>
		public bool bCancel;
	    /// <summary>
	    /// Connection settings shared across the form: Set copies into it, GetAuth and
	    /// btnAddData_Click overwrite it from the controls, and DbCopy2NewMDA receives it.
	    /// </summary>
	    public clsDBAccessInfo DBI = new clsDBAccessInfo();
	    public frmMain fMain;
	    public PlotSettings PS;
		public int IDBType;
		//The dimension that the new elements are added to


		public int IDim;
		/// <summary>
		/// After a successful check this is the number of leading non-blank titles, from 1 to 10.
		/// </summary>
		public int NNewElements;

		private System.ComponentModel.IContainer components;
		internal GroupBox gbDatabase;
		internal TabControl tabDatabase;
		internal TabPage MSAccess;
		internal Label lblMDAFile;
		internal TextBox txtMDAFile;
		internal Button btnSelect;
		internal TabPage MSSqlServer;
		internal TextBox txtPassword;
		internal Label Label8;
		internal TextBox txtUsername;
		internal Label Label9;
		internal RadioButton rbSqlServerAuth;
		internal RadioButton rbWindowsAuth;
		internal TextBox txtServer;
		internal Label Label7;
		private Button btnAddData;
		private ToolTip toolTip1;
		private Button btnCancel;
		private Button btnHelp;
		private ComboBox cmbDatabase;
		private Button btnLoadDatabases;
		private Label label1;
		private ComboBox cmbDimension;
		private Label label2;
		private TextBox txtNewElement1;
		private GroupBox gbNewElements;
		private TextBox txtNewElement10;
		private Label label14;
		private TextBox txtNewElement9;
		private Label label13;
		private TextBox txtNewElement8;
		private Label label12;
		private TextBox txtNewElement7;
		private Label label11;
		private TextBox txtNewElement6;
		private Label label10;
		private TextBox txtNewElement5;
		private Label label6;
		private TextBox txtNewElement4;
		private Label label5;
		private TextBox txtNewElement3;
		private Label label4;
		private TextBox txtNewElement2;
		private Label label3;

		/// <summary>
		/// The dimension combo is filled before any handler reads SelectedIndex, because
		/// btnAddData_Click derives IDim from it.
		/// </summary>
		public frmCreateMDAAddElement(frmMain fMainI)
		{

			InitializeComponent();
			//This call is required by the Windows Form Designer.

			fMain = fMainI;
			// Closing the form any way other than a successful write returns Cancel.
			DialogResult = DialogResult.Cancel;

			cmbDimension.Items.Clear();
			int IDimI = 0;
			var loopTo = fMain.MD.NDim;
			for (IDimI = 1; IDimI <= loopTo; IDimI++)
				cmbDimension.Items.Add(fMain.MD.DimTit[IDimI]);

			// Assumes MD has at least one dimension, since index 0 must exist.
			cmbDimension.SelectedIndex = 0;
		}

		/// <summary>
		/// Each failed check shows a message and returns with nothing written, so DbCopy2NewMDA is
		/// reached only when every check passes.
		/// </summary>
		private void btnAddData_Click(System.Object sender, System.EventArgs e)
		{
			int i = 0;
			int j = 0;
			// Sized 11 so that slots 1 to 10 match txtNewElement1 to txtNewElement10; slot 0 is
			// never used.
			string[] NewTitles = new string[10 + 1];
			// && binds tighter than ||: this catches an empty file name on the Access tab or an
			// empty database name on the SQL Server tab.
			if (tabDatabase.SelectedIndex == 0 && txtMDAFile.Text.Trim().Length == 0 || tabDatabase.SelectedIndex == 1 && cmbDatabase.Text.Trim().Length == 0)
			{
				MessageBox.Show("Database Filename is not entered yet.", "Missing Database Filename", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			else
			{
				if (tabDatabase.SelectedTab.Name == "MSAccess")
				{
					// Set selects tab IDatabaseType - 1, so the tab order must match the
					// DBAccessType values: Access, then SQL Server.
					DBI.IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access;
					strNewMDADBName = txtMDAFile.Text;
					// A bare name with no folder or drive goes into DefMDA_DB_Dir, e.g. "sales"
					// becomes "C:\sales" before the extension step.
					if (!strNewMDADBName.Contains("\\") && !strNewMDADBName.Contains(":") && !strNewMDADBName.StartsWith("/"))
					{
						string strName = DefMDA_DB_Dir;
						if (!strName.EndsWith("\\"))
							strName = strName + "\\";
						strNewMDADBName = strName + strNewMDADBName;
					}
					string ext = ".mdb";
					int MDBOnly = 1;
					// The name is passed by reference, so AddExt can change strNewMDADBName in
					// place before it is stored in DBI.
					GSubs.AddExt(ref strNewMDADBName, ref ext, ref MDBOnly);
				}
				else
				{
					DBI.IDatabaseType = MDGenSubs.DBAccessType.SQL_Server;
					strNewMDADBName = cmbDatabase.Text;
				}
			}

			// The combo lists DimTit from index 1, so the dimension index is the selected item's
			// index plus 1.
			IDim = cmbDimension.SelectedIndex + 1;

			NewTitles[1] = txtNewElement1.Text.Trim();
			NewTitles[2] = txtNewElement2.Text.Trim();
			NewTitles[3] = txtNewElement3.Text.Trim();
			NewTitles[4] = txtNewElement4.Text.Trim();
			NewTitles[5] = txtNewElement5.Text.Trim();
			NewTitles[6] = txtNewElement6.Text.Trim();
			NewTitles[7] = txtNewElement7.Text.Trim();
			NewTitles[8] = txtNewElement8.Text.Trim();
			NewTitles[9] = txtNewElement9.Text.Trim();
			NewTitles[10] = txtNewElement10.Text.Trim();
			NNewElements = 10;
			// Worked cases: ten filled boxes leave NNewElements at 10, and "A", "B", then blanks
			// leave it at 2.
			for (i = 1; i <= 10; i++)
			{

				if (NewTitles[i].Length == 0)
				{
					// NNewElements stays 10 until the first blank, then holds the count of titles
					// before it. That count is at most 9, so 10 can mark "no blank yet".
					if (NNewElements == 10)
						NNewElements = i - 1;
				}
				else
				{
					// A title after a blank means the titles have gaps. Example: "A", "", "B" sets
					// NNewElements to 1 at slot 2, and slot 3 then brings up this prompt.
					if (NNewElements != 10) //interspersed titles that got skipped
					{
						if (MessageBox.Show("New Elements must be consecutive starting at position 1" + "\n\n" + "Do you want the Blank Titles removed?", "No interspersed Blank Titles allowed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// remove blank titles
							var loopTo1 = 10;
							// Each blank slot takes the next non-blank title after it, so "", "A",
							// "", "B" becomes "A", "B", "", "".
							for (j = 1; j <= loopTo1; j++)
							{
								if (NewTitles[j].Length == 0)
								{
									var loopTo2 = 10;
									for (int JJ = j + 1; JJ <= loopTo2; JJ++)
									{
										if (NewTitles[JJ].Length > 0)
										{
											NewTitles[j] = NewTitles[JJ];
											NewTitles[JJ] = "";
											break;
										}
									}
								}
							}
							txtNewElement1.Text = NewTitles[1];
							txtNewElement2.Text = NewTitles[2];
							txtNewElement3.Text = NewTitles[3];
							txtNewElement4.Text = NewTitles[4];
							txtNewElement5.Text = NewTitles[5];
							txtNewElement6.Text = NewTitles[6];
							txtNewElement7.Text = NewTitles[7];
							txtNewElement8.Text = NewTitles[8];
							txtNewElement9.Text = NewTitles[9];
							txtNewElement10.Text = NewTitles[10];
						}
						// The method returns whether or not the blanks were removed, so the user
						// must press Write again to check the compacted titles.
						return;
					}
				}
			}

			// Zero can only come from a blank first slot with nothing after it, because any later
			// title would already have raised the gap prompt.
			if (NNewElements == 0)
			{
				MessageBox.Show("No New Element Titles have been entered.", "No New Element Titles to Add");
				return;
			}

			//check that the new element titles do not already exist in the dimension
			//check that the new element titles are unique among themselves
			for (j = 1; j <= NNewElements; j++)
			{
				// Existing element indexes run from 1 to get_NElmtA(IDim), and Etit(i, IDim) gives
				// each title for the comparison.
				var loopTo3 = fMain.MD.get_NElmtA(IDim);
				for (i = 1; i <= loopTo3; i++)
				{
					// Titles are compared case-insensitively, so "North" clashes with an existing
					// "north".
					if (NewTitles[j].ToLower() == fMain.MD.Etit(i, IDim).ToLower())
					{
						MessageBox.Show("New Element Title matches an existing Title in Dimension '" + fMain.MD.DimTit[IDim] + "'", "Element Title already Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
				var loopTo4 = NNewElements;
				// Only later slots are compared, so each pair of titles is checked once.
				for (i = j + 1; i <= loopTo4; i++)
				{
					if (NewTitles[j].ToLower() == NewTitles[i].ToLower())
					{
						// The message names the later slot i before the earlier slot j.
						MessageBox.Show("New Element Titles must be unique." + "\n\n '" + NewTitles[j].ToLower() + "'" + "\n\n" + "Exists in positions " + i.ToString() + " and " + j.ToString(), "Duplicate New Element Titles found", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
			}

			// Authentication codes are 1 for Windows and 2 for SQL Server, the same codes that Set
			// and GetAuth use.
			DBI.IAuthType = rbWindowsAuth.Checked ? 1 : 2;
			DBI.strServer = txtServer.Text;
			DBI.strUsername = txtUsername.Text;
			DBI.strPassword = txtPassword.Text;
			// The same name goes into the file, database and Excel fields, whichever one the
			// database type uses.
			DBI.strDbFile = strNewMDADBName;
			DBI.strDatabase = strNewMDADBName;
			DBI.strExcelFile = strNewMDADBName;

			// NewTitles carries the titles in slots 1 to NNewElements. Any slots after those are
			// blank.
			bCancel = fMain.MD.DbCopy2NewMDA(DBI, true, IDim, NewTitles, NNewElements);

			// While DbCopy2NewMDA returns true the dialog stays open and keeps its Cancel result.
			if (bCancel)
				return;

			// Setting OK is how the caller tells a successful write apart from the Cancel result
			// set in the constructor.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// When GetFileName returns an empty name, the text box keeps its current value.
		/// </summary>
		private void btnSelect_Click(System.Object sender, System.EventArgs e)
		{
			string strPath = DefMDA_DB_Dir;
			string sSaveFile = "";
			string ext = ".mdb";
			int MDBOnly = 1;
			GSubs.GetFileName(ref strPath, ref sSaveFile, "Enter Multi-Dimensional Access Database Name.", "MDA Database (*.mdb)|*.mdb|All Files (*.*)|*.*");
			if (sSaveFile.Length == 0)
				return;

			GSubs.AddExt(ref sSaveFile, ref ext, ref MDBOnly);

			txtMDAFile.Text = sSaveFile;
		}

		private void rbWindowsAuth_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both the button losing the check and the one gaining it.
			// Acting only when checked means each handler sets the fields once.
			if (rbWindowsAuth.Checked)
			{
				Label9.Enabled = false;
				Label8.Enabled = false;
				txtUsername.Enabled = false;
				txtPassword.Enabled = false;
			}
		}

		private void rbSqlServerAuth_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rbSqlServerAuth.Checked)
			{
				Label9.Enabled = true;
				Label8.Enabled = true;
				txtUsername.Enabled = true;
				txtPassword.Enabled = true;
			}
		}

		/// <summary>
		/// When bCancel is false the user is asked first, and choosing Cancel keeps the dialog
		/// open.
		/// </summary>
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			if (!bCancel)
			{
				if (MessageBox.Show("MDA Database was not written.", "No Database Written.", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					return;
			}
			Close();
		}
		/// <summary>
		/// Setting either radio button's Checked fires its CheckedChanged handler, which enables or
		/// disables the username and password controls. An IDatabaseType of zero or less leaves the
		/// selected tab as it is. When a server is given, the database list is fetched without an
		/// error message, because bNotify is false.
		/// </summary>
		public void Set(ref clsDBAccessInfo DBII)
		{
			DBII.CopyTo(DBI);
			if (DBII.IDatabaseType > 0)
				tabDatabase.SelectedIndex = DBII.IDatabaseType - 1;
			txtMDAFile.Text = DBII.strDbFile;
			txtServer.Text = DBII.strServer;
			cmbDatabase.Text = DBII.strDatabase;
			txtUsername.Text = DBII.strUsername;
			txtPassword.Text = DBII.strPassword;
			if (DBII.IAuthType == 1)
			{
				rbWindowsAuth.Checked = true;
			}
			else
			{
				rbSqlServerAuth.Checked = true;
			}
			// With no saved password, the saved username is cleared too.
			if (DBII.strPassword.Trim().Length == 0)
			{
				txtUsername.Text = "";
				txtPassword.Text = "";
			}
			if (DBII.strServer.Trim().Length > 0)
				LoadDatabases(false);
		}

		private void btnHelp_Click(System.Object sender, System.EventArgs e)
		{
			fMain.HP.HelpNamespace = fMain.Helpfile;
			Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "MDA Database Create from Current - Add Elements");

		}

		/// <summary>
		/// IAuthType becomes 2 only when the SQL Server radio button is checked, and 1 in every
		/// other case.
		/// </summary>
		public void GetAuth()
		{

			DBI.strDatabase = cmbDatabase.Text;
			DBI.strServer = txtServer.Text;
			DBI.strUsername = txtUsername.Text;
			DBI.strPassword = txtPassword.Text;
			if (rbSqlServerAuth.Checked)
			{
				DBI.IAuthType = 2;
			}
			else
			{
				DBI.IAuthType = 1;
			}

		}
		/// <summary>
		/// Each row's "name" column becomes one combo item. When the lookup fails, the list and its
		/// enabled state stay as they were, and a message appears only when bNotify is true.
		/// </summary>
		private void LoadDatabases(bool bNotify)
		{
			// DBI is refreshed from the controls first, so the lookup uses what is typed now.
			GetAuth();
			clsDatabase DB = new clsDatabase(DBI);
			DataTable dT = null;
			if (DB.GetSSDatabasesTable(ref dT))
			{
				cmbDatabase.Items.Clear();
                foreach (DataRow r in dT.Rows)
                {
                    cmbDatabase.Items.Add(r["name"].ToString());
                }
                // Clearing Items can change the text, so the typed database name is put back.
                cmbDatabase.Text = DBI.strDatabase;
			    cmbDatabase.Enabled = true;
			}
			else
			{
			    if (bNotify)
			    {
			        MessageBox.Show("Unable to access the Server: " + DBI.strServer + " with current Name and Authentication.", "Unable to Load Sql Server List of Databases");
			    }
			}
		}
		private void btnLoadDatabases_Click(System.Object sender, System.EventArgs e)
		{
			LoadDatabases(true);
		}
		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Frees the components container, which owns toolTip1, before the base form disposes its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires every button and radio handler used above. rbWindowsAuth starts checked and the
		/// username and password controls start disabled, which is the state
		/// rbWindowsAuth_CheckedChanged would set. The tabs are added as MSAccess then MSSqlServer,
		/// the order that btnAddData_Click's index checks and Set's tab selection depend on.
		/// btnCancel's DialogResult closes the modal dialog with Cancel, even though its Click
		/// handler does nothing.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateMDAAddElement));
			gbDatabase = new GroupBox();
			tabDatabase = new TabControl();
			MSAccess = new TabPage();
			lblMDAFile = new Label();
			txtMDAFile = new TextBox();
			btnSelect = new Button();
			MSSqlServer = new TabPage();
			cmbDatabase = new ComboBox();
			btnLoadDatabases = new Button();
			txtPassword = new TextBox();
			Label8 = new Label();
			txtUsername = new TextBox();
			Label9 = new Label();
			rbSqlServerAuth = new RadioButton();
			rbWindowsAuth = new RadioButton();
			txtServer = new TextBox();
			Label7 = new Label();
			btnAddData = new Button();
			toolTip1 = new ToolTip(components);
			btnCancel = new Button();
			btnHelp = new Button();
			label1 = new Label();
			cmbDimension = new ComboBox();
			label2 = new Label();
			txtNewElement1 = new TextBox();
			gbNewElements = new GroupBox();
			txtNewElement10 = new TextBox();
			label14 = new Label();
			txtNewElement9 = new TextBox();
			label13 = new Label();
			txtNewElement8 = new TextBox();
			label12 = new Label();
			txtNewElement7 = new TextBox();
			label11 = new Label();
			txtNewElement6 = new TextBox();
			label10 = new Label();
			txtNewElement5 = new TextBox();
			label6 = new Label();
			txtNewElement4 = new TextBox();
			label5 = new Label();
			txtNewElement3 = new TextBox();
			label4 = new Label();
			txtNewElement2 = new TextBox();
			label3 = new Label();
			gbDatabase.SuspendLayout();
			tabDatabase.SuspendLayout();
			MSAccess.SuspendLayout();
			MSSqlServer.SuspendLayout();
			gbNewElements.SuspendLayout();
			SuspendLayout();
			//
			// gbDatabase
			//
			gbDatabase.Controls.Add(tabDatabase);
			gbDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			gbDatabase.Location = new Point(12, 3);
			gbDatabase.Name = "gbDatabase";
			gbDatabase.Size = new Size(544, 108);
			gbDatabase.TabIndex = 0;
			gbDatabase.TabStop = false;
			gbDatabase.Text = "Output Database Type";
			//
			// tabDatabase
			//
			tabDatabase.Controls.Add(MSAccess);
			tabDatabase.Controls.Add(MSSqlServer);
			tabDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tabDatabase.Location = new Point(16, 19);
			tabDatabase.Name = "tabDatabase";
			tabDatabase.SelectedIndex = 0;
			tabDatabase.Size = new Size(512, 80);
			tabDatabase.TabIndex = 0;
			//
			// MSAccess
			//
			MSAccess.Controls.Add(lblMDAFile);
			MSAccess.Controls.Add(txtMDAFile);
			MSAccess.Controls.Add(btnSelect);
			MSAccess.Location = new Point(4, 22);
			MSAccess.Name = "MSAccess";
			MSAccess.Padding = new Padding(3);
			MSAccess.Size = new Size(504, 54);
			MSAccess.TabIndex = 0;
			MSAccess.Text = "MS Access";
			MSAccess.UseVisualStyleBackColor = true;
			//
			// lblMDAFile
			//
			lblMDAFile.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, 0);
			lblMDAFile.Location = new Point(16, 3);
			lblMDAFile.Name = "lblMDAFile";
			lblMDAFile.Size = new Size(409, 16);
			lblMDAFile.TabIndex = 0;
			lblMDAFile.Text = "Output Database File";
			lblMDAFile.TextAlign = ContentAlignment.MiddleCenter;
			//
			// txtMDAFile
			//
			txtMDAFile.Location = new Point(16, 22);
			txtMDAFile.Name = "txtMDAFile";
			txtMDAFile.Size = new Size(409, 20);
			txtMDAFile.TabIndex = 1;
			//
			// btnSelect
			//
			btnSelect.Location = new Point(431, 19);
			btnSelect.Name = "btnSelect";
			btnSelect.Size = new Size(57, 24);
			btnSelect.TabIndex = 2;
			btnSelect.Text = "&Select";
			btnSelect.Click += new EventHandler(btnSelect_Click);
			//
			// MSSqlServer
			//
			MSSqlServer.Controls.Add(cmbDatabase);
			MSSqlServer.Controls.Add(btnLoadDatabases);
			MSSqlServer.Controls.Add(txtPassword);
			MSSqlServer.Controls.Add(Label8);
			MSSqlServer.Controls.Add(txtUsername);
			MSSqlServer.Controls.Add(Label9);
			MSSqlServer.Controls.Add(rbSqlServerAuth);
			MSSqlServer.Controls.Add(rbWindowsAuth);
			MSSqlServer.Controls.Add(txtServer);
			MSSqlServer.Controls.Add(Label7);
			MSSqlServer.Location = new Point(4, 22);
			MSSqlServer.Name = "MSSqlServer";
			MSSqlServer.Padding = new Padding(3);
			MSSqlServer.Size = new Size(504, 54);
			MSSqlServer.TabIndex = 1;
			MSSqlServer.Text = "MS Sql Server";
			MSSqlServer.UseVisualStyleBackColor = true;
			//
			// cmbDatabase
			//
			cmbDatabase.FormattingEnabled = true;
			cmbDatabase.Location = new Point(84, 28);
			cmbDatabase.Name = "cmbDatabase";
			cmbDatabase.Size = new Size(98, 21);
			cmbDatabase.TabIndex = 19;
			//
			// btnLoadDatabases
			//
			btnLoadDatabases.Location = new Point(3, 26);
			btnLoadDatabases.Name = "btnLoadDatabases";
			btnLoadDatabases.Size = new Size(75, 23);
			btnLoadDatabases.TabIndex = 18;
			btnLoadDatabases.Text = "Load DBs";
			toolTip1.SetToolTip(btnLoadDatabases, "Load the Databases into the Combo Box");
			btnLoadDatabases.UseVisualStyleBackColor = true;
			btnLoadDatabases.Click += new EventHandler(btnLoadDatabases_Click);
			//
			// txtPassword
			//
			txtPassword.Enabled = false;
			txtPassword.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtPassword.Location = new Point(411, 27);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new Size(87, 20);
			txtPassword.TabIndex = 17;
			//
			// Label8
			//
			Label8.Enabled = false;
			Label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label8.Location = new Point(337, 29);
			Label8.Name = "Label8";
			Label8.Size = new Size(68, 14);
			Label8.TabIndex = 16;
			Label8.Text = "Password:";
			Label8.TextAlign = ContentAlignment.MiddleRight;
			//
			// txtUsername
			//
			txtUsername.Enabled = false;
			txtUsername.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtUsername.Location = new Point(411, 6);
			txtUsername.Name = "txtUsername";
			txtUsername.Size = new Size(87, 20);
			txtUsername.TabIndex = 15;
			//
			// Label9
			//
			Label9.Enabled = false;
			Label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label9.Location = new Point(334, 8);
			Label9.Name = "Label9";
			Label9.Size = new Size(71, 14);
			Label9.TabIndex = 14;
			Label9.Text = "Username:";
			Label9.TextAlign = ContentAlignment.MiddleRight;
			//
			// rbSqlServerAuth
			//
			rbSqlServerAuth.AutoSize = true;
			rbSqlServerAuth.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			rbSqlServerAuth.Location = new Point(188, 29);
			rbSqlServerAuth.Name = "rbSqlServerAuth";
			rbSqlServerAuth.Size = new Size(145, 17);
			rbSqlServerAuth.TabIndex = 13;
			rbSqlServerAuth.Text = "Sql Server Authentication";
			rbSqlServerAuth.UseVisualStyleBackColor = true;
			rbSqlServerAuth.CheckedChanged += new EventHandler(rbSqlServerAuth_CheckedChanged);
			//
			// rbWindowsAuth
			//
			rbWindowsAuth.AutoSize = true;
			rbWindowsAuth.Checked = true;
			rbWindowsAuth.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			rbWindowsAuth.Location = new Point(188, 7);
			rbWindowsAuth.Name = "rbWindowsAuth";
			rbWindowsAuth.Size = new Size(140, 17);
			rbWindowsAuth.TabIndex = 12;
			rbWindowsAuth.TabStop = true;
			rbWindowsAuth.Text = "Windows Authentication";
			rbWindowsAuth.UseVisualStyleBackColor = true;
			//
			// txtServer
			//
			txtServer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtServer.Location = new Point(84, 6);
			txtServer.Name = "txtServer";
			txtServer.Size = new Size(98, 20);
			txtServer.TabIndex = 9;
			//
			// Label7
			//
			Label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Label7.Location = new Point(7, 9);
			Label7.Name = "Label7";
			Label7.Size = new Size(70, 13);
			Label7.TabIndex = 8;
			Label7.Text = "Server:";
			Label7.TextAlign = ContentAlignment.MiddleRight;
			//
			// btnAddData
			//
			btnAddData.Location = new Point(96, 473);
			btnAddData.Name = "btnAddData";
			btnAddData.Size = new Size(189, 23);
			btnAddData.TabIndex = 5;
			btnAddData.Text = "&Write Database";
			toolTip1.SetToolTip(btnAddData, "Create New Database and Add Database Numbers thru the Grid Plot");
			btnAddData.UseVisualStyleBackColor = true;
			btnAddData.Click += new EventHandler(btnAddData_Click);
			//
			// btnCancel
			//
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(304, 473);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "&Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			//
			// btnHelp
			//
			btnHelp.Location = new Point(397, 473);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 7;
			btnHelp.Text = "&Help";
			btnHelp.UseVisualStyleBackColor = true;
			btnHelp.Click += new EventHandler(btnHelp_Click);
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new Point(120, 128);
			label1.Name = "label1";
			label1.Size = new Size(105, 13);
			label1.TabIndex = 1;
			label1.Text = "Dimension to Add to:";
			//
			// cmbDimension
			//
			cmbDimension.FormattingEnabled = true;
			cmbDimension.Location = new Point(231, 125);
			cmbDimension.Name = "cmbDimension";
			cmbDimension.Size = new Size(218, 21);
			cmbDimension.TabIndex = 2;
			//
			// label2
			//
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.Location = new Point(97, 22);
			label2.Name = "label2";
			label2.Size = new Size(114, 13);
			label2.TabIndex = 3;
			label2.Text = "Element Title to Add 1:";
			//
			// txtNewElement1
			//
			txtNewElement1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement1.Location = new Point(223, 19);
			txtNewElement1.Name = "txtNewElement1";
			txtNewElement1.Size = new Size(218, 20);
			txtNewElement1.TabIndex = 4;
			//
			// gbNewElements
			//
			gbNewElements.Controls.Add(txtNewElement10);
			gbNewElements.Controls.Add(label14);
			gbNewElements.Controls.Add(txtNewElement9);
			gbNewElements.Controls.Add(label13);
			gbNewElements.Controls.Add(txtNewElement8);
			gbNewElements.Controls.Add(label12);
			gbNewElements.Controls.Add(txtNewElement7);
			gbNewElements.Controls.Add(label11);
			gbNewElements.Controls.Add(txtNewElement6);
			gbNewElements.Controls.Add(label10);
			gbNewElements.Controls.Add(txtNewElement5);
			gbNewElements.Controls.Add(label6);
			gbNewElements.Controls.Add(txtNewElement4);
			gbNewElements.Controls.Add(label5);
			gbNewElements.Controls.Add(txtNewElement3);
			gbNewElements.Controls.Add(label4);
			gbNewElements.Controls.Add(txtNewElement2);
			gbNewElements.Controls.Add(label3);
			gbNewElements.Controls.Add(txtNewElement1);
			gbNewElements.Controls.Add(label2);
			gbNewElements.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			gbNewElements.Location = new Point(12, 162);
			gbNewElements.Name = "gbNewElements";
			gbNewElements.Size = new Size(544, 289);
			gbNewElements.TabIndex = 8;
			gbNewElements.TabStop = false;
			gbNewElements.Text = "New Element Titles to Add";
			//
			// txtNewElement10
			//
			txtNewElement10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement10.Location = new Point(223, 244);
			txtNewElement10.Name = "txtNewElement10";
			txtNewElement10.Size = new Size(218, 20);
			txtNewElement10.TabIndex = 22;
			//
			// label14
			//
			label14.AutoSize = true;
			label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label14.Location = new Point(97, 247);
			label14.Name = "label14";
			label14.Size = new Size(120, 13);
			label14.TabIndex = 21;
			label14.Text = "Element Title to Add 10:";
			//
			// txtNewElement9
			//
			txtNewElement9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement9.Location = new Point(223, 219);
			txtNewElement9.Name = "txtNewElement9";
			txtNewElement9.Size = new Size(218, 20);
			txtNewElement9.TabIndex = 20;
			//
			// label13
			//
			label13.AutoSize = true;
			label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label13.Location = new Point(97, 222);
			label13.Name = "label13";
			label13.Size = new Size(114, 13);
			label13.TabIndex = 19;
			label13.Text = "Element Title to Add 9:";
			//
			// txtNewElement8
			//
			txtNewElement8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement8.Location = new Point(223, 194);
			txtNewElement8.Name = "txtNewElement8";
			txtNewElement8.Size = new Size(218, 20);
			txtNewElement8.TabIndex = 18;
			//
			// label12
			//
			label12.AutoSize = true;
			label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label12.Location = new Point(97, 197);
			label12.Name = "label12";
			label12.Size = new Size(114, 13);
			label12.TabIndex = 17;
			label12.Text = "Element Title to Add 8:";
			//
			// txtNewElement7
			//
			txtNewElement7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement7.Location = new Point(223, 169);
			txtNewElement7.Name = "txtNewElement7";
			txtNewElement7.Size = new Size(218, 20);
			txtNewElement7.TabIndex = 16;
			//
			// label11
			//
			label11.AutoSize = true;
			label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label11.Location = new Point(97, 172);
			label11.Name = "label11";
			label11.Size = new Size(114, 13);
			label11.TabIndex = 15;
			label11.Text = "Element Title to Add 7:";
			//
			// txtNewElement6
			//
			txtNewElement6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement6.Location = new Point(223, 144);
			txtNewElement6.Name = "txtNewElement6";
			txtNewElement6.Size = new Size(218, 20);
			txtNewElement6.TabIndex = 14;
			//
			// label10
			//
			label10.AutoSize = true;
			label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label10.Location = new Point(97, 147);
			label10.Name = "label10";
			label10.Size = new Size(114, 13);
			label10.TabIndex = 13;
			label10.Text = "Element Title to Add 6:";
			//
			// txtNewElement5
			//
			txtNewElement5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement5.Location = new Point(223, 119);
			txtNewElement5.Name = "txtNewElement5";
			txtNewElement5.Size = new Size(218, 20);
			txtNewElement5.TabIndex = 12;
			//
			// label6
			//
			label6.AutoSize = true;
			label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label6.Location = new Point(97, 122);
			label6.Name = "label6";
			label6.Size = new Size(114, 13);
			label6.TabIndex = 11;
			label6.Text = "Element Title to Add 5:";
			//
			// txtNewElement4
			//
			txtNewElement4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement4.Location = new Point(223, 94);
			txtNewElement4.Name = "txtNewElement4";
			txtNewElement4.Size = new Size(218, 20);
			txtNewElement4.TabIndex = 10;
			//
			// label5
			//
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label5.Location = new Point(97, 97);
			label5.Name = "label5";
			label5.Size = new Size(114, 13);
			label5.TabIndex = 9;
			label5.Text = "Element Title to Add 4:";
			//
			// txtNewElement3
			//
			txtNewElement3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement3.Location = new Point(223, 69);
			txtNewElement3.Name = "txtNewElement3";
			txtNewElement3.Size = new Size(218, 20);
			txtNewElement3.TabIndex = 8;
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label4.Location = new Point(97, 72);
			label4.Name = "label4";
			label4.Size = new Size(114, 13);
			label4.TabIndex = 7;
			label4.Text = "Element Title to Add 3:";
			//
			// txtNewElement2
			//
			txtNewElement2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtNewElement2.Location = new Point(223, 44);
			txtNewElement2.Name = "txtNewElement2";
			txtNewElement2.Size = new Size(218, 20);
			txtNewElement2.TabIndex = 6;
			//
			// label3
			//
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			label3.Location = new Point(97, 48);
			label3.Name = "label3";
			label3.Size = new Size(114, 13);
			label3.TabIndex = 5;
			label3.Text = "Element Title to Add 2:";
			//
			// frmCreateMDAAddElement
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(568, 520);
			Controls.Add(gbNewElements);
			Controls.Add(btnHelp);
			Controls.Add(btnCancel);
			Controls.Add(cmbDimension);
			Controls.Add(label1);
			Controls.Add(btnAddData);
			Controls.Add(gbDatabase);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmCreateMDAAddElement";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Create New Database from Current Database - Add Elements";
			gbDatabase.ResumeLayout(false);
			tabDatabase.ResumeLayout(false);
			MSAccess.ResumeLayout(false);
			MSAccess.PerformLayout();
			MSSqlServer.ResumeLayout(false);
			MSSqlServer.PerformLayout();
			gbNewElements.ResumeLayout(false);
			gbNewElements.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
