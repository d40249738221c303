/*
 * Edits the tabular layout settings held in PS. Load copies the layout code into three radio
 * buttons, the user-sizes flag into the check box and any positive widths into the up-downs, then
 * syncs which controls are enabled. OK writes the values back.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Tabular plot type details: where the table sits in the frame (PS.ITabPlotLayout: 0 left,
    /// 1 centred, 2 right) and, when user sizes are on (PS.bTabularUserSizes), the widths of the
    /// row title column and of each value column in average characters (PS.ITabRowTitleWidth,
    /// PS.ITabColumnWidth).
    /// </summary>
    public class frmDetailsTabular : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbLayout;
        private RadioButton rbLeft;
        private RadioButton rbCenter;
        private RadioButton rbRight;
        private GroupBox gbSizes;
        private CheckBox chkUserSizes;
        private Label label1;
        private Label label2;
        private NumericUpDown nudRowTitleWidth;
        private NumericUpDown nudColumnWidth;

        public frmDetailsTabular(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            PS = fMain.CP.PS;
        }

        private void frmDetailsTabular_Load(object sender, EventArgs e)
        {
            rbCenter.Checked = PS.ITabPlotLayout == 1;
            rbRight.Checked = PS.ITabPlotLayout == 2;
            // Any layout code other than 1 or 2 shows as Left, and OK then saves it as 0.
            rbLeft.Checked = !rbCenter.Checked && !rbRight.Checked;
            chkUserSizes.Checked = PS.bTabularUserSizes;
            // Widths never set (0) keep the designer values.
            if (PS.ITabRowTitleWidth > 0)
                nudRowTitleWidth.Value = Math.Min(nudRowTitleWidth.Maximum, PS.ITabRowTitleWidth);
            // A stored width above 200 is clamped to the up-down Maximum, because assigning a
            // Value beyond it throws. For example, a stored 250 shows and saves as 200.
            if (PS.ITabColumnWidth > 0)
                nudColumnWidth.Value = Math.Min(nudColumnWidth.Maximum, PS.ITabColumnWidth);
            // This is called directly because setting Checked to the value it already has raises
            // no CheckedChanged. Without the call, the up-downs would stay enabled when user sizes
            // are off.
            chkUserSizes_CheckedChanged(null, null);
        }

        private void chkUserSizes_CheckedChanged(object sender, EventArgs e)
        {
            nudRowTitleWidth.Enabled = chkUserSizes.Checked;
            nudColumnWidth.Enabled = chkUserSizes.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PS.ITabPlotLayout = rbCenter.Checked ? 1 : (rbRight.Checked ? 2 : 0);
            PS.bTabularUserSizes = chkUserSizes.Checked;
            // With user sizes off, the stored widths stay as they were, so switching the option on
            // later shows them again.
            if (PS.bTabularUserSizes)
            {
                PS.ITabRowTitleWidth = (int)nudRowTitleWidth.Value;
                PS.ITabColumnWidth = (int)nudColumnWidth.Value;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbLayout = new System.Windows.Forms.GroupBox();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.rbCenter = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.gbSizes = new System.Windows.Forms.GroupBox();
            this.chkUserSizes = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudRowTitleWidth = new System.Windows.Forms.NumericUpDown();
            this.nudColumnWidth = new System.Windows.Forms.NumericUpDown();
            this.gbLayout.SuspendLayout();
            this.gbSizes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowTitleWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // rbLeft
            // 
            this.rbLeft.AutoSize = true;
            this.rbLeft.Location = new System.Drawing.Point(16, 20);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(90, 24);
            this.rbLeft.TabIndex = 0;
            this.rbLeft.Text = "Left";
            this.rbLeft.UseVisualStyleBackColor = true;
            // 
            // rbCenter
            // 
            this.rbCenter.AutoSize = true;
            this.rbCenter.Location = new System.Drawing.Point(110, 20);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.Size = new System.Drawing.Size(96, 24);
            this.rbCenter.TabIndex = 1;
            this.rbCenter.Text = "Centered";
            this.rbCenter.UseVisualStyleBackColor = true;
            // 
            // rbRight
            // 
            this.rbRight.AutoSize = true;
            this.rbRight.Location = new System.Drawing.Point(210, 20);
            this.rbRight.Name = "rbRight";
            this.rbRight.TabIndex = 2;
            this.rbRight.Text = "Right";
            this.rbRight.UseVisualStyleBackColor = true;
            // 
            // gbLayout
            // 
            this.gbLayout.Controls.Add(this.rbLeft);
            this.gbLayout.Controls.Add(this.rbCenter);
            this.gbLayout.Controls.Add(this.rbRight);
            this.gbLayout.Location = new System.Drawing.Point(12, 12);
            this.gbLayout.Name = "gbLayout";
            this.gbLayout.Size = new System.Drawing.Size(300, 50);
            this.gbLayout.TabIndex = 0;
            this.gbLayout.TabStop = false;
            this.gbLayout.Text = "Table Position in the Frame";
            // 
            // chkUserSizes
            // 
            this.chkUserSizes.AutoSize = true;
            this.chkUserSizes.Location = new System.Drawing.Point(16, 20);
            this.chkUserSizes.Name = "chkUserSizes";
            this.chkUserSizes.TabIndex = 0;
            this.chkUserSizes.Text = "User Set Column Widths (average characters)";
            this.chkUserSizes.UseVisualStyleBackColor = true;
            this.chkUserSizes.CheckedChanged += new System.EventHandler(this.chkUserSizes_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 50);
            this.label1.Name = "label1";
            this.label1.Text = "Row Title Width:";
            // 
            // nudRowTitleWidth
            // 
            this.nudRowTitleWidth.Location = new System.Drawing.Point(150, 48);
            this.nudRowTitleWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRowTitleWidth.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudRowTitleWidth.Name = "nudRowTitleWidth";
            this.nudRowTitleWidth.Size = new System.Drawing.Size(50, 20);
            this.nudRowTitleWidth.TabIndex = 1;
            this.nudRowTitleWidth.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 78);
            this.label2.Name = "label2";
            this.label2.Text = "Column Width:";
            // 
            // nudColumnWidth
            // 
            this.nudColumnWidth.Location = new System.Drawing.Point(150, 76);
            this.nudColumnWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudColumnWidth.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudColumnWidth.Name = "nudColumnWidth";
            this.nudColumnWidth.Size = new System.Drawing.Size(50, 20);
            this.nudColumnWidth.TabIndex = 2;
            this.nudColumnWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // gbSizes
            // 
            this.gbSizes.Controls.Add(this.chkUserSizes);
            this.gbSizes.Controls.Add(this.label1);
            this.gbSizes.Controls.Add(this.nudRowTitleWidth);
            this.gbSizes.Controls.Add(this.label2);
            this.gbSizes.Controls.Add(this.nudColumnWidth);
            this.gbSizes.Location = new System.Drawing.Point(12, 72);
            this.gbSizes.Name = "gbSizes";
            this.gbSizes.Size = new System.Drawing.Size(300, 108);
            this.gbSizes.TabIndex = 1;
            this.gbSizes.TabStop = false;
            this.gbSizes.Text = "Sizes";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(67, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDetailsTabular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 228);
            this.Controls.Add(this.gbLayout);
            this.Controls.Add(this.gbSizes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetailsTabular";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tabular Plot Type Details";
            this.Load += new System.EventHandler(this.frmDetailsTabular_Load);
            this.gbLayout.ResumeLayout(false);
            this.gbLayout.PerformLayout();
            this.gbSizes.ResumeLayout(false);
            this.gbSizes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRowTitleWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnWidth)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
