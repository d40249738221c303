/*
 * A modal dialog where the user chooses how to start a plot form: open a .pff file, open a .def
 * file, or define a new plot from one of four database sources. The caller sets IFormSetup before
 * the form is shown, and Load uses it to preselect the new-plot option. Load also preselects Sql
 * Server when the main form's preference asks for it. On OK the choice is written to the public
 * IOpenType and IDatabaseType fields and the dialog closes with DialogResult.OK. The database
 * group is enabled only while the new-plot option is checked, and CheckDS keeps one source
 * selected across its two group boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MDAccess
{
	public class frmOpen : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set only in bOK_Click, so it stays 0 unless OK was pressed.
        /// </summary>
        public int IOpenType;       // 1=New Plot, 2=Def File, 3=Pff File
        /// <summary>
        /// Starts at 1 to match rbAccess, which the designer checks by default.
        /// </summary>
        public int IDatabaseType = 1;    // 1=MDA DB in Access, 2=MDA DB in Sql Server, 3=Sql Query, 4=Sql Table or View
        /// <summary>
        /// Read only in frmOpen_Load, so it must be set before the form loads: 1 adds a plot
        /// definition with .pff disabled, 2 starts a new plot form, and any other value leaves the
        /// designer's .pff choice checked.
        /// </summary>
        public int IFormSetup;
        /// <summary>
        /// Supplies the preferences, help file and current plot used by Load, Help and OK.
        /// </summary>
        private frmMain fMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox gbNewFormFrom;
        private System.Windows.Forms.GroupBox gbDatabase;
        private System.Windows.Forms.RadioButton rbSqlServer;
        private System.Windows.Forms.RadioButton rbAccess;
        private System.Windows.Forms.RadioButton rbNewPlot;
        private System.Windows.Forms.RadioButton rbdef;
        private System.Windows.Forms.RadioButton rbpff;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbSql;
        private System.Windows.Forms.RadioButton rbChartItSS;
        private System.Windows.Forms.GroupBox gbTableOrView;
        private System.Windows.Forms.GroupBox gbMDADBs;
        /// <summary>
        /// False only while CheckDS is changing the source buttons.
        /// </summary>
        private bool bRespond = true;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// fMainI is dereferenced later in Load, Help and OK, so passing null fails there rather
        /// than here.
        /// </summary>
        public frmOpen(frmMain fMainI)
		{
            fMain = fMainI;
			InitializeComponent();

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpen));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gbNewFormFrom = new System.Windows.Forms.GroupBox();
			this.gbDatabase = new System.Windows.Forms.GroupBox();
			this.gbTableOrView = new System.Windows.Forms.GroupBox();
			this.rbSql = new System.Windows.Forms.RadioButton();
			this.rbChartItSS = new System.Windows.Forms.RadioButton();
			this.gbMDADBs = new System.Windows.Forms.GroupBox();
			this.rbAccess = new System.Windows.Forms.RadioButton();
			this.rbSqlServer = new System.Windows.Forms.RadioButton();
			this.rbNewPlot = new System.Windows.Forms.RadioButton();
			this.rbdef = new System.Windows.Forms.RadioButton();
			this.rbpff = new System.Windows.Forms.RadioButton();
			this.bOK = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.gbNewFormFrom.SuspendLayout();
			this.gbDatabase.SuspendLayout();
			this.gbTableOrView.SuspendLayout();
			this.gbMDADBs.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(182, 318);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(305, 318);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// gbNewFormFrom
			// 
			this.gbNewFormFrom.Controls.Add(this.gbDatabase);
			this.gbNewFormFrom.Controls.Add(this.rbNewPlot);
			this.gbNewFormFrom.Controls.Add(this.rbdef);
			this.gbNewFormFrom.Controls.Add(this.rbpff);
			this.gbNewFormFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbNewFormFrom.Location = new System.Drawing.Point(38, 12);
			this.gbNewFormFrom.Name = "gbNewFormFrom";
			this.gbNewFormFrom.Size = new System.Drawing.Size(362, 288);
			this.gbNewFormFrom.TabIndex = 3;
			this.gbNewFormFrom.TabStop = false;
			this.gbNewFormFrom.Text = "Display Plot Source";
			// 
			// gbDatabase
			// 
			this.gbDatabase.Controls.Add(this.gbTableOrView);
			this.gbDatabase.Controls.Add(this.gbMDADBs);
			this.gbDatabase.Enabled = false;
			this.gbDatabase.Location = new System.Drawing.Point(10, 108);
			this.gbDatabase.Name = "gbDatabase";
			this.gbDatabase.Size = new System.Drawing.Size(342, 168);
			this.gbDatabase.TabIndex = 3;
			this.gbDatabase.TabStop = false;
			this.gbDatabase.Text = "Database Source Type";
			// 
			// gbTableOrView
			// 
			this.gbTableOrView.Controls.Add(this.rbSql);
			this.gbTableOrView.Controls.Add(this.rbChartItSS);
			this.gbTableOrView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbTableOrView.Location = new System.Drawing.Point(17, 92);
			this.gbTableOrView.Name = "gbTableOrView";
			this.gbTableOrView.Size = new System.Drawing.Size(309, 67);
			this.gbTableOrView.TabIndex = 5;
			this.gbTableOrView.TabStop = false;
			this.gbTableOrView.Text = "Sql Data Source";
			this.toolTip1.SetToolTip(this.gbTableOrView, "Non MDA Database");
			// 
			// rbSql
			// 
			this.rbSql.AutoSize = true;
			this.rbSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbSql.Location = new System.Drawing.Point(17, 19);
			this.rbSql.Name = "rbSql";
			this.rbSql.Size = new System.Drawing.Size(159, 17);
			this.rbSql.TabIndex = 2;
			this.rbSql.Text = "Sql Query to MDA Database";
			this.toolTip1.SetToolTip(this.rbSql, "Builds an MDA Database from a Sql Data Source.  Uses Preference\'s Data Source if " +
					"set . ");
			this.rbSql.UseVisualStyleBackColor = true;
			this.rbSql.CheckedChanged += new System.EventHandler(this.rbSql_CheckedChanged);
			// 
			// rbChartItSS
			// 
			this.rbChartItSS.AutoSize = true;
			this.rbChartItSS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbChartItSS.Location = new System.Drawing.Point(17, 42);
			this.rbChartItSS.Name = "rbChartItSS";
			this.rbChartItSS.Size = new System.Drawing.Size(108, 17);
			this.rbChartItSS.TabIndex = 3;
			this.rbChartItSS.Text = "Sql Table or View";
			this.toolTip1.SetToolTip(this.rbChartItSS, "Sql Data to use (Sql Server Table or View, MSAccess Table, or Excel Spreadsheet)." +
					"  Columns are Dimensions.");
			this.rbChartItSS.UseVisualStyleBackColor = true;
			this.rbChartItSS.CheckedChanged += new System.EventHandler(this.rbChartItSS_CheckedChanged);
			// 
			// gbMDADBs
			// 
			this.gbMDADBs.Controls.Add(this.rbAccess);
			this.gbMDADBs.Controls.Add(this.rbSqlServer);
			this.gbMDADBs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMDADBs.Location = new System.Drawing.Point(17, 17);
			this.gbMDADBs.Name = "gbMDADBs";
			this.gbMDADBs.Size = new System.Drawing.Size(309, 67);
			this.gbMDADBs.TabIndex = 4;
			this.gbMDADBs.TabStop = false;
			this.gbMDADBs.Text = "MDA Database";
			// 
			// rbAccess
			// 
			this.rbAccess.AutoSize = true;
			this.rbAccess.Checked = true;
			this.rbAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbAccess.Location = new System.Drawing.Point(17, 18);
			this.rbAccess.Name = "rbAccess";
			this.rbAccess.Size = new System.Drawing.Size(74, 17);
			this.rbAccess.TabIndex = 0;
			this.rbAccess.TabStop = true;
			this.rbAccess.Text = " in Access";
			this.toolTip1.SetToolTip(this.rbAccess, "An MDA Database in Access");
			this.rbAccess.UseVisualStyleBackColor = true;
			this.rbAccess.CheckedChanged += new System.EventHandler(this.rbAccess_CheckedChanged);
			// 
			// rbSqlServer
			// 
			this.rbSqlServer.AutoSize = true;
			this.rbSqlServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbSqlServer.Location = new System.Drawing.Point(17, 41);
			this.rbSqlServer.Name = "rbSqlServer";
			this.rbSqlServer.Size = new System.Drawing.Size(88, 17);
			this.rbSqlServer.TabIndex = 1;
			this.rbSqlServer.Text = " in Sql Server";
			this.toolTip1.SetToolTip(this.rbSqlServer, "An MDA Database in Sql Server");
			this.rbSqlServer.UseVisualStyleBackColor = true;
			this.rbSqlServer.CheckedChanged += new System.EventHandler(this.rbSqlServer_CheckedChanged);
			// 
			// rbNewPlot
			// 
			this.rbNewPlot.AutoSize = true;
			this.rbNewPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbNewPlot.Location = new System.Drawing.Point(33, 70);
			this.rbNewPlot.Name = "rbNewPlot";
			this.rbNewPlot.Size = new System.Drawing.Size(111, 17);
			this.rbNewPlot.TabIndex = 2;
			this.rbNewPlot.Text = "&Define a New Plot";
			this.toolTip1.SetToolTip(this.rbNewPlot, "Select Database, Plot Type, and Elements");
			this.rbNewPlot.UseVisualStyleBackColor = true;
			this.rbNewPlot.CheckedChanged += new System.EventHandler(this.rbNewPlot_CheckedChanged);
			// 
			// rbdef
			// 
			this.rbdef.AutoSize = true;
			this.rbdef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbdef.Location = new System.Drawing.Point(33, 47);
			this.rbdef.Name = "rbdef";
			this.rbdef.Size = new System.Drawing.Size(223, 17);
			this.rbdef.TabIndex = 1;
			this.rbdef.Text = "Open an Existing \'&Plot Definition File\' (.def)";
			this.toolTip1.SetToolTip(this.rbdef, "Open a previously written Plot Definition Savefile");
			this.rbdef.UseVisualStyleBackColor = true;
			this.rbdef.CheckedChanged += new System.EventHandler(this.rbdef_CheckedChanged);
			// 
			// rbpff
			// 
			this.rbpff.AutoSize = true;
			this.rbpff.Checked = true;
			this.rbpff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbpff.Location = new System.Drawing.Point(33, 24);
			this.rbpff.Name = "rbpff";
			this.rbpff.Size = new System.Drawing.Size(225, 17);
			this.rbpff.TabIndex = 0;
			this.rbpff.TabStop = true;
			this.rbpff.Text = "Open an Existing \'&Form Definition File\' (.pff)";
			this.toolTip1.SetToolTip(this.rbpff, "Open a previously written Form Definition Savefile");
			this.rbpff.UseVisualStyleBackColor = true;
			this.rbpff.CheckedChanged += new System.EventHandler(this.rbpff_CheckedChanged);
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(59, 318);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "&OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// frmOpen
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(439, 355);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.gbNewFormFrom);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOpen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Creating a New Plot Form...";
			this.Load += new System.EventHandler(this.frmOpen_Load);
			this.gbNewFormFrom.ResumeLayout(false);
			this.gbNewFormFrom.PerformLayout();
			this.gbDatabase.ResumeLayout(false);
			this.gbTableOrView.ResumeLayout(false);
			this.gbTableOrView.PerformLayout();
			this.gbMDADBs.ResumeLayout(false);
			this.gbMDADBs.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        private void frmOpen_Load(object sender, System.EventArgs e)
        {
            // Re-enabled on every load because setup 1 disables it, and a form shown again would
            // otherwise keep it disabled.
            rbpff.Enabled = true;
            // Checking rbNewPlot fires its handler, which enables the database group.
            if (IFormSetup == 1)
            {                                                                    // Add a Plot Definition
                rbpff.Enabled = false;
                rbNewPlot.Checked = true;
                Text = "Add a New Plot Definition";
            }
            else if (IFormSetup == 2)
            {                                  // New Plot Form
                rbNewPlot.Checked = true;
            }
            // Otherwise the designer default, Access, stays checked.
            if (fMain.Pref.DefMDADBI.IDatabaseType == MDGenSubs.DBAccessType.SQL_Server) rbSqlServer.Checked = true;
            Focus();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Esc also runs this handler, because the form's CancelButton is btnCancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The help namespace is refreshed from fMain.Helpfile on each click, before the
            // keyword index opens at "Initial Menus".
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Initial Menus");
        }

        private void rbNewPlot_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking disables the group again; the .pff and .def handlers also disable it, so
            // either event order leaves it disabled.
            if (rbNewPlot.Checked) gbDatabase.Enabled = true;
            else gbDatabase.Enabled = false;
        }

        private void rbpff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbpff.Checked) gbDatabase.Enabled = false;
        }

        private void rbdef_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbdef.Checked) gbDatabase.Enabled = false;
        }

        /// <summary>
        /// Enter runs this handler too, because the form's AcceptButton is bOK.
        /// </summary>
        private void bOK_Click(object sender, System.EventArgs e)
        {
            // Any database held by the current plot is closed on every OK, whichever option is
            // chosen.
            if (fMain.CP != null) fMain.CP.MD.DbClose();

            // IDatabaseType is set only for a new plot; for .pff or .def it keeps its prior value.
            if (rbpff.Checked) IOpenType = 3;
            else if (rbdef.Checked) IOpenType = 2;
            else
            {
                // For example, a new plot with rbSql checked gives IOpenType 1 and IDatabaseType
                // 3.
                IOpenType = 1;
                // Falls to 4 (table or view) when none of the first three is checked.
                if (rbAccess.Checked) IDatabaseType = 1;
                else if (rbSqlServer.Checked) IDatabaseType = 2;
                else if (rbSql.Checked) IDatabaseType = 3;
                else IDatabaseType = 4;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// The four source buttons sit in two group boxes, and Windows Forms keeps only one button
        /// checked per container, so this clears the other three by hand to keep one source
        /// selected across both boxes. A sender that is not a RadioButton throws on the cast.
        /// </summary>
        public void CheckDS(object sender)
        {
            // Each Checked assignment below raises CheckedChanged again; clearing bRespond keeps
            // those events from calling back into this method.
            bRespond = false;
            // For example, if rbAccess is checked and the user clicks rbSql in the other group
            // box, Windows Forms leaves rbAccess checked, so this line clears it.
            if (sender != rbAccess) rbAccess.Checked = false;
            if (sender != rbSqlServer) rbSqlServer.Checked = false;
            if (sender != rbSql) rbSql.Checked = false;
            if (sender != rbChartItSS) rbChartItSS.Checked = false;
            ((RadioButton)sender).Checked = true;
            bRespond = true;
        }
        private void rbAccess_CheckedChanged(object sender, System.EventArgs e)
        {
            // The same guard in all four handlers makes the events raised inside CheckDS return at
            // once.
            if (bRespond) CheckDS(sender);

        }

        private void rbSqlServer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bRespond) CheckDS(sender);
        }

        private void rbSql_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bRespond) CheckDS(sender);
        }

        private void rbChartItSS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bRespond) CheckDS(sender);
        }
    }
}
