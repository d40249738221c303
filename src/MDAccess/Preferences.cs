/*
 * Shows the program's saved preferences for editing and, on OK, writes them back through the
 * PrefClass object owned by the main form. The preferences cover default folders, the default MDA
 * database, the default input Sql data source, the palette and the no-fit option. The constructor
 * copies Pref values into the controls and then calls LoadDefSqlDataSourceDBI and LoadDefMDADBI.
 * btnOK_Click then checks or creates the folders and copies the other controls into Pref and its
 * two clsDBAccessInfo objects. It then calls Pref.Write and Pref.Read and copies example files
 * into the chosen folders. Several handlers pass Pref fields or DefSDSDBI fields by ref, so those
 * values change in memory as soon as the user acts, and neither Cancel nor a failed OK undoes
 * them.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MDGenSubs;
using MDA;

namespace MDAccess
{
    /// <summary>
    /// Summary description for Preferences.
    /// </summary>
    public class Preferences : System.Windows.Forms.Form
    {
        /// <summary>
        /// The main form, which supplies Pref, the help file name and the names of the example
        /// files copied on OK.
        /// </summary>
        public frmMain fMain;
        /// <summary>
        /// Taken from fMain.Pref; every folder check, folder creation and file Browse handler in
        /// this form writes into it directly.
        /// </summary>
        public PrefClass Pref;
        public GSubs GS = new GSubs();
        /// <summary>
        /// Scratch folder path shared by the folder Browse handlers; each handler reloads it from
        /// Pref before use, so no value carries over from one handler to the next.
        /// </summary>
        string tmp;
        /// <summary>
        /// Extension passed by ref to GSubs.AddExt; GetDefSqlDataSourceDBI sets it to ".mdb" or
        /// ".xls" for the selected tab, and the Access Browse handlers pass whatever value it holds
        /// at that moment.
        /// </summary>
        private string ext = ".mdb";
        /// <summary>
        /// Passed by ref to GSubs.AddExt together with ext.
        /// </summary>
        private int iMustAdd = 1;
        /// <summary>
        /// Input data-source settings edited on the tabDatabase pages; it is the object held in
        /// Pref.DefSDSDBI, so GetAuth, the Browse handlers and the auth radio handler change the
        /// preferences in place.
        /// </summary>
        public clsDBAccessInfo DefSDSDBI;
        /// <summary>
        /// Default MDA database for open and create, taken from Pref.DefMDADBI and filled from
        /// tabMDA by GetDefMDADBI.
        /// </summary>
        public clsDBAccessInfo DefMDADBI;
        internal System.Windows.Forms.Button btnDefExcel;
        internal System.Windows.Forms.TextBox txtDefExcel;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button btnDefDBFolder;
        internal System.Windows.Forms.TextBox txtDefDb;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button btnDefSavefileDir;
        internal System.Windows.Forms.TextBox txtDefSF;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button btnDefTmp;
        internal System.Windows.Forms.TextBox txtDefTmp;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Button btnHelp;
        internal System.Windows.Forms.TextBox txtMDASqlServerServer;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtMDASqlServerDatabase;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtDefEtd;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Button btnDefEtdSavefileDir;
        private System.Windows.Forms.GroupBox gbDatabase;
        internal System.Windows.Forms.TextBox txtDefDataSource;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnDefDataSource;
        internal System.Windows.Forms.TextBox txtDefPictures;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Button btnDefPictures;
        private GroupBox groupBox2;
        internal System.Windows.Forms.Label label11;
        private CheckBox chkChangeOnNoFit;
        private ToolTip toolTip1;
        private ComboBox cmbPalette;
        private GroupBox groupBox3;
        private CheckBox chkUseDefSqlDataSource;
        private Button btnLoadDatabases;
        internal GroupBox groupBox4;
        internal TabControl tabDatabase;
        internal TabPage MSAccess;
        internal Label lblMDAFile;
        internal TextBox txtMdbFile;
        internal Button btnSelectDefSqlDataSourceAccess;
        internal TabPage MSSqlServer;
        /// <summary>
        /// Its Text, typed or picked, is what GetAuth and GetDefSqlDataSourceDBI store, so a
        /// database name not in the loaded list is still accepted.
        /// </summary>
        private ComboBox cmbSSDatabase;
        internal TextBox txtPassword;
        internal Label label10;
        internal TextBox txtUsername;
        internal Label label12;
        internal RadioButton rbSqlServerAuth;
        internal RadioButton rbWindowsAuth;
        internal TextBox txtSServer;
        internal Label label13;
        private TabPage MSExcel;
        internal Label label14;
        internal TextBox txtExcelFile;
        internal Button btnSelectExcel;
        internal TextBox txtDefQuery;
        internal Label label15;
        /// <summary>
        /// The page index plus one is stored as DefMDADBI.IDatabaseType: page 0 is Access and page
        /// 1 is Sql Server.
        /// </summary>
        internal TabControl tabMDA;
        internal TabPage tabPage1;
        internal Label label16;
        internal TextBox txtDefMDAAccessCreate;
        internal Button btnSelectDefMDAAccess;
        internal TabPage tabPage2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Preferences(frmMain fMainI)
        {
            // Must run first so that every control read or set below exists.
            InitializeComponent();
            fMain = fMainI;
            // fMain.Pref must already be loaded, because its fields are read right away.
            Pref = fMain.Pref;
            // These must be assigned before LoadDefSqlDataSourceDBI sets the radio buttons,
            // because that raises rbSqlServerAuth_CheckedChanged, which writes to DefSDSDBI.
            DefSDSDBI = Pref.DefSDSDBI;
            DefMDADBI = Pref.DefMDADBI;
            // The folder boxes start from the saved folders; SetDefaultFolderNames, when called,
            // replaces them with the standard layout.
            txtDefSF.Text = Pref.DefSFDir;
            txtDefDb.Text = Pref.DefMDA_DB_Dir;
            txtDefExcel.Text = Pref.DefExDir;
            txtDefTmp.Text = Pref.DefTmpDir;
            txtMDASqlServerServer.Text = Pref.DefMDASqlServerServer;
            txtMDASqlServerDatabase.Text = Pref.DefMDASqlServerDatabase;
            txtDefMDAAccessCreate.Text = Pref.DefMDAAccessDatabase;
            txtDefEtd.Text = Pref.DefEtdDir;
            txtDefDataSource.Text = Pref.DefDataSourceDir;
            txtDefPictures.Text = Pref.DefPicturesDir;
            // The position of each item is the palette number stored in Pref.IPalette. Inserting
            // or reordering items changes what saved values mean, and a stored value above 8
            // throws when it is assigned to SelectedIndex.
            cmbPalette.Items.Clear();
            cmbPalette.Items.Add("Basic");
            cmbPalette.Items.Add("RGB Values");
            cmbPalette.Items.Add("RGBY Values");
            cmbPalette.Items.Add("SeaScape");
            cmbPalette.Items.Add("Autumn");
            cmbPalette.Items.Add("Spring");
            cmbPalette.Items.Add("Lights");
            cmbPalette.Items.Add("Darks");
            cmbPalette.Items.Add("Off Whites");
            // A stored -1, which OK writes when nothing was selected, is accepted and leaves the
            // box empty.
            cmbPalette.SelectedIndex = Pref.IPalette;
            chkChangeOnNoFit.Checked = Pref.bSetNoFit;
            // LoadDefSqlDataSourceDBI also sets tabDatabase.SelectedIndex, which raises
            // tabDatabase_SelectedIndexChanged when the index actually changes.
            LoadDefSqlDataSourceDBI();
            LoadDefMDADBI();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns toolTip1, so disposing it also releases the tooltip.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            this.btnDefExcel = new System.Windows.Forms.Button();
            this.txtDefExcel = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnDefDBFolder = new System.Windows.Forms.Button();
            this.txtDefDb = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.btnDefSavefileDir = new System.Windows.Forms.Button();
            this.txtDefSF = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnDefTmp = new System.Windows.Forms.Button();
            this.txtDefTmp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.txtMDASqlServerServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMDASqlServerDatabase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDefPictures = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDefPictures = new System.Windows.Forms.Button();
            this.txtDefDataSource = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnDefDataSource = new System.Windows.Forms.Button();
            this.txtDefEtd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDefEtdSavefileDir = new System.Windows.Forms.Button();
            this.gbDatabase = new System.Windows.Forms.GroupBox();
            this.tabMDA = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDefMDAAccessCreate = new System.Windows.Forms.TextBox();
            this.btnSelectDefMDAAccess = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkChangeOnNoFit = new System.Windows.Forms.CheckBox();
            this.cmbPalette = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLoadDatabases = new System.Windows.Forms.Button();
            this.chkUseDefSqlDataSource = new System.Windows.Forms.CheckBox();
            this.lblMDAFile = new System.Windows.Forms.Label();
            this.txtMdbFile = new System.Windows.Forms.TextBox();
            this.cmbSSDatabase = new System.Windows.Forms.ComboBox();
            this.txtSServer = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtExcelFile = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDefQuery = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabDatabase = new System.Windows.Forms.TabControl();
            this.MSAccess = new System.Windows.Forms.TabPage();
            this.btnSelectDefSqlDataSourceAccess = new System.Windows.Forms.Button();
            this.MSSqlServer = new System.Windows.Forms.TabPage();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rbSqlServerAuth = new System.Windows.Forms.RadioButton();
            this.rbWindowsAuth = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.MSExcel = new System.Windows.Forms.TabPage();
            this.btnSelectExcel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbDatabase.SuspendLayout();
            this.tabMDA.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.MSAccess.SuspendLayout();
            this.MSSqlServer.SuspendLayout();
            this.MSExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDefExcel
            // 
            this.btnDefExcel.Location = new System.Drawing.Point(579, 122);
            this.btnDefExcel.Name = "btnDefExcel";
            this.btnDefExcel.Size = new System.Drawing.Size(62, 19);
            this.btnDefExcel.TabIndex = 9;
            this.btnDefExcel.Text = "Browse";
            this.btnDefExcel.Click += new System.EventHandler(this.btnDefExcel_Click);
            // 
            // txtDefExcel
            // 
            this.txtDefExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefExcel.Location = new System.Drawing.Point(243, 121);
            this.txtDefExcel.Name = "txtDefExcel";
            this.txtDefExcel.Size = new System.Drawing.Size(327, 20);
            this.txtDefExcel.TabIndex = 8;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Label3.Location = new System.Drawing.Point(10, 121);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(227, 20);
            this.Label3.TabIndex = 23;
            this.Label3.Text = "Exported Excel Files (.xls(x)):";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefDBFolder
            // 
            this.btnDefDBFolder.Location = new System.Drawing.Point(579, 45);
            this.btnDefDBFolder.Name = "btnDefDBFolder";
            this.btnDefDBFolder.Size = new System.Drawing.Size(62, 19);
            this.btnDefDBFolder.TabIndex = 3;
            this.btnDefDBFolder.Text = "Browse";
            this.btnDefDBFolder.Click += new System.EventHandler(this.btnDefDBFolder_Click);
            // 
            // txtDefDb
            // 
            this.txtDefDb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefDb.Location = new System.Drawing.Point(243, 44);
            this.txtDefDb.Name = "txtDefDb";
            this.txtDefDb.Size = new System.Drawing.Size(327, 20);
            this.txtDefDb.TabIndex = 2;
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Label2.Location = new System.Drawing.Point(10, 44);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(227, 20);
            this.Label2.TabIndex = 20;
            this.Label2.Text = "MDA Access Database Files (.mdb):";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefSavefileDir
            // 
            this.btnDefSavefileDir.Location = new System.Drawing.Point(579, 71);
            this.btnDefSavefileDir.Name = "btnDefSavefileDir";
            this.btnDefSavefileDir.Size = new System.Drawing.Size(62, 19);
            this.btnDefSavefileDir.TabIndex = 5;
            this.btnDefSavefileDir.Text = "Browse";
            this.btnDefSavefileDir.Click += new System.EventHandler(this.btnDefSavefileDir_Click);
            // 
            // txtDefSF
            // 
            this.txtDefSF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefSF.Location = new System.Drawing.Point(243, 70);
            this.txtDefSF.Name = "txtDefSF";
            this.txtDefSF.Size = new System.Drawing.Size(327, 20);
            this.txtDefSF.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 705);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 26);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(189, 705);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(62, 26);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Label1.Location = new System.Drawing.Point(9, 70);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(227, 20);
            this.Label1.TabIndex = 15;
            this.Label1.Text = "Plot Form Definition Files (.pff):";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefTmp
            // 
            this.btnDefTmp.Location = new System.Drawing.Point(579, 19);
            this.btnDefTmp.Name = "btnDefTmp";
            this.btnDefTmp.Size = new System.Drawing.Size(62, 19);
            this.btnDefTmp.TabIndex = 1;
            this.btnDefTmp.Text = "Browse";
            this.btnDefTmp.Click += new System.EventHandler(this.btnDefTmp_Click);
            // 
            // txtDefTmp
            // 
            this.txtDefTmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefTmp.Location = new System.Drawing.Point(243, 18);
            this.txtDefTmp.Name = "txtDefTmp";
            this.txtDefTmp.Size = new System.Drawing.Size(327, 20);
            this.txtDefTmp.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(10, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 20);
            this.label4.TabIndex = 26;
            this.label4.Text = "Temporary Files:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(422, 705);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(63, 26);
            this.btnHelp.TabIndex = 29;
            this.btnHelp.Text = "&Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtMDASqlServerServer
            // 
            this.txtMDASqlServerServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtMDASqlServerServer.Location = new System.Drawing.Point(82, 10);
            this.txtMDASqlServerServer.Name = "txtMDASqlServerServer";
            this.txtMDASqlServerServer.Size = new System.Drawing.Size(327, 20);
            this.txtMDASqlServerServer.TabIndex = 31;
            this.toolTip1.SetToolTip(this.txtMDASqlServerServer, "Default Sql Server for Create and Open");
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(9, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 20);
            this.label5.TabIndex = 30;
            this.label5.Text = "Server:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMDASqlServerDatabase
            // 
            this.txtMDASqlServerDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtMDASqlServerDatabase.Location = new System.Drawing.Point(82, 33);
            this.txtMDASqlServerDatabase.Name = "txtMDASqlServerDatabase";
            this.txtMDASqlServerDatabase.Size = new System.Drawing.Size(327, 20);
            this.txtMDASqlServerDatabase.TabIndex = 33;
            this.toolTip1.SetToolTip(this.txtMDASqlServerDatabase, "Default Sql Server Database for Create and Open");
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(9, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 20);
            this.label6.TabIndex = 32;
            this.label6.Text = "Database:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDefPictures);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnDefPictures);
            this.groupBox1.Controls.Add(this.txtDefDataSource);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnDefDBFolder);
            this.groupBox1.Controls.Add(this.btnDefDataSource);
            this.groupBox1.Controls.Add(this.txtDefEtd);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.txtDefExcel);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnDefExcel);
            this.groupBox1.Controls.Add(this.btnDefEtdSavefileDir);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDefDb);
            this.groupBox1.Controls.Add(this.txtDefSF);
            this.groupBox1.Controls.Add(this.Label1);
            this.groupBox1.Controls.Add(this.btnDefTmp);
            this.groupBox1.Controls.Add(this.btnDefSavefileDir);
            this.groupBox1.Controls.Add(this.txtDefTmp);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(647, 212);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default Folders for...";
            // 
            // txtDefPictures
            // 
            this.txtDefPictures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefPictures.Location = new System.Drawing.Point(243, 173);
            this.txtDefPictures.Name = "txtDefPictures";
            this.txtDefPictures.Size = new System.Drawing.Size(327, 20);
            this.txtDefPictures.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.Location = new System.Drawing.Point(10, 173);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(227, 20);
            this.label9.TabIndex = 29;
            this.label9.Text = "Picture Files (.jpg, .gif, .bmp, .png):";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefPictures
            // 
            this.btnDefPictures.Location = new System.Drawing.Point(579, 174);
            this.btnDefPictures.Name = "btnDefPictures";
            this.btnDefPictures.Size = new System.Drawing.Size(62, 19);
            this.btnDefPictures.TabIndex = 13;
            this.btnDefPictures.Text = "Browse";
            this.btnDefPictures.Click += new System.EventHandler(this.btnDefPictures_Click);
            // 
            // txtDefDataSource
            // 
            this.txtDefDataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefDataSource.Location = new System.Drawing.Point(243, 147);
            this.txtDefDataSource.Name = "txtDefDataSource";
            this.txtDefDataSource.Size = new System.Drawing.Size(327, 20);
            this.txtDefDataSource.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new System.Drawing.Point(10, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(227, 20);
            this.label8.TabIndex = 26;
            this.label8.Text = "External Data Source Files (.mdb, .xls):";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefDataSource
            // 
            this.btnDefDataSource.Location = new System.Drawing.Point(579, 148);
            this.btnDefDataSource.Name = "btnDefDataSource";
            this.btnDefDataSource.Size = new System.Drawing.Size(62, 19);
            this.btnDefDataSource.TabIndex = 11;
            this.btnDefDataSource.Text = "Browse";
            this.btnDefDataSource.Click += new System.EventHandler(this.btnDefDataSource_Click);
            // 
            // txtDefEtd
            // 
            this.txtDefEtd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefEtd.Location = new System.Drawing.Point(243, 95);
            this.txtDefEtd.Name = "txtDefEtd";
            this.txtDefEtd.Size = new System.Drawing.Size(327, 20);
            this.txtDefEtd.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.Location = new System.Drawing.Point(9, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(227, 20);
            this.label7.TabIndex = 20;
            this.label7.Text = "Element Table Definition Files (.etd):";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDefEtdSavefileDir
            // 
            this.btnDefEtdSavefileDir.Location = new System.Drawing.Point(579, 96);
            this.btnDefEtdSavefileDir.Name = "btnDefEtdSavefileDir";
            this.btnDefEtdSavefileDir.Size = new System.Drawing.Size(62, 19);
            this.btnDefEtdSavefileDir.TabIndex = 7;
            this.btnDefEtdSavefileDir.Text = "Browse";
            this.btnDefEtdSavefileDir.Click += new System.EventHandler(this.btnDefEtdSavefileDir_Click);
            // 
            // gbDatabase
            // 
            this.gbDatabase.Controls.Add(this.tabMDA);
            this.gbDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDatabase.Location = new System.Drawing.Point(14, 231);
            this.gbDatabase.Name = "gbDatabase";
            this.gbDatabase.Size = new System.Drawing.Size(647, 130);
            this.gbDatabase.TabIndex = 1;
            this.gbDatabase.TabStop = false;
            this.gbDatabase.Text = "Default MDA Values - for Open and Create";
            // 
            // tabMDA
            // 
            this.tabMDA.Controls.Add(this.tabPage1);
            this.tabMDA.Controls.Add(this.tabPage2);
            this.tabMDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabMDA.Location = new System.Drawing.Point(29, 23);
            this.tabMDA.Name = "tabMDA";
            this.tabMDA.SelectedIndex = 0;
            this.tabMDA.Size = new System.Drawing.Size(596, 90);
            this.tabMDA.TabIndex = 34;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtDefMDAAccessCreate);
            this.tabPage1.Controls.Add(this.btnSelectDefMDAAccess);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 64);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "MS Access";
            this.toolTip1.SetToolTip(this.tabPage1, "Default MDA Access Database to Create");
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label16.Location = new System.Drawing.Point(16, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(409, 16);
            this.label16.TabIndex = 8;
            this.label16.Text = "MDA Database";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDefMDAAccessCreate
            // 
            this.txtDefMDAAccessCreate.Location = new System.Drawing.Point(16, 26);
            this.txtDefMDAAccessCreate.Name = "txtDefMDAAccessCreate";
            this.txtDefMDAAccessCreate.Size = new System.Drawing.Size(495, 20);
            this.txtDefMDAAccessCreate.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtDefMDAAccessCreate, "Default MDA Access Database to Create");
            // 
            // btnSelectDefMDAAccess
            // 
            this.btnSelectDefMDAAccess.Location = new System.Drawing.Point(525, 23);
            this.btnSelectDefMDAAccess.Name = "btnSelectDefMDAAccess";
            this.btnSelectDefMDAAccess.Size = new System.Drawing.Size(57, 24);
            this.btnSelectDefMDAAccess.TabIndex = 6;
            this.btnSelectDefMDAAccess.Text = "&Browse";
            this.btnSelectDefMDAAccess.Click += new System.EventHandler(this.btnSelectDefMDAAccess_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtMDASqlServerDatabase);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.txtMDASqlServerServer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(588, 64);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "MS Sql Server";
            this.toolTip1.SetToolTip(this.tabPage2, "Default Sql Server Database for Create and Open");
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkChangeOnNoFit);
            this.groupBox2.Controls.Add(this.cmbPalette);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(14, 596);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(647, 92);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Options...";
            // 
            // chkChangeOnNoFit
            // 
            this.chkChangeOnNoFit.AutoSize = true;
            this.chkChangeOnNoFit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkChangeOnNoFit.Location = new System.Drawing.Point(116, 57);
            this.chkChangeOnNoFit.Name = "chkChangeOnNoFit";
            this.chkChangeOnNoFit.Size = new System.Drawing.Size(217, 17);
            this.chkChangeOnNoFit.TabIndex = 35;
            this.chkChangeOnNoFit.Text = "Set No Margin and Font Size:8 on No Fit";
            this.toolTip1.SetToolTip(this.chkChangeOnNoFit, "Automatically Change Margin and Font Size when a Plot doesn\'t Fit in the current " +
        "Plot Space");
            this.chkChangeOnNoFit.UseVisualStyleBackColor = true;
            // 
            // cmbPalette
            // 
            this.cmbPalette.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbPalette.FormattingEnabled = true;
            this.cmbPalette.Location = new System.Drawing.Point(116, 30);
            this.cmbPalette.Name = "cmbPalette";
            this.cmbPalette.Size = new System.Drawing.Size(326, 21);
            this.cmbPalette.TabIndex = 34;
            this.toolTip1.SetToolTip(this.cmbPalette, "Default Palette for Newly Defined Plots");
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.Location = new System.Drawing.Point(10, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.TabIndex = 30;
            this.label11.Text = "Default Palette:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLoadDatabases
            // 
            this.btnLoadDatabases.Location = new System.Drawing.Point(2, 26);
            this.btnLoadDatabases.Name = "btnLoadDatabases";
            this.btnLoadDatabases.Size = new System.Drawing.Size(75, 23);
            this.btnLoadDatabases.TabIndex = 20;
            this.btnLoadDatabases.Text = "Load DBs";
            this.toolTip1.SetToolTip(this.btnLoadDatabases, "Load the Databases into the Combo Box");
            this.btnLoadDatabases.UseVisualStyleBackColor = true;
            this.btnLoadDatabases.Click += new System.EventHandler(this.btnLoadDatabases_Click);
            // 
            // chkUseDefSqlDataSource
            // 
            this.chkUseDefSqlDataSource.AutoSize = true;
            this.chkUseDefSqlDataSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkUseDefSqlDataSource.Location = new System.Drawing.Point(13, 19);
            this.chkUseDefSqlDataSource.Name = "chkUseDefSqlDataSource";
            this.chkUseDefSqlDataSource.Size = new System.Drawing.Size(190, 17);
            this.chkUseDefSqlDataSource.TabIndex = 11;
            this.chkUseDefSqlDataSource.Text = "Use Default Input Sql Data Source";
            this.toolTip1.SetToolTip(this.chkUseDefSqlDataSource, "if checked, then use this default to Create new MDA databases");
            this.chkUseDefSqlDataSource.UseVisualStyleBackColor = true;
            // 
            // lblMDAFile
            // 
            this.lblMDAFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMDAFile.Location = new System.Drawing.Point(16, 7);
            this.lblMDAFile.Name = "lblMDAFile";
            this.lblMDAFile.Size = new System.Drawing.Size(409, 16);
            this.lblMDAFile.TabIndex = 8;
            this.lblMDAFile.Text = "Data Source File";
            this.lblMDAFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblMDAFile, "Default Access - Sql Data Source");
            // 
            // txtMdbFile
            // 
            this.txtMdbFile.Location = new System.Drawing.Point(16, 26);
            this.txtMdbFile.Name = "txtMdbFile";
            this.txtMdbFile.Size = new System.Drawing.Size(495, 20);
            this.txtMdbFile.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtMdbFile, "Default Access - Sql Data Source");
            // 
            // cmbSSDatabase
            // 
            this.cmbSSDatabase.FormattingEnabled = true;
            this.cmbSSDatabase.Location = new System.Drawing.Point(83, 28);
            this.cmbSSDatabase.Name = "cmbSSDatabase";
            this.cmbSSDatabase.Size = new System.Drawing.Size(180, 21);
            this.cmbSSDatabase.TabIndex = 21;
            this.toolTip1.SetToolTip(this.cmbSSDatabase, "Default Sql Server - Sql Data Source");
            // 
            // txtSServer
            // 
            this.txtSServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSServer.Location = new System.Drawing.Point(83, 6);
            this.txtSServer.Name = "txtSServer";
            this.txtSServer.Size = new System.Drawing.Size(180, 20);
            this.txtSServer.TabIndex = 9;
            this.toolTip1.SetToolTip(this.txtSServer, "Default Sql Server - Sql Data Source");
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label14.Location = new System.Drawing.Point(16, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(409, 16);
            this.label14.TabIndex = 11;
            this.label14.Text = "Data Source File";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label14, "Default Excel - Sql Data Source");
            // 
            // txtExcelFile
            // 
            this.txtExcelFile.Location = new System.Drawing.Point(16, 26);
            this.txtExcelFile.Name = "txtExcelFile";
            this.txtExcelFile.Size = new System.Drawing.Size(495, 20);
            this.txtExcelFile.TabIndex = 10;
            this.toolTip1.SetToolTip(this.txtExcelFile, "Default Excel - Sql Data Source");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtDefQuery);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.chkUseDefSqlDataSource);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(14, 368);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(647, 221);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Default INPUT Sql Data Source - for Report from Non-MDA Sql Data Source or Creat" +
    "e MDA from Sql Data Source";
            // 
            // txtDefQuery
            // 
            this.txtDefQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDefQuery.Location = new System.Drawing.Point(115, 157);
            this.txtDefQuery.Multiline = true;
            this.txtDefQuery.Name = "txtDefQuery";
            this.txtDefQuery.Size = new System.Drawing.Size(505, 50);
            this.txtDefQuery.TabIndex = 35;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label15.Location = new System.Drawing.Point(10, 156);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 20);
            this.label15.TabIndex = 34;
            this.label15.Text = "Default Sql Query:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tabDatabase);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(12, 39);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(628, 108);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Default Input Sql Data Source";
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.MSAccess);
            this.tabDatabase.Controls.Add(this.MSSqlServer);
            this.tabDatabase.Controls.Add(this.MSExcel);
            this.tabDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabDatabase.Location = new System.Drawing.Point(16, 19);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.SelectedIndex = 0;
            this.tabDatabase.Size = new System.Drawing.Size(596, 80);
            this.tabDatabase.TabIndex = 6;
            this.tabDatabase.SelectedIndexChanged += new System.EventHandler(this.tabDatabase_SelectedIndexChanged);
            // 
            // MSAccess
            // 
            this.MSAccess.Controls.Add(this.lblMDAFile);
            this.MSAccess.Controls.Add(this.txtMdbFile);
            this.MSAccess.Controls.Add(this.btnSelectDefSqlDataSourceAccess);
            this.MSAccess.Location = new System.Drawing.Point(4, 22);
            this.MSAccess.Name = "MSAccess";
            this.MSAccess.Padding = new System.Windows.Forms.Padding(3);
            this.MSAccess.Size = new System.Drawing.Size(588, 54);
            this.MSAccess.TabIndex = 0;
            this.MSAccess.Text = "MS Access";
            this.MSAccess.ToolTipText = "Default Access - Sql Data Source";
            this.MSAccess.UseVisualStyleBackColor = true;
            // 
            // btnSelectDefSqlDataSourceAccess
            // 
            this.btnSelectDefSqlDataSourceAccess.Location = new System.Drawing.Point(525, 23);
            this.btnSelectDefSqlDataSourceAccess.Name = "btnSelectDefSqlDataSourceAccess";
            this.btnSelectDefSqlDataSourceAccess.Size = new System.Drawing.Size(57, 24);
            this.btnSelectDefSqlDataSourceAccess.TabIndex = 6;
            this.btnSelectDefSqlDataSourceAccess.Text = "&Browse";
            this.btnSelectDefSqlDataSourceAccess.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // MSSqlServer
            // 
            this.MSSqlServer.Controls.Add(this.cmbSSDatabase);
            this.MSSqlServer.Controls.Add(this.btnLoadDatabases);
            this.MSSqlServer.Controls.Add(this.txtPassword);
            this.MSSqlServer.Controls.Add(this.label10);
            this.MSSqlServer.Controls.Add(this.txtUsername);
            this.MSSqlServer.Controls.Add(this.label12);
            this.MSSqlServer.Controls.Add(this.rbSqlServerAuth);
            this.MSSqlServer.Controls.Add(this.rbWindowsAuth);
            this.MSSqlServer.Controls.Add(this.txtSServer);
            this.MSSqlServer.Controls.Add(this.label13);
            this.MSSqlServer.Location = new System.Drawing.Point(4, 22);
            this.MSSqlServer.Name = "MSSqlServer";
            this.MSSqlServer.Padding = new System.Windows.Forms.Padding(3);
            this.MSSqlServer.Size = new System.Drawing.Size(588, 54);
            this.MSSqlServer.TabIndex = 1;
            this.MSSqlServer.Text = "MS Sql Server";
            this.MSSqlServer.ToolTipText = "Default Sql Server - Sql Data Source";
            this.MSSqlServer.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPassword.Location = new System.Drawing.Point(493, 27);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(87, 20);
            this.txtPassword.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Enabled = false;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.Location = new System.Drawing.Point(419, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 14);
            this.label10.TabIndex = 16;
            this.label10.Text = "Password:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtUsername.Location = new System.Drawing.Point(493, 6);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(87, 20);
            this.txtUsername.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.Enabled = false;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.Location = new System.Drawing.Point(416, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 14);
            this.label12.TabIndex = 14;
            this.label12.Text = "Username:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbSqlServerAuth
            // 
            this.rbSqlServerAuth.AutoSize = true;
            this.rbSqlServerAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbSqlServerAuth.Location = new System.Drawing.Point(269, 29);
            this.rbSqlServerAuth.Name = "rbSqlServerAuth";
            this.rbSqlServerAuth.Size = new System.Drawing.Size(145, 17);
            this.rbSqlServerAuth.TabIndex = 13;
            this.rbSqlServerAuth.Text = "Sql Server Authentication";
            this.rbSqlServerAuth.UseVisualStyleBackColor = true;
            this.rbSqlServerAuth.CheckedChanged += new System.EventHandler(this.rbSqlServerAuth_CheckedChanged);
            // 
            // rbWindowsAuth
            // 
            this.rbWindowsAuth.AutoSize = true;
            this.rbWindowsAuth.Checked = true;
            this.rbWindowsAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbWindowsAuth.Location = new System.Drawing.Point(269, 7);
            this.rbWindowsAuth.Name = "rbWindowsAuth";
            this.rbWindowsAuth.Size = new System.Drawing.Size(140, 17);
            this.rbWindowsAuth.TabIndex = 12;
            this.rbWindowsAuth.TabStop = true;
            this.rbWindowsAuth.Text = "Windows Authentication";
            this.rbWindowsAuth.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(7, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Server:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MSExcel
            // 
            this.MSExcel.Controls.Add(this.label14);
            this.MSExcel.Controls.Add(this.txtExcelFile);
            this.MSExcel.Controls.Add(this.btnSelectExcel);
            this.MSExcel.Location = new System.Drawing.Point(4, 22);
            this.MSExcel.Name = "MSExcel";
            this.MSExcel.Size = new System.Drawing.Size(588, 54);
            this.MSExcel.TabIndex = 2;
            this.MSExcel.Text = "MS Excel";
            this.MSExcel.ToolTipText = "Default Excel - Sql Data Source";
            this.MSExcel.UseVisualStyleBackColor = true;
            // 
            // btnSelectExcel
            // 
            this.btnSelectExcel.Location = new System.Drawing.Point(525, 23);
            this.btnSelectExcel.Name = "btnSelectExcel";
            this.btnSelectExcel.Size = new System.Drawing.Size(57, 24);
            this.btnSelectExcel.TabIndex = 9;
            this.btnSelectExcel.Text = "&Browse";
            this.btnSelectExcel.Click += new System.EventHandler(this.btnSelectExcel_Click);
            // 
            // Preferences
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(674, 746);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbDatabase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MDAccess Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDatabase.ResumeLayout(false);
            this.tabMDA.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tabDatabase.ResumeLayout(false);
            this.MSAccess.ResumeLayout(false);
            this.MSAccess.PerformLayout();
            this.MSSqlServer.ResumeLayout(false);
            this.MSSqlServer.PerformLayout();
            this.MSExcel.ResumeLayout(false);
            this.MSExcel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Nothing is written to disk until both the folder stage and the data-source check have
        /// passed; an early return keeps the dialog open for correction.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // On first use, every folder is created without asking and an empty box aborts. Once a
            // preferences file exists, each folder is checked with a prompt, and an empty box is
            // allowed.
            if (!fMain.Pref.bPreferencesFileExists)
            {
                // CreateFolders stores each found or created path into Pref as it goes, so a
                // failure partway leaves the earlier folders already changed.
                if (!CreateFolders()) return;
                MessageBox.Show("Folders have been created or already exist.", "Folders Created");
            } 
            else
            {
                // Folder checks stop at the first failure and the dialog stays open. Each check
                // writes through ref into Pref before returning, so the folders that passed are
                // already changed in Pref even though nothing has been written yet.
                if (!ChkDirectoryExists("Default Plot Form Definition Savefile Folder", ref Pref.DefSFDir, txtDefSF.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Default Element Table Definition Savefile Folder", ref Pref.DefEtdDir, txtDefEtd.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Default MDA Database Folder", ref Pref.DefMDA_DB_Dir, txtDefDb.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Default Excel Folder", ref Pref.DefExDir, txtDefExcel.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Temporary File Folder", ref Pref.DefTmpDir, txtDefTmp.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Default External Data Source Folder", ref Pref.DefDataSourceDir, txtDefDataSource.Text))
                {
                    return;
                }
                if (!ChkDirectoryExists("Default Pictures Folder", ref Pref.DefPicturesDir, txtDefPictures.Text))
                {
                    return;
                }
            }

            // These values go into Pref before the data-source check below, so they stay changed
            // in memory even if that check stops OK.
            Pref.DefMDASqlServerServer = txtMDASqlServerServer.Text;
            Pref.DefMDASqlServerDatabase = txtMDASqlServerDatabase.Text;
            Pref.DefMDAAccessDatabase = txtDefMDAAccessCreate.Text;
            // This is -1 when no palette is selected.
            Pref.IPalette = cmbPalette.SelectedIndex;
            Pref.bSetNoFit = chkChangeOnNoFit.Checked;
            Pref.bUseDefSqlDataSource = chkUseDefSqlDataSource.Checked;
            // GetDefSqlDataSourceDBI always runs because it is the left operand. When the default
            // source is not in use, a failed check still shows its message, but OK goes on and
            // saves whatever was copied into DefSDSDBI.
            if (!GetDefSqlDataSourceDBI() && Pref.bUseDefSqlDataSource) return;
            // Its result is not tested because it always returns true.
            GetDefMDADBI();
            // Write comes before Read, so the copy destinations below use the values just saved
            // and reloaded.
            Pref.Write();
            Pref.Read();
            // Example files are copied in this order: database, plot savefiles, then pictures. The
            // first failed copy skips all the rest. The dialog closes whether or not the copies
            // succeed.
            bool bExampleFileCopyOK = CopyExampleFile(fMain.ExampleDB, Pref.DefMDA_DB_Dir);
            // Both example lists must be non-null arrays; an empty array just skips its loop.
            for (int i = 0; i < fMain.ExampleSavefiles.Length; i++)
            {
                if (!bExampleFileCopyOK) break;
                bExampleFileCopyOK = CopyExampleFile(fMain.ExampleSavefiles[i], Pref.DefSFDir);
            }
            for (int i = 0; i < fMain.ExamplePictures.Length; i++)
            {
                if (!bExampleFileCopyOK) break;
                bExampleFileCopyOK = CopyExampleFile(fMain.ExamplePictures[i], Pref.DefPicturesDir);
            }
            Close();
        }

        /// <summary>
        /// Copies the Example Files installed with the install into the default folder
        /// </summary>
        /// <param name="fname">Only File Name (not path) to copy</param>
        /// <returns>true on success, false on failure</returns>
        public bool CopyExampleFile(string fname, string PathDest)
        {
            // Example files are always read from the program's startup folder, and a trailing
            // backslash is added so that fname can be appended directly.
            string PathHere = Application.StartupPath;
            if (!PathHere.EndsWith("\\")) PathHere += "\\";
            // For example, fname "a.pff" and PathDest "C:\MDAccess\PlotSaveFiles" give
            // "C:\MDAccess\PlotSaveFiles\a.pff".
            if (!PathDest.EndsWith("\\")) PathDest += "\\";
            try
            {
                // A file missing from the install folder is skipped and still counts as success.
                // An existing destination file is never overwritten, so user edits to the examples
                // survive a later OK.
                if (File.Exists(PathHere + fname) && !File.Exists(PathDest + fname))
                {
                    // If the file already exists in the destination directory, do NOT overwrite it.
                    File.Copy(PathHere + fname, PathDest + fname);
                }
                return true;
            }
            catch (System.Exception Ex)
            {
                // The catch covers copy errors such as a missing destination folder or denied
                // access, and reports both full paths.
                MessageBox.Show("Problem copying Example file, '" + fname + "', from install directory to default directory.\n\nFrom: " +
                    PathHere + fname + "\nTo: " + PathDest + fname, " Example file copy problem\n\n" + Ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // false makes btnOK_Click skip the remaining copies, but the form still closes.
                return false;
            }
        }

        /// <summary>
        /// Initializes the default System Drive\MDAccess folder names in the text boxes.
        /// </summary>
        public void SetDefaultFolderNames()
        {
            // The folders go on the drive the program runs from. For example, a startup path of
            // "C:\Program Files\X" has root "C:\", which gives "C:\MDAccess\PlotSaveFiles". On Linux
            // they go in the home folder, beside the preferences file (PrefClass).
            string drive = PrefClass.DriveRoot();
            // Only the text boxes change here; nothing reaches Pref until OK runs CreateFolders or
            // ChkDirectoryExists.
            txtDefSF.Text = drive + "MDAccess\\PlotSaveFiles";
            txtDefEtd.Text = drive + "MDAccess\\EtdSaveFiles";
            txtDefDb.Text = drive + "MDAccess\\MDADatabases";
            txtDefExcel.Text = drive + "MDAccess\\ExportedExcelFiles";
            txtDefTmp.Text = drive + "MDAccess\\Tmp";
            txtDefDataSource.Text = drive + "MDAccess\\ExternalDataSourceFiles";
            txtDefPictures.Text = drive + "MDAccess\\PictureFiles";
        }

        /// <summary>
        /// Attempts to create a series of folders using the names in the text boxes.
        /// </summary>
        /// <returns>false if not successful</returns>
        public bool CreateFolders()
        {
            // Stops at the first folder that cannot be used; the folders before it keep their new
            // values in Pref.
            if (!CreateFolder(ref Pref.DefSFDir, txtDefSF.Text)) return (false);
            if (!CreateFolder(ref Pref.DefEtdDir, txtDefEtd.Text)) return (false);
            if (!CreateFolder(ref Pref.DefMDA_DB_Dir, txtDefDb.Text)) return (false);
            if (!CreateFolder(ref Pref.DefExDir, txtDefExcel.Text)) return (false);
            if (!CreateFolder(ref Pref.DefTmpDir, txtDefTmp.Text)) return (false);
            if (!CreateFolder(ref Pref.DefDataSourceDir, txtDefDataSource.Text)) return (false);
            if (!CreateFolder(ref Pref.DefPicturesDir, txtDefPictures.Text)) return (false);
            // All seven folders exist and Pref holds a path for each.
            return (true);
        }

        /// <summary>
        /// Attempts to create a Folder.
        /// </summary>
        /// <param name="strPrefDir">string that holds the preferences dir that will be updated</param>
        /// <param name="strSetting">string that holds the text field that was entered.  If empty
        /// strings are not saved into the preferences</param>
        /// <returns>True on success, false on failure or empty setting</returns>
        public bool CreateFolder(ref string strPrefDir, string strSetting)
        {
            // An empty or blank setting returns false without a message, so first-use OK stops
            // silently on an empty folder box.
            if (strSetting.Trim().Length == 0) return (false);
            // An existing folder is stored exactly as typed, while a newly created one is stored
            // as its full path.
            if (Directory.Exists(strSetting))
            {
                strPrefDir = strSetting;
                return (true);
            }
            try
            {
                // CreateDirectory also creates any missing parent folders. A relative entry is
                // stored as the full path it resolves to.
                DirectoryInfo di = Directory.CreateDirectory(strSetting);
                strPrefDir = di.FullName;
                return (true);
            }
            catch (System.Exception e)
            {
                // On failure strPrefDir keeps its old value and btnOK_Click stops without a
                // further message.
                MessageBox.Show("Folder: " + strSetting + " could not be created.\n\n" + e.Message);
                return false;
            }
        }

        private void btnDefSavefileDir_Click(object sender, System.EventArgs e)
        {
            tmp = Pref.DefSFDir;
            // The picker starts from the saved Pref folder, not the text box. The text box changes
            // only when tmp comes back non-empty.
            GSubs.GetFolderName(ref tmp, true, "Default Plot Definition Savefile Folder.");
            if (tmp.Length > 0) txtDefSF.Text = tmp;
        }

        private void btnDefDBFolder_Click(object sender, System.EventArgs e)
        {
            // Pref.DefMDA_DB_Dir is also changed by ref in btnSelectDefMDAAccess_Click, so a file
            // chosen there moves where this picker starts.
            tmp = Pref.DefMDA_DB_Dir;
            GSubs.GetFolderName(ref tmp, true, "Default MDA Database Folder.");
            if (tmp.Length > 0) txtDefDb.Text = tmp;
        }

        private void btnDefExcel_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the other folder pickers: start from Pref, and update the box only
            // on a non-empty result.
            tmp = Pref.DefExDir;
            GSubs.GetFolderName(ref tmp, true, "Default Excel File Folder.");
            if (tmp.Length > 0) txtDefExcel.Text = tmp;
        }

        /// <summary>
        /// btnCancel is also the form's CancelButton, so Esc runs this too; values already written
        /// into Pref or DefSDSDBI by ref calls are not undone.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnDefTmp_Click(object sender, System.EventArgs e)
        {
            // Starts from the saved temporary folder, not from what is typed in txtDefTmp.
            tmp = Pref.DefTmpDir;
            GSubs.GetFolderName(ref tmp, true, "Default Temporary File Folder.");
            if (tmp.Length > 0) txtDefTmp.Text = tmp;
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The help file name is taken from fMain each time, and help opens at the
            // "Preferences" keyword.
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Preferences");
        }

        /// <summary>
        /// An empty or all-blank entry is accepted and stored as typed. An existing folder is
        /// stored as typed. A folder created here is stored as its full path. If the user declines
        /// or creation fails, strPrefDir is left unchanged and false is returned.
        /// </summary>
        private bool ChkDirectoryExists(string Desc, ref string strPrefDir, string strSetting)
        {
            // Unlike CreateFolder, a blank entry passes here, which lets a user clear a folder
            // once a preferences file exists.
            if (strSetting.Trim().Length == 0)
            {
                strPrefDir = strSetting;
                return (true);
            }
            if (Directory.Exists(strSetting))
            {
                strPrefDir = strSetting;
                return (true);
            }
            else
            {
                DirectoryInfo di;
                // Desc names the folder in both the question and the title, so the user can tell
                // which of the seven checks failed.
                DialogResult drResult = MessageBox.Show(Desc + ": '" + strSetting + "' does not exist.\n\nDid you want to create it?", Desc + " does not exist.",
                    MessageBoxButtons.YesNo);
                if (drResult == DialogResult.Yes)
                {
                    try
                    {
                        // As in CreateFolder, any missing parent folders are created too.
                        di = Directory.CreateDirectory(strSetting);
                        MessageBox.Show("Folder: " + di.FullName + " was created.", Desc + " Created.");
                        strPrefDir = di.FullName;
                        return (true);
                    }
                    catch (System.Exception e)
                    {
                        MessageBox.Show("Folder: " + strSetting + " could not be created.\n\n" + e.Message);
                        return (false);
                    }
                }
                else
                {
                    // Answering No returns false, and btnOK_Click then returns and keeps the
                    // dialog open.
                    return (false);
                }
            }
        }

        private void btnDefEtdSavefileDir_Click(object sender, System.EventArgs e)
        {
            // Starts from the saved Element Table Definition folder rather than the text box.
            tmp = Pref.DefEtdDir;
            GSubs.GetFolderName(ref tmp, true, "Default Element Table Definition Savefile Folder.");
            if (tmp.Length > 0) txtDefEtd.Text = tmp;
        }

        private void btnDefDataSource_Click(object sender, System.EventArgs e)
        {
            // Pref.DefDataSourceDir is also passed by ref in btnSelect_Click and
            // btnSelectExcel_Click, so a file picked there changes where this picker starts.
            tmp = Pref.DefDataSourceDir;
            GSubs.GetFolderName(ref tmp, true, "Default Data Source Folder.");
            if (tmp.Length > 0) txtDefDataSource.Text = tmp;
        }

        private void btnDefPictures_Click(object sender, System.EventArgs e)
        {
            // Starts from the saved pictures folder; a non-empty result replaces the box text.
            tmp = Pref.DefPicturesDir;
            GSubs.GetFolderName(ref tmp, true, "Default Picture Folder.");
            if (tmp.Length > 0) txtDefPictures.Text = tmp;
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            // The starting folder is passed by ref, so the call can change Pref.DefDataSourceDir
            // before OK is pressed.
            GSubs.GetFileName(ref Pref.DefDataSourceDir, ref DefSDSDBI.strDbFile, "Enter Access Database Name.",
                "Database (*.mdb)|*.mdb|All Files (*.*)|*.*");
            // When the name comes back empty, the text box keeps its old value. The text box is
            // what OK saves, because GetDefSqlDataSourceDBI copies it back into strDbFile.
            if (DefSDSDBI.strDbFile.Length == 0) return;
            GSubs.AddExt(ref DefSDSDBI.strDbFile, ref ext, ref iMustAdd);
            txtMdbFile.Text = DefSDSDBI.strDbFile;
        }

        private void btnSelectExcel_Click(object sender, System.EventArgs e)
        {
            // These locals hide the form fields ext and iMustAdd, so choosing an Excel file leaves
            // the shared ".mdb" setting alone.
            string ext = ".xls";
            int iMustAdd = 1;
            // Shares Pref.DefDataSourceDir as its starting folder with the Access data-source
            // picker.
            GSubs.GetFileName(ref Pref.DefDataSourceDir, ref DefSDSDBI.strExcelFile, "Enter Excel File Name.",
                "Excel (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx|All Files (*.*)|*.*");
            if (DefSDSDBI.strExcelFile.Length == 0) return;
            GSubs.AddExt(ref DefSDSDBI.strExcelFile, ref ext, ref iMustAdd);
            // As with the Access file, OK later copies this text box back into
            // DefSDSDBI.strExcelFile.
            txtExcelFile.Text = DefSDSDBI.strExcelFile;
        }

        private void btnLoadDatabases_Click(object sender, EventArgs e)
        {
            // true asks LoadDatabases to report a failed server connection.
            LoadDatabases(true);
        }

        /// <summary>
        /// GetAuth first copies the current controls into DefSDSDBI, so the server list is pulled
        /// with the typed server and credentials, not the saved ones.
        /// </summary>
        private void LoadDatabases(bool bNotify)
        {
            // The wait cursor is reset on both the success and the failure path.
            Cursor.Current = Cursors.WaitCursor;
            GetAuth();
            // Built after GetAuth so the connection uses the server, credentials and auth type now
            // on screen.
            clsDatabase DBSQPull = new clsDatabase(DefSDSDBI);
            DataTable Table0 = null;
            // Table0 is only read when the call reports success.
            if (DBSQPull.GetSSDatabasesTable(ref Table0))
            {
                cmbSSDatabase.Items.Clear();
                foreach (DataRow r in Table0.Rows)
                {
                    // Each row of the returned table must have a "name" column.
                    cmbSSDatabase.Items.Add(r["name"].ToString());
                }
                // The database typed before loading stays selected if the server lists it.
                // Otherwise the first one is chosen, but only when nothing is selected. On failure
                // the combo box is left unchanged.
                if (cmbSSDatabase.Items.Contains(DefSDSDBI.strDatabase)) cmbSSDatabase.Text = DefSDSDBI.strDatabase;
                else if (cmbSSDatabase.Items.Count > 0 && (cmbSSDatabase.SelectedIndex == -1)) cmbSSDatabase.SelectedIndex = 0;
                // The combo box is enabled once a list has been loaded.
                cmbSSDatabase.Enabled = true;
                Cursor.Current = Cursors.Default;
                return;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                // When bNotify is false a failure is silent and the combo box keeps its previous
                // items.
                if (bNotify) MessageBox.Show("Unable to access the Server: " + DefSDSDBI.strServer +
                     " with current Name and Authentication.", "Unable to Load Sql Server List of Databases");
                return;
            }
        }

        /// <summary>
        /// Copies the Sql Server controls into DefSDSDBI without any checks and leaves
        /// IDatabaseType alone. Since DefSDSDBI is Pref's object, these values stay in Pref even if
        /// the user then cancels.
        /// </summary>
        public void GetAuth()
        {
            // The database is the combo text, so a name typed before any list is loaded is kept.
            DefSDSDBI.strDatabase = cmbSSDatabase.Text;
            DefSDSDBI.strServer = txtSServer.Text;
            DefSDSDBI.strUsername = txtUsername.Text;
            DefSDSDBI.strPassword = txtPassword.Text;
            if (rbSqlServerAuth.Checked)
            {
                DefSDSDBI.IAuthType = (int)eMDADBAuth.eSqlServer;
            }
            else
            {
                DefSDSDBI.IAuthType = (int)eMDADBAuth.eWindows;
            }
        }

        public void LoadDefSqlDataSourceDBI()
        {
            // Reads from Pref.DefSDSDBI, which is the same object as DefSDSDBI, so values changed
            // by earlier handlers show up here.
            chkUseDefSqlDataSource.Checked = Pref.bUseDefSqlDataSource;
            // IDatabaseType is 1-based and tab indexes are 0-based: 1 is the Access tab, 2 is Sql
            // Server and 3 is Excel. The tab order must stay in step with the eMDADBServer values
            // tested in GetDefSqlDataSourceDBI.
            tabDatabase.SelectedIndex = Pref.DefSDSDBI.IDatabaseType - 1;
            txtMdbFile.Text = Pref.DefSDSDBI.strDbFile;
            txtExcelFile.Text = Pref.DefSDSDBI.strExcelFile;
            txtSServer.Text = Pref.DefSDSDBI.strServer;
            // Setting Text on a combo box with no items shows the saved database name before Load
            // DBs is pressed.
            cmbSSDatabase.Text = Pref.DefSDSDBI.strDatabase;
            txtUsername.Text = Pref.DefSDSDBI.strUsername;
            txtPassword.Text = Pref.DefSDSDBI.strPassword;
            // Any auth type other than eWindows selects Sql Server authentication.
            if (Pref.DefSDSDBI.IAuthType == (int)eMDADBAuth.eWindows) rbWindowsAuth.Checked = true;
            else rbSqlServerAuth.Checked = true;
            txtDefQuery.Text = Pref.DefSDSDBI.strDefQuery;
            // Index 2 is the Excel tab, and the query box is disabled there.
            // tabDatabase_SelectedIndexChanged applies the same rule when the tab changes.
            if (tabDatabase.SelectedIndex == 2) txtDefQuery.Enabled = false;
            else txtDefQuery.Enabled = true;
        }

        /// <summary>
        /// Fills only the fields shown on tabMDA; the other members of DefMDADBI are not touched.
        /// </summary>
        public void LoadDefMDADBI()
        {
            // tabMDA has two pages, so IDatabaseType 1 selects Access and 2 selects Sql Server.
            tabMDA.SelectedIndex = Pref.DefMDADBI.IDatabaseType - 1;
            txtDefMDAAccessCreate.Text = Pref.DefMDADBI.strDbFile;
            txtMDASqlServerServer.Text = Pref.DefMDADBI.strServer;
            txtMDASqlServerDatabase.Text = Pref.DefMDADBI.strDatabase;
        }

        /// <summary>
        /// Get Database Info from Designer and return true if ok
        /// </summary>
        /// <returns>True on success, false if a required value is missing</returns>
        public bool GetDefSqlDataSourceDBI()
        {
            // All the tabs are copied first, so switching tabs does not lose the other source
            // types' values.
            DefSDSDBI.strDbFile = txtMdbFile.Text;
            DefSDSDBI.strExcelFile = txtExcelFile.Text;
            // This is the reverse of the mapping in LoadDefSqlDataSourceDBI: tab index plus one
            // gives the stored database type.
            DefSDSDBI.IDatabaseType = tabDatabase.SelectedIndex + 1;
            if (rbSqlServerAuth.Checked) DefSDSDBI.IAuthType = (int)eMDADBAuth.eSqlServer;
            else DefSDSDBI.IAuthType = (int)eMDADBAuth.eWindows;
            DefSDSDBI.strServer = txtSServer.Text;
            DefSDSDBI.strDatabase = cmbSSDatabase.Text;
            DefSDSDBI.strUsername = txtUsername.Text;
            DefSDSDBI.strPassword = txtPassword.Text;
            // Only the fields of the selected source type are checked. The values from the other
            // tabs were already copied above and are kept without checks.
            if (DefSDSDBI.IDatabaseType == (int)eMDADBServer.eAccess)
            {
                // The form's ext field keeps ".mdb" after this method returns.
                ext = ".mdb";
                // A name ending in a backslash is only a folder, so it counts as no file name.
                if ((txtMdbFile.Text.Length == 0) || txtMdbFile.Text.EndsWith("\\"))
                {
                    // Returning false stops OK only when the default source is in use; see
                    // btnOK_Click.
                    MessageBox.Show("Database Name is not entered.", "No Database Name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                DefSDSDBI.strDbFile = txtMdbFile.Text;
                GSubs.AddExt(ref DefSDSDBI.strDbFile, ref ext, ref iMustAdd);
            }
            else if (DefSDSDBI.IDatabaseType == (int)eMDADBServer.eSqlServer)
            {
                // Only a missing server or database name is rejected. Username and password are
                // checked only under Sql Server authentication, and with Windows authentication
                // whatever sits in those boxes is stored.
                if (txtSServer.Text.Length == 0)
                {
                    MessageBox.Show("Sql Server, Server Name is not entered.", "No Database Server Name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (cmbSSDatabase.Text.Length == 0)
                {
                    MessageBox.Show("Sql Server, Database Name is not entered.", "No Database Name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (rbSqlServerAuth.Checked)
                {
                    if (txtUsername.Text.Length == 0)
                    {
                        MessageBox.Show("Sql Server, Database Username is not entered.", "No Database Username.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (txtPassword.Text.Length == 0)
                    {
                        MessageBox.Show("Sql Server, Database Password is not entered.", "No Database Password.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // These repeat the values copied at the top; only checked input reaches this point
                // on the Sql Server tab.
                DefSDSDBI.strDatabase = cmbSSDatabase.Text;
                DefSDSDBI.strUsername = txtUsername.Text;
                DefSDSDBI.strPassword = txtPassword.Text;
            }
            else if (DefSDSDBI.IDatabaseType == (int)eMDADBServer.eExcel)
            {
                // The form's ext field keeps ".xls" after this method returns.
                ext = ".xls";
                if ((txtExcelFile.Text.Length == 0) || txtExcelFile.Text.EndsWith("\\"))
                {
                    MessageBox.Show("Excel File Name is not entered.", "No File Name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                DefSDSDBI.strExcelFile = txtExcelFile.Text;
                GSubs.AddExt(ref DefSDSDBI.strExcelFile, ref ext, ref iMustAdd);
            }
            // The query is saved for every source type, including Excel, where its box is
            // disabled.
            DefSDSDBI.strDefQuery = txtDefQuery.Text;
            // Success means the selected tab's required fields were present.
            return true;
        }

        /// <summary>
        /// The MDA defaults are copied without checks, so this always returns true.
        /// </summary>
        public bool GetDefMDADBI()
        {
            // No validation is done: blank server, database or file names are stored as they are.
            DefMDADBI.IDatabaseType = tabMDA.SelectedIndex + 1;
            DefMDADBI.strServer = txtMDASqlServerServer.Text;
            DefMDADBI.strDatabase = txtMDASqlServerDatabase.Text;
            DefMDADBI.strDbFile = txtDefMDAAccessCreate.Text;
            return true;
        }

        /// <summary>
        /// Username and password are enabled only for Sql Server authentication. Unchecking does
        /// not reset IAuthType; GetAuth and GetDefSqlDataSourceDBI set it again from the radio
        /// buttons.
        /// </summary>
        private void rbSqlServerAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons in one container uncheck each other, so choosing Windows
            // authentication also raises this handler, through rbSqlServerAuth becoming unchecked.
            if (rbSqlServerAuth.Checked)
            {
                // DefSDSDBI can still be null if this fires before the constructor assigns it.
                if (DefSDSDBI != null) DefSDSDBI.IAuthType = (int)eMDADBAuth.eSqlServer;
                txtUsername.Enabled = true;
                txtPassword.Enabled = true;
            }
            else
            {
                txtPassword.Enabled = false;
                txtUsername.Enabled = false;
            }
        }

        private void tabDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Enabled changes; the query text is kept and still saved by
            // GetDefSqlDataSourceDBI.
            if (tabDatabase.SelectedIndex == 2) txtDefQuery.Enabled = false;
            else txtDefQuery.Enabled = true;
        }

        /// <summary>
        /// CheckedChanged fires only when the state changes. When Windows authentication stays
        /// checked from the designer, no event runs, so this sets the username and password boxes
        /// to match the radio buttons at load.
        /// </summary>
        private void Preferences_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so it sees the auth choice already loaded from Pref.
            if (rbSqlServerAuth.Checked)
            {
                txtPassword.Enabled = true;
                txtUsername.Enabled = true;
            }
            else
            {
                txtPassword.Enabled = false;
                txtUsername.Enabled = false;
            }
        }

        /// <summary>
        /// The starting folder Pref.DefMDA_DB_Dir is passed by ref, so this picker can change the
        /// default database folder before OK.
        /// </summary>
        private void btnSelectDefMDAAccess_Click(object sender, EventArgs e)
        {
            GSubs.GetFileName(ref Pref.DefMDA_DB_Dir, ref DefMDADBI.strDbFile, "Enter Default MDA Access Database Name.",
                "Database (*.mdb)|*.mdb|All Files (*.*)|*.*");
            if (DefMDADBI.strDbFile.Length == 0) return;
            // Uses the form's shared ext field for the extension.
            GSubs.AddExt(ref DefMDADBI.strDbFile, ref ext, ref iMustAdd);
            // This text box, not strDbFile, is what GetDefMDADBI stores on OK.
            txtDefMDAAccessCreate.Text = DefMDADBI.strDbFile;
        }
    }
}
