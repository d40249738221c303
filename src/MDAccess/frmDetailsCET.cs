/*
 * Shows the CET settings of the PS taken from the plot current when the form is built; only OK
 * writes them back, and Cancel leaves PS unchanged.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// CET plot type details: whether each cell lists its items (PS.bCETTabList, otherwise the
    /// items are drawn as a scatter plot) and how many breaks cut the vertical and horizontal scales
    /// into cells (PS.NCETVertBreaks, PS.NCETHorzBreaks).
    /// </summary>
    public class frmDetailsCET : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbCET;
        private CheckBox chkCETTabList;
        private Label label1;
        private Label label2;
        private NumericUpDown nudVertBreaks;
        private NumericUpDown nudHorzBreaks;

        public frmDetailsCET(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            PS = fMain.CP.PS;
        }

        private void frmDetailsCET_Load(object sender, EventArgs e)
        {
            chkCETTabList.Checked = PS.bCETTabList;
            // Clamped into 1 to 20 because NumericUpDown throws on a value outside Minimum and
            // Maximum: a stored 0 shows as 1 and 25 as 20, and OK saves the shown value.
            nudVertBreaks.Value = Math.Max(nudVertBreaks.Minimum, Math.Min(nudVertBreaks.Maximum, PS.NCETVertBreaks));
            nudHorzBreaks.Value = Math.Max(nudHorzBreaks.Minimum, Math.Min(nudHorzBreaks.Maximum, PS.NCETHorzBreaks));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PS.bCETTabList = chkCETTabList.Checked;
            // The values are whole numbers from 1 to 20, so the casts lose nothing.
            PS.NCETVertBreaks = (int)nudVertBreaks.Value;
            PS.NCETHorzBreaks = (int)nudHorzBreaks.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbCET = new System.Windows.Forms.GroupBox();
            this.chkCETTabList = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudVertBreaks = new System.Windows.Forms.NumericUpDown();
            this.nudHorzBreaks = new System.Windows.Forms.NumericUpDown();
            this.gbCET.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertBreaks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorzBreaks)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCETTabList
            // 
            this.chkCETTabList.AutoSize = true;
            this.chkCETTabList.Location = new System.Drawing.Point(16, 22);
            this.chkCETTabList.Name = "chkCETTabList";
            this.chkCETTabList.TabIndex = 0;
            this.chkCETTabList.Text = "List the Plot Pieces in each Cell (otherwise Scatter)";
            this.chkCETTabList.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 54);
            this.label1.Name = "label1";
            this.label1.Text = "Vertical Breaks:";
            // 
            // nudVertBreaks
            // 
            this.nudVertBreaks.Location = new System.Drawing.Point(150, 52);
            this.nudVertBreaks.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudVertBreaks.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudVertBreaks.Name = "nudVertBreaks";
            this.nudVertBreaks.Size = new System.Drawing.Size(50, 20);
            this.nudVertBreaks.TabIndex = 1;
            this.nudVertBreaks.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 82);
            this.label2.Name = "label2";
            this.label2.Text = "Horizontal Breaks:";
            // 
            // nudHorzBreaks
            // 
            this.nudHorzBreaks.Location = new System.Drawing.Point(150, 80);
            this.nudHorzBreaks.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudHorzBreaks.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudHorzBreaks.Name = "nudHorzBreaks";
            this.nudHorzBreaks.Size = new System.Drawing.Size(50, 20);
            this.nudHorzBreaks.TabIndex = 2;
            this.nudHorzBreaks.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // gbCET
            // 
            this.gbCET.Controls.Add(this.chkCETTabList);
            this.gbCET.Controls.Add(this.label1);
            this.gbCET.Controls.Add(this.nudVertBreaks);
            this.gbCET.Controls.Add(this.label2);
            this.gbCET.Controls.Add(this.nudHorzBreaks);
            this.gbCET.Location = new System.Drawing.Point(12, 12);
            this.gbCET.Name = "gbCET";
            this.gbCET.Size = new System.Drawing.Size(320, 114);
            this.gbCET.TabIndex = 0;
            this.gbCET.TabStop = false;
            this.gbCET.Text = "CET Cells";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(77, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDetailsCET
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 174);
            this.Controls.Add(this.gbCET);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetailsCET";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CET Plot Type Details";
            this.Load += new System.EventHandler(this.frmDetailsCET_Load);
            this.gbCET.ResumeLayout(false);
            this.gbCET.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertBreaks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorzBreaks)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
