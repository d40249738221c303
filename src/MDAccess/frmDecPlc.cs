/*
 * The constructor loads PS's method and counts into the controls and clones mNDP into HoldNDP.
 * Element counts are then read and written through HoldNDP, at the database position IseDBP gives
 * for the chosen selection. OK copies the method, scale counts, dimension and held array into PS,
 * and nothing else writes PS.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Decimal places of the values: IDecPlcMeth 1 sets them from the data (0 or 2), 2 takes one
    /// count per scale (NDecPlcScale1/2), 3 one count per element of the dimension IDPDim
    /// (PS.mNDP, indexed by database position). Counts run 0 to 4, the range StrD formats. The
    /// element counts are edited in a copy, so Cancel leaves PS as it was.
    /// </summary>
    public class frmDecPlc : Form
    {
        private frmMain fMain;
        private BasePlot CP;
        private PlotSettings PS;
        /// <summary>
        /// Dimension whose counts HoldNDP holds, 1-based, cmbDim's index plus one.
        /// </summary>
        private int HoldDPDim;
        private byte[] HoldNDP;
        /// <summary>
        /// Set while cmbEle loads nudEle, so nudEle_ValueChanged does not write the shown value
        /// back.
        /// </summary>
        private bool bLoading;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbMethod;
        private RadioButton rbAuto;
        private RadioButton rbScale;
        private RadioButton rbDimension;
        private GroupBox gbScale;
        private Label label1;
        private Label label2;
        private NumericUpDown nudScale1;
        private NumericUpDown nudScale2;
        private GroupBox gbDimension;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cmbDim;
        private ComboBox cmbEle;
        private NumericUpDown nudEle;

        public frmDecPlc(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.CP = this.fMain.CP;
            this.PS = this.CP.PS;
            // Any method value other than 2 or 3 shows as Automatic.
            this.rbAuto.Checked = this.PS.IDecPlcMeth != 2 && this.PS.IDecPlcMeth != 3;
            this.rbScale.Checked = this.PS.IDecPlcMeth == 2;
            this.rbDimension.Checked = this.PS.IDecPlcMeth == 3;
            // The up-downs stop at 4 and assigning beyond Maximum throws, so a stored 6 shows, and
            // is saved on OK, as 4.
            this.nudScale1.Value = Math.Min(4, this.PS.NDecPlcScale1);
            this.nudScale2.Value = Math.Min(4, this.PS.NDecPlcScale2);
            this.HoldDPDim = this.PS.IDPDim;
            this.HoldNDP = (byte[])this.PS.mNDP.Clone();
            for (int i = 1; i <= this.CP.NDim(); i++)
            {
                this.cmbDim.Items.Add(this.PS.MD.DimTit[i]);
            }
            // Raises cmbDim_SelectedIndexChanged; as the index matches HoldDPDim, the cloned
            // counts are kept and the element list is filled.
            this.cmbDim.SelectedIndex = this.HoldDPDim - 1;
        }

        private void rbMethod_CheckedChanged(object sender, EventArgs e)
        {
            this.gbScale.Enabled = this.rbScale.Checked;
            this.gbDimension.Enabled = this.rbDimension.Checked;
        }

        /// <summary>
        /// Choosing another dimension starts its counts at 0; the counts of the dimension the plot
        /// has stay in the copy until then.
        /// </summary>
        private void cmbDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared with HoldDPDim, not PS.IDPDim, so going back to the plot's dimension after
            // choosing another keeps the zeros.
            if (this.cmbDim.SelectedIndex + 1 != this.HoldDPDim)
            {
                this.HoldDPDim = this.cmbDim.SelectedIndex + 1;
                this.HoldNDP = new byte[this.CP.NElmt(this.HoldDPDim) + 1];
            }
            this.cmbEle.Items.Clear();
            // Only selected elements are listed; an empty selection leaves cmbEle unselected and
            // nudEle unchanged.
            for (int s = 1; s <= this.CP.Nse(this.HoldDPDim); s++)
            {
                this.cmbEle.Items.Add(this.CP.EtitSel(s, this.HoldDPDim));
            }
            if (this.cmbEle.Items.Count > 0)
                this.cmbEle.SelectedIndex = 0;
        }

        private void cmbEle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bLoading = true;
            // Without bLoading, merely viewing a stored count of 6 would write 4 back into
            // HoldNDP.
            this.nudEle.Value = Math.Min(4, (int)this.HoldNDP[this.CP.IseDBP(this.cmbEle.SelectedIndex + 1, this.HoldDPDim)]);
            this.bLoading = false;
        }

        private void nudEle_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bLoading && this.cmbEle.SelectedIndex >= 0)
                this.HoldNDP[this.CP.IseDBP(this.cmbEle.SelectedIndex + 1, this.HoldDPDim)] = (byte)this.nudEle.Value;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Scale counts, dimension and array are written whatever method is chosen; the array
            // itself is handed to PS, not copied.
            this.PS.IDecPlcMeth = this.rbDimension.Checked ? 3 : (this.rbScale.Checked ? 2 : 1);
            this.PS.NDecPlcScale1 = (int)this.nudScale1.Value;
            this.PS.NDecPlcScale2 = (int)this.nudScale2.Value;
            this.PS.IDPDim = this.HoldDPDim;
            this.PS.mNDP = this.HoldNDP;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gbMethod = new GroupBox();
            this.rbAuto = new RadioButton();
            this.rbScale = new RadioButton();
            this.rbDimension = new RadioButton();
            this.gbScale = new GroupBox();
            this.label1 = new Label();
            this.nudScale1 = new NumericUpDown();
            this.label2 = new Label();
            this.nudScale2 = new NumericUpDown();
            this.gbDimension = new GroupBox();
            this.label3 = new Label();
            this.cmbDim = new ComboBox();
            this.label4 = new Label();
            this.cmbEle = new ComboBox();
            this.label5 = new Label();
            this.nudEle = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbMethod.SuspendLayout();
            this.gbScale.SuspendLayout();
            this.gbDimension.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEle)).BeginInit();
            this.SuspendLayout();
            this.gbMethod.Controls.Add(this.rbAuto);
            this.gbMethod.Controls.Add(this.rbScale);
            this.gbMethod.Controls.Add(this.rbDimension);
            this.gbMethod.Location = new Point(12, 12);
            this.gbMethod.Name = "gbMethod";
            this.gbMethod.Size = new Size(340, 48);
            this.gbMethod.Text = "Decimal Places";
            this.rbAuto.AutoSize = true;
            this.rbAuto.Location = new Point(10, 20);
            this.rbAuto.Size = new Size(80, 17);
            this.rbAuto.Name = "rbAuto";
            this.rbAuto.Text = "Automatic";
            this.rbAuto.CheckedChanged += new EventHandler(this.rbMethod_CheckedChanged);
            this.rbScale.AutoSize = true;
            this.rbScale.Location = new Point(105, 20);
            this.rbScale.Size = new Size(70, 17);
            this.rbScale.Name = "rbScale";
            this.rbScale.Text = "By Scale";
            this.rbScale.CheckedChanged += new EventHandler(this.rbMethod_CheckedChanged);
            this.rbDimension.AutoSize = true;
            this.rbDimension.Location = new Point(200, 20);
            this.rbDimension.Size = new Size(95, 17);
            this.rbDimension.Name = "rbDimension";
            this.rbDimension.Text = "By Dimension";
            this.rbDimension.CheckedChanged += new EventHandler(this.rbMethod_CheckedChanged);
            this.gbScale.Controls.Add(this.label1);
            this.gbScale.Controls.Add(this.nudScale1);
            this.gbScale.Controls.Add(this.label2);
            this.gbScale.Controls.Add(this.nudScale2);
            this.gbScale.Enabled = false;
            this.gbScale.Location = new Point(12, 68);
            this.gbScale.Name = "gbScale";
            this.gbScale.Size = new Size(340, 48);
            this.gbScale.Text = "By Scale";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Scale 1:";
            this.nudScale1.Location = new Point(60, 20);
            this.nudScale1.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudScale1.Name = "nudScale1";
            this.nudScale1.Size = new Size(50, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(170, 22);
            this.label2.Name = "label2";
            this.label2.Text = "Scale 2:";
            this.nudScale2.Location = new Point(220, 20);
            this.nudScale2.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudScale2.Name = "nudScale2";
            this.nudScale2.Size = new Size(50, 20);
            this.gbDimension.Controls.Add(this.label3);
            this.gbDimension.Controls.Add(this.cmbDim);
            this.gbDimension.Controls.Add(this.label4);
            this.gbDimension.Controls.Add(this.cmbEle);
            this.gbDimension.Controls.Add(this.label5);
            this.gbDimension.Controls.Add(this.nudEle);
            this.gbDimension.Enabled = false;
            this.gbDimension.Location = new Point(12, 124);
            this.gbDimension.Name = "gbDimension";
            this.gbDimension.Size = new Size(340, 104);
            this.gbDimension.Text = "By Dimension";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 23);
            this.label3.Name = "label3";
            this.label3.Text = "Dimension:";
            this.cmbDim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDim.Location = new Point(100, 20);
            this.cmbDim.Name = "cmbDim";
            this.cmbDim.Size = new Size(220, 21);
            this.cmbDim.SelectedIndexChanged += new EventHandler(this.cmbDim_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 50);
            this.label4.Name = "label4";
            this.label4.Text = "Element:";
            this.cmbEle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEle.Location = new Point(100, 47);
            this.cmbEle.Name = "cmbEle";
            this.cmbEle.Size = new Size(220, 21);
            this.cmbEle.SelectedIndexChanged += new EventHandler(this.cmbEle_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 77);
            this.label5.Name = "label5";
            this.label5.Text = "Decimal Places:";
            this.nudEle.Location = new Point(100, 75);
            this.nudEle.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudEle.Name = "nudEle";
            this.nudEle.Size = new Size(50, 20);
            this.nudEle.ValueChanged += new EventHandler(this.nudEle_ValueChanged);
            this.btnOK.Location = new Point(92, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(196, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 275);
            this.Controls.Add(this.gbMethod);
            this.Controls.Add(this.gbScale);
            this.Controls.Add(this.gbDimension);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDecPlc";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Decimal Places";
            this.gbMethod.ResumeLayout(false);
            this.gbMethod.PerformLayout();
            this.gbScale.ResumeLayout(false);
            this.gbScale.PerformLayout();
            this.gbDimension.ResumeLayout(false);
            this.gbDimension.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScale2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
