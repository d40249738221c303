/*
 * An editor for the characters added to shown values, with four modes whose radio buttons enable
 * only the matching group box. The constructor copies PS into the controls and copies ITTCDim and
 * strTTCDim into HoldTTCDim and HoldTTCDimChars. It then lists the dimension titles. Selecting a
 * dimension fills the element list, and selecting an element loads that element's string into
 * txtEle. Edits to txtEle go only into the held array, which OK hands to PS along with every other
 * control value.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Characters added before or after the shown values (AddTTC): ITTC 0 none, 1 one string for
    /// all (strTTCAll), 2 one per scale (strTTCScale1/2), 3 one per element of the dimension
    /// ITTCDim (PS.strTTCDim, indexed by database position). Each comes with its leading flag. The
    /// element strings are edited in a copy, so Cancel leaves PS as it was.
    /// </summary>
    public class frmTrailingTabChars : Form
    {
        private frmMain fMain;
        private BasePlot CP;
        private PlotSettings PS;
        /// <summary>
        /// A 1-based dimension number; cmbDim's index is always HoldTTCDim - 1.
        /// </summary>
        private int HoldTTCDim;
        private string[] HoldTTCDimChars;
        /// <summary>
        /// Set while cmbEle's handler fills txtEle. Assigning Text raises TextChanged, and this
        /// flag stops txtEle_TextChanged from storing during that load.
        /// </summary>
        private bool bLoading;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbType;
        private RadioButton rbNone;
        private RadioButton rbAll;
        private RadioButton rbScale;
        private RadioButton rbDimension;
        private GroupBox gbAll;
        private TextBox txtAll;
        private CheckBox chkAllLeading;
        private GroupBox gbScale;
        private Label label1;
        private Label label2;
        private TextBox txtScale1;
        private TextBox txtScale2;
        private CheckBox chkScale1Leading;
        private CheckBox chkScale2Leading;
        private GroupBox gbDimension;
        private Label label3;
        private Label label4;
        private ComboBox cmbDim;
        private ComboBox cmbEle;
        private TextBox txtEle;
        private CheckBox chkDimLeading;
        private CheckBox chkScalesAlso;
        private CheckBox chkPercentOverride;

        public frmTrailingTabChars(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.CP = this.fMain.CP;
            this.PS = this.CP.PS;
            // Any ITTC outside 1..3 shows as None, and OK then stores 0.
            this.rbNone.Checked = this.PS.ITTC < 1 || this.PS.ITTC > 3;
            this.rbAll.Checked = this.PS.ITTC == 1;
            this.rbScale.Checked = this.PS.ITTC == 2;
            this.rbDimension.Checked = this.PS.ITTC == 3;
            this.txtAll.Text = this.PS.strTTCAll;
            this.chkAllLeading.Checked = this.PS.bTTCAllLeading;
            this.txtScale1.Text = this.PS.strTTCScale1;
            this.txtScale2.Text = this.PS.strTTCScale2;
            this.chkScale1Leading.Checked = this.PS.bTTCScale1Leading;
            this.chkScale2Leading.Checked = this.PS.bTTCScale2Leading;
            this.chkDimLeading.Checked = this.PS.bTTCDimLeading;
            this.chkScalesAlso.Checked = this.PS.bTTCScalesAlso;
            this.chkPercentOverride.Checked = this.PS.bTTCPercentPlotOverride;
            this.HoldTTCDim = this.PS.ITTCDim;
            // The array is cloned so element edits do not reach PS.strTTCDim before OK is pressed.
            this.HoldTTCDimChars = (string[])this.PS.strTTCDim.Clone();
            for (int i = 1; i <= this.CP.NDim(); i++)
            {
                this.cmbDim.Items.Add(this.PS.MD.DimTit[i]);
            }
            // Setting SelectedIndex raises cmbDim_SelectedIndexChanged, which fills the element
            // list. Because HoldTTCDim already matches at this point, that handler keeps the
            // cloned strings instead of clearing them.
            this.cmbDim.SelectedIndex = this.HoldTTCDim - 1;
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            this.gbAll.Enabled = this.rbAll.Checked;
            this.gbScale.Enabled = this.rbScale.Checked;
            this.gbDimension.Enabled = this.rbDimension.Checked;
        }

        /// <summary>Choosing another dimension starts its strings empty.</summary>
        private void cmbDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The strings are kept only when the chosen dimension is the held one. Otherwise a new
            // array of NElmt + 1 nulls is made; for example, a dimension with 5 elements gets 6
            // entries, all shown as empty.
            if (this.cmbDim.SelectedIndex + 1 != this.HoldTTCDim)
            {
                this.HoldTTCDim = this.cmbDim.SelectedIndex + 1;
                this.HoldTTCDimChars = new string[this.CP.NElmt(this.HoldTTCDim) + 1];
            }
            this.cmbEle.Items.Clear();
            // Only the selected elements are listed, numbered from 1 for Nse and EtitSel.
            for (int s = 1; s <= this.CP.Nse(this.HoldTTCDim); s++)
            {
                this.cmbEle.Items.Add(this.CP.EtitSel(s, this.HoldTTCDim));
            }
            // Selecting index 0 raises cmbEle's handler, so txtEle shows the first element's
            // string.
            if (this.cmbEle.Items.Count > 0)
                this.cmbEle.SelectedIndex = 0;
        }

        private void cmbEle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bLoading = true;
            // The combo index is converted to a 1-based selection number, then to a database
            // position with IseDBP, because the array is indexed by database position.
            this.txtEle.Text = this.HoldTTCDimChars[this.CP.IseDBP(this.cmbEle.SelectedIndex + 1, this.HoldTTCDim)];
            this.bLoading = false;
        }

        private void txtEle_TextChanged(object sender, EventArgs e)
        {
            // With no element selected, typing is ignored instead of being stored at a bad index.
            if (!this.bLoading && this.cmbEle.SelectedIndex >= 0)
                this.HoldTTCDimChars[this.CP.IseDBP(this.cmbEle.SelectedIndex + 1, this.HoldTTCDim)] = this.txtEle.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks run in the order Dimension, Scale, All, so exactly one code from 0 to 3
            // is stored.
            this.PS.ITTC = this.rbDimension.Checked ? 3 : (this.rbScale.Checked ? 2 : (this.rbAll.Checked ? 1 : 0));
            this.PS.strTTCAll = this.txtAll.Text;
            this.PS.bTTCAllLeading = this.chkAllLeading.Checked;
            this.PS.strTTCScale1 = this.txtScale1.Text;
            this.PS.strTTCScale2 = this.txtScale2.Text;
            this.PS.bTTCScale1Leading = this.chkScale1Leading.Checked;
            this.PS.bTTCScale2Leading = this.chkScale2Leading.Checked;
            this.PS.ITTCDim = this.HoldTTCDim;
            // PS now refers to the dialog's array itself.
            this.PS.strTTCDim = this.HoldTTCDimChars;
            this.PS.bTTCDimLeading = this.chkDimLeading.Checked;
            this.PS.bTTCScalesAlso = this.chkScalesAlso.Checked;
            this.PS.bTTCPercentPlotOverride = this.chkPercentOverride.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gbType = new GroupBox();
            this.rbNone = new RadioButton();
            this.rbAll = new RadioButton();
            this.rbScale = new RadioButton();
            this.rbDimension = new RadioButton();
            this.gbAll = new GroupBox();
            this.txtAll = new TextBox();
            this.chkAllLeading = new CheckBox();
            this.gbScale = new GroupBox();
            this.label1 = new Label();
            this.txtScale1 = new TextBox();
            this.chkScale1Leading = new CheckBox();
            this.label2 = new Label();
            this.txtScale2 = new TextBox();
            this.chkScale2Leading = new CheckBox();
            this.gbDimension = new GroupBox();
            this.label3 = new Label();
            this.cmbDim = new ComboBox();
            this.label4 = new Label();
            this.cmbEle = new ComboBox();
            this.txtEle = new TextBox();
            this.chkDimLeading = new CheckBox();
            this.chkScalesAlso = new CheckBox();
            this.chkPercentOverride = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbType.SuspendLayout();
            this.gbAll.SuspendLayout();
            this.gbScale.SuspendLayout();
            this.gbDimension.SuspendLayout();
            this.SuspendLayout();
            this.gbType.Controls.Add(this.rbNone);
            this.gbType.Controls.Add(this.rbAll);
            this.gbType.Controls.Add(this.rbScale);
            this.gbType.Controls.Add(this.rbDimension);
            this.gbType.Location = new Point(12, 12);
            this.gbType.Name = "gbType";
            this.gbType.Size = new Size(360, 48);
            this.gbType.Text = "Trailing Characters";
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new Point(10, 20);
            this.rbNone.Size = new Size(55, 17);
            this.rbNone.Name = "rbNone";
            this.rbNone.Text = "None";
            this.rbNone.CheckedChanged += new EventHandler(this.rbType_CheckedChanged);
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new Point(75, 20);
            this.rbAll.Size = new Size(75, 17);
            this.rbAll.Name = "rbAll";
            this.rbAll.Text = "All Values";
            this.rbAll.CheckedChanged += new EventHandler(this.rbType_CheckedChanged);
            this.rbScale.AutoSize = true;
            this.rbScale.Location = new Point(160, 20);
            this.rbScale.Size = new Size(70, 17);
            this.rbScale.Name = "rbScale";
            this.rbScale.Text = "By Scale";
            this.rbScale.CheckedChanged += new EventHandler(this.rbType_CheckedChanged);
            this.rbDimension.AutoSize = true;
            this.rbDimension.Location = new Point(240, 20);
            this.rbDimension.Size = new Size(95, 17);
            this.rbDimension.Name = "rbDimension";
            this.rbDimension.Text = "By Dimension";
            this.rbDimension.CheckedChanged += new EventHandler(this.rbType_CheckedChanged);
            this.gbAll.Controls.Add(this.txtAll);
            this.gbAll.Controls.Add(this.chkAllLeading);
            this.gbAll.Enabled = false;
            this.gbAll.Location = new Point(12, 66);
            this.gbAll.Name = "gbAll";
            this.gbAll.Size = new Size(360, 48);
            this.gbAll.Text = "All Values";
            this.txtAll.Location = new Point(10, 18);
            this.txtAll.Name = "txtAll";
            this.txtAll.Size = new Size(80, 20);
            this.chkAllLeading.AutoSize = true;
            this.chkAllLeading.Location = new Point(110, 20);
            this.chkAllLeading.Name = "chkAllLeading";
            this.chkAllLeading.Text = "Leading";
            this.gbScale.Controls.Add(this.label1);
            this.gbScale.Controls.Add(this.txtScale1);
            this.gbScale.Controls.Add(this.chkScale1Leading);
            this.gbScale.Controls.Add(this.label2);
            this.gbScale.Controls.Add(this.txtScale2);
            this.gbScale.Controls.Add(this.chkScale2Leading);
            this.gbScale.Enabled = false;
            this.gbScale.Location = new Point(12, 120);
            this.gbScale.Name = "gbScale";
            this.gbScale.Size = new Size(360, 74);
            this.gbScale.Text = "By Scale";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Text = "Scale 1:";
            this.txtScale1.Location = new Point(100, 18);
            this.txtScale1.Name = "txtScale1";
            this.txtScale1.Size = new Size(80, 20);
            this.chkScale1Leading.AutoSize = true;
            this.chkScale1Leading.Location = new Point(200, 20);
            this.chkScale1Leading.Name = "chkScale1Leading";
            this.chkScale1Leading.Text = "Leading";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Scale 2:";
            this.txtScale2.Location = new Point(100, 44);
            this.txtScale2.Name = "txtScale2";
            this.txtScale2.Size = new Size(80, 20);
            this.chkScale2Leading.AutoSize = true;
            this.chkScale2Leading.Location = new Point(200, 46);
            this.chkScale2Leading.Name = "chkScale2Leading";
            this.chkScale2Leading.Text = "Leading";
            this.gbDimension.Controls.Add(this.label3);
            this.gbDimension.Controls.Add(this.cmbDim);
            this.gbDimension.Controls.Add(this.label4);
            this.gbDimension.Controls.Add(this.cmbEle);
            this.gbDimension.Controls.Add(this.txtEle);
            this.gbDimension.Controls.Add(this.chkDimLeading);
            this.gbDimension.Enabled = false;
            this.gbDimension.Location = new Point(12, 200);
            this.gbDimension.Name = "gbDimension";
            this.gbDimension.Size = new Size(360, 100);
            this.gbDimension.Text = "By Dimension";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 23);
            this.label3.Name = "label3";
            this.label3.Text = "Dimension:";
            this.cmbDim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDim.Location = new Point(100, 20);
            this.cmbDim.Name = "cmbDim";
            this.cmbDim.Size = new Size(240, 21);
            this.cmbDim.SelectedIndexChanged += new EventHandler(this.cmbDim_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 50);
            this.label4.Name = "label4";
            this.label4.Text = "Element:";
            this.cmbEle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEle.Location = new Point(100, 47);
            this.cmbEle.Name = "cmbEle";
            this.cmbEle.Size = new Size(150, 21);
            this.cmbEle.SelectedIndexChanged += new EventHandler(this.cmbEle_SelectedIndexChanged);
            this.txtEle.Location = new Point(260, 47);
            this.txtEle.Name = "txtEle";
            this.txtEle.Size = new Size(80, 20);
            this.txtEle.TextChanged += new EventHandler(this.txtEle_TextChanged);
            this.chkDimLeading.AutoSize = true;
            this.chkDimLeading.Location = new Point(100, 74);
            this.chkDimLeading.Name = "chkDimLeading";
            this.chkDimLeading.Text = "Leading";
            this.chkScalesAlso.AutoSize = true;
            this.chkScalesAlso.Location = new Point(16, 308);
            this.chkScalesAlso.Name = "chkScalesAlso";
            this.chkScalesAlso.Text = "Also on the Scale Values";
            this.chkPercentOverride.AutoSize = true;
            this.chkPercentOverride.Location = new Point(16, 331);
            this.chkPercentOverride.Name = "chkPercentOverride";
            this.chkPercentOverride.Text = "Use '%' instead on Percent Plots";
            this.btnOK.Location = new Point(100, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(204, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 397);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.gbAll);
            this.Controls.Add(this.gbScale);
            this.Controls.Add(this.gbDimension);
            this.Controls.Add(this.chkScalesAlso);
            this.Controls.Add(this.chkPercentOverride);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrailingTabChars";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Trailing Characters of the Values";
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbAll.ResumeLayout(false);
            this.gbAll.PerformLayout();
            this.gbScale.ResumeLayout(false);
            this.gbScale.PerformLayout();
            this.gbDimension.ResumeLayout(false);
            this.gbDimension.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
