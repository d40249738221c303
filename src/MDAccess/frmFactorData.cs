/*
 * Lets the user view and edit how a plot's data are scaled by a factor: not at all, by one value
 * for everything, by two scale values, or per element of one chosen dimension. On Load the chosen
 * method and three values are read from PS, and OK writes them back. Radio button handlers enable
 * the matching group of inputs; the per-dimension group fills its lists through SetupDataFactorDim
 * and SetupDataFactorElements. Per-element factors and the chosen dimension are written to CP and
 * PS as soon as they change, so Cancel only discards the method and the three text box values.
 */
namespace MDAccess
{
    using MDA;
    using MDGenSubs;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmFactorData : Form
    {
        private Button btnCancel;
        private Button btnHelp;
        private Button btnOK;
        private Button btnSet;
        private ComboBox cmbDim;
        private ComboBox cmbEle;
        private IContainer components;
        /// <summary>
        /// CP, PS and MD are read from the main form once, in the constructor, and every handler
        /// works through them.
        /// </summary>
        private BasePlot CP;
        private GroupBox gbFactorAll;
        private GroupBox gbFactorByDimension;
        private GroupBox gbFactorByScale;
        private GroupBox gbFactorMethod;
        private frmMain fMain;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private clsMDA MD;
        private PlotSettings PS;
        private RadioButton rbAll;
        private RadioButton rbDimension;
        private RadioButton rbFactorOff;
        private RadioButton rbScale;
        private TextBox txtDataFactor;
        private TextBox txtDimensionalFactor;
        private TextBox txtScale1;
        private TextBox txtScale2;

        /// <summary>
        /// InitializeComponent runs first, and fMainI.CP must not be null, since its PS and MD are
        /// read from it at once.
        /// </summary>
        public frmFactorData(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.CP = this.fMain.CP;
            this.PS = this.CP.PS;
            this.MD = this.CP.MD;
        }

        /// <summary>
        /// Passing index 0 and 1.0 selects the first element and shows 1.0 in the factor box.
        /// SetupDataFactorElements first decides whether the new dimension is accepted, and may put
        /// the old one back.
        /// </summary>
        private void cmbDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetupDataFactorElements(0, 1.0);
        }

        private void cmbEle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The element index is made 1-based and mapped through IseDBP for the current
            // dimension before the factor is read.
            this.txtDimensionalFactor.Text = this.CP.DataFactor(this.MD.IseDBP(this.cmbEle.SelectedIndex + 1, this.PS.IDataFactorDim)).ToString();
        }

        /// <summary>
        /// Any factor already stored with Set stays in the plot, and so does a dimension switch
        /// accepted in SetupDataFactorElements.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The help file path is copied from the main form on each click, then the help index opens
        /// at the "Factor Data" keyword.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.fMain.HP.HelpNamespace = this.fMain.Helpfile;
            Help.ShowHelp(this, this.fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Factor Data");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The codes 0 to 3 match the cases in frmFactorData_Load. When no button is checked,
            // the factor is saved as off.
            if (this.rbFactorOff.Checked)
            {
                this.PS.IUseDataFactor = 0;
            }
            else if (this.rbAll.Checked)
            {
                this.PS.IUseDataFactor = 1;
            }
            else if (this.rbScale.Checked)
            {
                this.PS.IUseDataFactor = 2;
            }
            else if (this.rbDimension.Checked)
            {
                this.PS.IUseDataFactor = 3;
            }
            else
            {
                this.PS.IUseDataFactor = 0;
            }
            // All three values are saved whichever method is chosen, so switching methods later
            // keeps them.
            this.PS.DataFactor = MDAGSubs.ValDbl(this.txtDataFactor.Text);
            this.PS.DataFactorScale1 = MDAGSubs.ValDbl(this.txtScale1.Text);
            this.PS.DataFactorScale2 = MDAGSubs.ValDbl(this.txtScale2.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Uses the same 1-based mapping as cmbEle_SelectedIndexChanged: with the third element
        /// selected, index 2 becomes 3 and goes through IseDBP with the current dimension.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            double newValue = MDAGSubs.ValDbl(this.txtDimensionalFactor.Text);
            // The factor is written into the plot at once, not on OK, so Cancel leaves it in
            // place.
            this.CP.DataFactorSet(this.MD.IseDBP(this.cmbEle.SelectedIndex + 1, this.PS.IDataFactorDim), newValue);
            // The list is rebuilt so the new value shows beside its element, and the same element
            // is selected again.
            this.SetupDataFactorElements(this.cmbEle.SelectedIndex, newValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting Checked fires that button's CheckedChanged handler, which enables the matching
        /// group. Code 3 also builds the dimension and element lists. With an unknown code no
        /// handler runs, so the designer state remains: Factor All enabled, the other two groups
        /// disabled.
        /// </summary>
        private void frmFactorData_Load(object sender, EventArgs e)
        {
            // A code outside 0 to 3 leaves no button checked.
            switch (this.PS.IUseDataFactor)
            {
                case 0:
                    this.rbFactorOff.Checked = true;
                    break;

                case 1:
                    this.rbAll.Checked = true;
                    break;

                case 2:
                    this.rbScale.Checked = true;
                    break;

                case 3:
                    this.rbDimension.Checked = true;
                    break;
            }
            this.txtDataFactor.Text = this.PS.DataFactor.ToString();
            this.txtScale1.Text = this.PS.DataFactorScale1.ToString();
            this.txtScale2.Text = this.PS.DataFactorScale2.ToString();
        }

        /// <summary>
        /// Creates the controls and wires every event handler. The scale and dimension groups start
        /// disabled, and the Factor All group starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFactorData));
            this.label1 = new Label();
            this.txtDataFactor = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbFactorAll = new GroupBox();
            this.gbFactorMethod = new GroupBox();
            this.rbFactorOff = new RadioButton();
            this.rbDimension = new RadioButton();
            this.rbScale = new RadioButton();
            this.rbAll = new RadioButton();
            this.gbFactorByScale = new GroupBox();
            this.label3 = new Label();
            this.txtScale2 = new TextBox();
            this.label2 = new Label();
            this.txtScale1 = new TextBox();
            this.gbFactorByDimension = new GroupBox();
            this.txtDimensionalFactor = new TextBox();
            this.label4 = new Label();
            this.cmbEle = new ComboBox();
            this.label5 = new Label();
            this.btnSet = new Button();
            this.cmbDim = new ComboBox();
            this.label6 = new Label();
            this.btnHelp = new Button();
            this.gbFactorAll.SuspendLayout();
            this.gbFactorMethod.SuspendLayout();
            this.gbFactorByScale.SuspendLayout();
            this.gbFactorByDimension.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 0x13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x58, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "The Data Factor:";
            this.txtDataFactor.Location = new Point(0x65, 0x10);
            this.txtDataFactor.Name = "txtDataFactor";
            this.txtDataFactor.Size = new Size(0x51, 20);
            this.txtDataFactor.TabIndex = 2;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(0x41, 0x151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xae, 0x151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.gbFactorAll.Controls.Add(this.label1);
            this.gbFactorAll.Controls.Add(this.txtDataFactor);
            this.gbFactorAll.Location = new Point(12, 0x45);
            this.gbFactorAll.Name = "gbFactorAll";
            this.gbFactorAll.Size = new Size(0x18f, 0x33);
            this.gbFactorAll.TabIndex = 5;
            this.gbFactorAll.TabStop = false;
            this.gbFactorAll.Text = "Factor All";
            this.gbFactorMethod.Controls.Add(this.rbFactorOff);
            this.gbFactorMethod.Controls.Add(this.rbDimension);
            this.gbFactorMethod.Controls.Add(this.rbScale);
            this.gbFactorMethod.Controls.Add(this.rbAll);
            this.gbFactorMethod.Location = new Point(12, 12);
            this.gbFactorMethod.Name = "gbFactorMethod";
            this.gbFactorMethod.Size = new Size(0x18f, 0x33);
            this.gbFactorMethod.TabIndex = 6;
            this.gbFactorMethod.TabStop = false;
            this.gbFactorMethod.Text = "Factor Method";
            this.rbFactorOff.AutoSize = true;
            this.rbFactorOff.Location = new Point(6, 20);
            this.rbFactorOff.Name = "rbFactorOff";
            this.rbFactorOff.Size = new Size(0x48, 0x11);
            this.rbFactorOff.TabIndex = 3;
            this.rbFactorOff.TabStop = true;
            this.rbFactorOff.Text = "Factor Off";
            this.rbFactorOff.UseVisualStyleBackColor = true;
            this.rbFactorOff.CheckedChanged += new EventHandler(this.rbFactorOff_CheckedChanged);
            this.rbDimension.AutoSize = true;
            this.rbDimension.Location = new Point(270, 20);
            this.rbDimension.Name = "rbDimension";
            this.rbDimension.Size = new Size(0x7a, 0x11);
            this.rbDimension.TabIndex = 2;
            this.rbDimension.TabStop = true;
            this.rbDimension.Text = "Factor By Dimension";
            this.rbDimension.UseVisualStyleBackColor = true;
            this.rbDimension.CheckedChanged += new EventHandler(this.rbDimension_CheckedChanged);
            this.rbScale.AutoSize = true;
            this.rbScale.Location = new Point(0xa4, 0x13);
            this.rbScale.Name = "rbScale";
            this.rbScale.Size = new Size(100, 0x11);
            this.rbScale.TabIndex = 1;
            this.rbScale.TabStop = true;
            this.rbScale.Text = "Factor By Scale";
            this.rbScale.UseVisualStyleBackColor = true;
            this.rbScale.CheckedChanged += new EventHandler(this.rbScale_CheckedChanged);
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new Point(0x59, 20);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new Size(0x45, 0x11);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Factor All";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new EventHandler(this.rbAll_CheckedChanged);
            this.gbFactorByScale.Controls.Add(this.label3);
            this.gbFactorByScale.Controls.Add(this.txtScale2);
            this.gbFactorByScale.Controls.Add(this.label2);
            this.gbFactorByScale.Controls.Add(this.txtScale1);
            this.gbFactorByScale.Enabled = false;
            this.gbFactorByScale.Location = new Point(12, 0x7e);
            this.gbFactorByScale.Name = "gbFactorByScale";
            this.gbFactorByScale.Size = new Size(0x18f, 0x33);
            this.gbFactorByScale.TabIndex = 7;
            this.gbFactorByScale.TabStop = false;
            this.gbFactorByScale.Text = "Factor By Scale";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xc6, 0x18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4f, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Scale 2 Factor:";
            this.txtScale2.Location = new Point(0x11b, 20);
            this.txtScale2.Name = "txtScale2";
            this.txtScale2.Size = new Size(0x51, 20);
            this.txtScale2.TabIndex = 6;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x10, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4f, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Scale 1 Factor:";
            this.txtScale1.Location = new Point(0x65, 0x15);
            this.txtScale1.Name = "txtScale1";
            this.txtScale1.Size = new Size(0x51, 20);
            this.txtScale1.TabIndex = 4;
            this.gbFactorByDimension.Controls.Add(this.txtDimensionalFactor);
            this.gbFactorByDimension.Controls.Add(this.label4);
            this.gbFactorByDimension.Controls.Add(this.cmbEle);
            this.gbFactorByDimension.Controls.Add(this.label5);
            this.gbFactorByDimension.Controls.Add(this.btnSet);
            this.gbFactorByDimension.Controls.Add(this.cmbDim);
            this.gbFactorByDimension.Controls.Add(this.label6);
            this.gbFactorByDimension.Enabled = false;
            this.gbFactorByDimension.Location = new Point(12, 0xb7);
            this.gbFactorByDimension.Name = "gbFactorByDimension";
            this.gbFactorByDimension.Size = new Size(0x18f, 0x73);
            this.gbFactorByDimension.TabIndex = 20;
            this.gbFactorByDimension.TabStop = false;
            this.gbFactorByDimension.Text = "Factor by Dimension";
            this.txtDimensionalFactor.Location = new Point(0xb7, 0x4e);
            this.txtDimensionalFactor.Name = "txtDimensionalFactor";
            this.txtDimensionalFactor.Size = new Size(0x51, 20);
            this.txtDimensionalFactor.TabIndex = 0x11;
            this.label4.Location = new Point(0x10, 0x1c);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x40, 0x10);
            this.label4.TabIndex = 12;
            this.label4.Text = "Dimension:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.cmbEle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEle.Location = new Point(80, 0x34);
            this.cmbEle.Name = "cmbEle";
            this.cmbEle.Size = new Size(0xb8, 0x15);
            this.cmbEle.TabIndex = 8;
            this.cmbEle.SelectedIndexChanged += new EventHandler(this.cmbEle_SelectedIndexChanged);
            this.label5.Location = new Point(0x10, 0x4c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x90, 0x18);
            this.label5.TabIndex = 0x10;
            this.label5.Text = "Data Factor:";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSet.Location = new Point(0x11b, 0x4d);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(0x4b, 0x17);
            this.btnSet.TabIndex = 10;
            this.btnSet.Text = "&Set";
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            this.cmbDim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDim.Location = new Point(80, 0x1c);
            this.cmbDim.Name = "cmbDim";
            this.cmbDim.Size = new Size(0xb8, 0x15);
            this.cmbDim.TabIndex = 11;
            this.cmbDim.SelectedIndexChanged += new EventHandler(this.cmbDim_SelectedIndexChanged);
            this.label6.Location = new Point(0x10, 0x34);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x40, 0x10);
            this.label6.TabIndex = 13;
            this.label6.Text = "Element:";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new Point(0x11b, 0x151);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(0x4b, 0x17);
            this.btnHelp.TabIndex = 0x15;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a7, 0x174);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.gbFactorByDimension);
            base.Controls.Add(this.gbFactorAll);
            base.Controls.Add(this.gbFactorByScale);
            base.Controls.Add(this.gbFactorMethod);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmFactorData";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Factor Menu";
            base.Load += new EventHandler(this.frmFactorData_Load);
            this.gbFactorAll.ResumeLayout(false);
            this.gbFactorAll.PerformLayout();
            this.gbFactorMethod.ResumeLayout(false);
            this.gbFactorMethod.PerformLayout();
            this.gbFactorByScale.ResumeLayout(false);
            this.gbFactorByScale.PerformLayout();
            this.gbFactorByDimension.ResumeLayout(false);
            this.gbFactorByDimension.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// These handlers never test Checked, so they also run for the button being unchecked. Each
        /// one sets all three groups, so the handler that runs last decides which group is enabled.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            this.gbFactorAll.Enabled = true;
            this.gbFactorByScale.Enabled = false;
            this.gbFactorByDimension.Enabled = false;
        }

        /// <summary>
        /// This also runs when the button is being unchecked, rebuilding the dimension and element
        /// lists.
        /// </summary>
        private void rbDimension_CheckedChanged(object sender, EventArgs e)
        {
            this.gbFactorAll.Enabled = false;
            this.gbFactorByScale.Enabled = false;
            this.gbFactorByDimension.Enabled = true;
            this.SetupDataFactorDim();
        }

        /// <summary>
        /// The text box values stay as they are and are still saved on OK, so turning the factor
        /// off does not lose them.
        /// </summary>
        private void rbFactorOff_CheckedChanged(object sender, EventArgs e)
        {
            this.gbFactorAll.Enabled = false;
            this.gbFactorByScale.Enabled = false;
            this.gbFactorByDimension.Enabled = false;
        }

        /// <summary>
        /// Enables only the two scale boxes; their values are stored on OK as DataFactorScale1 and
        /// DataFactorScale2.
        /// </summary>
        private void rbScale_CheckedChanged(object sender, EventArgs e)
        {
            this.gbFactorAll.Enabled = false;
            this.gbFactorByScale.Enabled = true;
            this.gbFactorByDimension.Enabled = false;
        }

        /// <summary>
        /// Fills the dimension list with the titles at DimTit indices 1 to NDim, so list index i
        /// shows dimension i + 1.
        /// </summary>
        public void SetupDataFactorDim()
        {
            this.cmbDim.Items.Clear();
            this.cmbDim.BeginUpdate();
            for (int i = 1; i <= this.CP.NDim(); i++)
            {
                this.cmbDim.Items.Add(this.fMain.MD.DimTit[i]);
            }
            this.cmbDim.EndUpdate();
            // Dimensions are 1-based. A stored dimension beyond NDim falls back to the first one;
            // for example, dimension 3 selects index 2.
            this.cmbDim.SelectedIndex = (this.PS.IDataFactorDim <= this.CP.NDim()) ? (this.PS.IDataFactorDim - 1) : 0;
            // Setting SelectedIndex above already ran SetupDataFactorElements with 1.0 through the
            // event. This second call shows the first element's stored factor instead.
            this.SetupDataFactorElements(0, this.CP.DataFactor(this.CP.IseDBP(1, this.PS.IDataFactorDim)));
        }

        /// <summary>
        /// ISetIndex is the 0-based element to select afterwards and SetDataFactor is the value
        /// shown in the factor box. A dimension change is settled first, then the element list is
        /// rebuilt for whichever dimension remains.
        /// </summary>
        public void SetupDataFactorElements(int ISetIndex, double SetDataFactor)
        {
            bool bFactorsSet = false;
            bool bClearFactors = true;
            int selectedIndex = this.cmbDim.SelectedIndex + 1;
            // Switching dimensions discards every per-element factor. The user is asked only when
            // some factor of the previous dimension differs from 1.0; declining puts the previous
            // dimension back in the list.
            if (selectedIndex != this.PS.IDataFactorDim)
            {
                // This scan reads DataFactor by plain element number from 1 to NElmt of the
                // previous dimension, without the IseDBP mapping used elsewhere.
                for (int IEle = 1; IEle <= this.CP.NElmt(this.PS.IDataFactorDim); IEle++)
                {
                    if (this.CP.DataFactor(IEle) != 1.0)
                    {
                        bFactorsSet = true;
                    }
                }
                if (bFactorsSet)
                {
                    bClearFactors = MessageBox.Show("Do you want to clear all Data Factor Settings for the previous Dimension?", "New Data Factor Dimension Selected.", MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                // The new dimension is stored before the resize, and factors 1 to NElmt of the new
                // dimension are then each set to 1.0. For example, if the new dimension has 4
                // elements, four factors become 1.0.
                if (bClearFactors)
                {
                    this.PS.IDataFactorDim = selectedIndex;
                    this.CP.ResizeDataFactor();
                    for (int IEle = 1; IEle <= this.CP.NElmt(selectedIndex); IEle++)
                    {
                        this.CP.DataFactorSet(IEle, 1.0);
                    }
                }
                else
                {
                    // Assigning the index re-enters this method through
                    // cmbDim_SelectedIndexChanged, which now finds the dimensions equal and
                    // rebuilds the element list before this call continues and rebuilds it again.
                    this.cmbDim.SelectedIndex = this.CP.PS.IDataFactorDim - 1;
                    selectedIndex = this.PS.IDataFactorDim;
                    ISetIndex = 0;
                    SetDataFactor = this.CP.DataFactor(this.CP.IseDBP(1, this.PS.IDataFactorDim));
                }
            }
            this.cmbEle.Items.Clear();
            this.cmbEle.BeginUpdate();
            // Each entry shows the title and the current factor, as in "title: 1.5". List position
            // i holds ISel = i + 1, the same mapping that cmbEle_SelectedIndexChanged and
            // btnSet_Click use.
            for (int ISel = 1; ISel <= this.CP.Nse(selectedIndex); ISel++)
            {
                this.cmbEle.Items.Add(this.CP.EtitSel(ISel, selectedIndex) + ": " + this.CP.DataFactor(this.CP.IseDBP(ISel, selectedIndex)).ToString());
            }
            this.cmbEle.EndUpdate();
            // Setting the index fires cmbEle_SelectedIndexChanged, whose text is then overwritten
            // by SetDataFactor. An empty element list makes this assignment throw.
            this.cmbEle.SelectedIndex = ISetIndex;
            this.txtDimensionalFactor.Text = SetDataFactor.ToString();
        }
    }
}
