/*
 * Edits the plot's eight background boxes, plus the component margin, the second plot box and the
 * shading direction. The constructor takes full copies of the boxes in cmbBox order, and
 * cmbBox_SelectedIndexChanged loads the chosen copy into the controls. Every change is written
 * back through StoreBox, which also enables each colour, file or browse control only when its
 * option is checked. OK copies all boxes and settings into PlotSettings, and Cancel leaves them
 * untouched.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Backgrounds of the plot: for each background box (the boxes the .Def file saves) whether it
    /// shows, its colour, shading to a second colour, outline and picture; and the margin between
    /// the plot components, the second plot box and the shading direction. The boxes are edited
    /// in copies, written back on OK.
    /// </summary>
    public class frmBGColors : Form
    {
        private frmMain fMain;
        private PlotSettings PS;
        /// <summary>
        /// The plot's own boxes, at the same index as the cmbBox items.
        /// </summary>
        private MBx[] Boxes;
        /// <summary>
        /// Copies the dialog edits, copied into Boxes only on OK.
        /// </summary>
        private MBx[] HoldBoxes;
        /// <summary>
        /// Set while a box is loaded, because each CheckedChanged or TextChanged would otherwise
        /// store half-loaded values.
        /// </summary>
        private bool bLoading;
        private Button btnOK;
        private Button btnCancel;
        private ComboBox cmbBox;
        private GroupBox gbBox;
        private CheckBox chkShow;
        private Label label1;
        private Button btnColor;
        private CheckBox chkShade;
        private Button btnShadeToColor;
        private CheckBox chkOutline;
        private Button btnOutlineColor;
        private CheckBox chkPicture;
        private TextBox txtPicture;
        private Button btnBrowse;
        private Label label2;
        private NumericUpDown nudInternalMargin;
        private CheckBox chkPlotBox2;
        private Label label3;
        private ComboBox cmbGradient;

        public frmBGColors(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            // In the order of the cmbBox items.
            this.Boxes = new MBx[] { this.PS.PlotBox, this.PS.InternalMarginBox, this.PS.FrameBox, this.PS.LegendBox,
                this.PS.TabularUnderBox, this.PS.XAxisBox, this.PS.Scale1Box, this.PS.Scale2Box };
            this.HoldBoxes = new MBx[this.Boxes.Length];
            for (int i = 0; i < this.Boxes.Length; i++)
            {
                this.HoldBoxes[i] = new MBx();
                this.Boxes[i].CopyFullTo(this.HoldBoxes[i]);
            }
            // Clamped because NumericUpDown throws when Value exceeds its Maximum of 10.
            this.nudInternalMargin.Value = Math.Min(this.nudInternalMargin.Maximum, this.PS.InternalMargin);
            this.chkPlotBox2.Checked = this.PS.bPlotBox2;
            // Directions 1 to 3 map to items 0 to 2, and anything else shows Diagonal, e.g. 0
            // shows as index 2 and is saved back as 3.
            this.cmbGradient.SelectedIndex = (this.PS.IGradientDirection >= 1 && this.PS.IGradientDirection <= 3) ? this.PS.IGradientDirection - 1 : 2;
            // Raises cmbBox_SelectedIndexChanged, which loads box 0 into the controls.
            this.cmbBox.SelectedIndex = 0;
        }

        private void cmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MBx b = this.HoldBoxes[this.cmbBox.SelectedIndex];
            this.bLoading = true;
            this.chkShow.Checked = !b.bOff;
            this.btnColor.BackColor = b.IColor;
            this.chkShade.Checked = b.IShade == 1;
            this.btnShadeToColor.BackColor = b.ShadeToColor;
            this.chkOutline.Checked = b.bBox;
            this.btnOutlineColor.BackColor = b.boxOutlineColor;
            this.chkPicture.Checked = b.bPicture;
            this.txtPicture.Text = b.strPictureFile;
            this.bLoading = false;
            // Called after loading to set the enabled states; it writes back the values just read.
            this.StoreBox();
        }

        /// <summary>Takes the controls into the copy of the box shown.</summary>
        private void StoreBox()
        {
            if (this.bLoading)
                return;
            MBx b = this.HoldBoxes[this.cmbBox.SelectedIndex];
            b.bOff = !this.chkShow.Checked;
            b.IColor = this.btnColor.BackColor;
            b.IShade = this.chkShade.Checked ? 1 : 0;
            b.ShadeToColor = this.btnShadeToColor.BackColor;
            b.bBox = this.chkOutline.Checked;
            b.boxOutlineColor = this.btnOutlineColor.BackColor;
            b.bPicture = this.chkPicture.Checked;
            b.strPictureFile = this.txtPicture.Text;
            this.btnShadeToColor.Enabled = this.chkShade.Checked;
            this.btnOutlineColor.Enabled = this.chkOutline.Checked;
            this.txtPicture.Enabled = this.chkPicture.Checked;
            this.btnBrowse.Enabled = this.chkPicture.Checked;
        }

        private void chg_Changed(object sender, EventArgs e)
        {
            this.StoreBox();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // Shared by the three colour buttons; the button's BackColor holds the colour, and
            // StoreBox reads it from there.
            Button btn = (Button)sender;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btn.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btn.BackColor = dlg.Color;
                this.StoreBox();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Pictures (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All Files (*.*)|*.*";
            dlg.InitialDirectory = this.fMain.Pref.DefPicturesDir;
            if (dlg.ShowDialog() == DialogResult.OK)
                this.txtPicture.Text = dlg.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.Boxes.Length; i++)
            {
                // All eight boxes are copied back, changed or not.
                this.HoldBoxes[i].CopyFullTo(this.Boxes[i]);
            }
            this.PS.InternalMargin = (int)this.nudInternalMargin.Value;
            this.PS.bPlotBox2 = this.chkPlotBox2.Checked;
            this.PS.IGradientDirection = this.cmbGradient.SelectedIndex + 1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.cmbBox = new ComboBox();
            this.gbBox = new GroupBox();
            this.chkShow = new CheckBox();
            this.label1 = new Label();
            this.btnColor = new Button();
            this.chkShade = new CheckBox();
            this.btnShadeToColor = new Button();
            this.chkOutline = new CheckBox();
            this.btnOutlineColor = new Button();
            this.chkPicture = new CheckBox();
            this.txtPicture = new TextBox();
            this.btnBrowse = new Button();
            this.label2 = new Label();
            this.nudInternalMargin = new NumericUpDown();
            this.chkPlotBox2 = new CheckBox();
            this.label3 = new Label();
            this.cmbGradient = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalMargin)).BeginInit();
            this.SuspendLayout();
            this.cmbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBox.Items.AddRange(new object[] { "Whole Plot", "Inside the Margin", "Plot Area", "Legend",
                "Tabular Underneath", "Plot Group Titles", "Scale 1", "Scale 2" });
            this.cmbBox.Location = new Point(16, 12);
            this.cmbBox.Name = "cmbBox";
            this.cmbBox.Size = new Size(200, 21);
            this.cmbBox.SelectedIndexChanged += new EventHandler(this.cmbBox_SelectedIndexChanged);
            this.gbBox.Controls.Add(this.chkShow);
            this.gbBox.Controls.Add(this.label1);
            this.gbBox.Controls.Add(this.btnColor);
            this.gbBox.Controls.Add(this.chkShade);
            this.gbBox.Controls.Add(this.btnShadeToColor);
            this.gbBox.Controls.Add(this.chkOutline);
            this.gbBox.Controls.Add(this.btnOutlineColor);
            this.gbBox.Controls.Add(this.chkPicture);
            this.gbBox.Controls.Add(this.txtPicture);
            this.gbBox.Controls.Add(this.btnBrowse);
            this.gbBox.Location = new Point(12, 40);
            this.gbBox.Name = "gbBox";
            this.gbBox.Size = new Size(330, 160);
            this.gbBox.Text = "Background";
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new Point(10, 20);
            this.chkShow.Name = "chkShow";
            this.chkShow.Text = "Show";
            this.chkShow.CheckedChanged += new EventHandler(this.chg_Changed);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 48);
            this.label1.Name = "label1";
            this.label1.Text = "Color";
            this.btnColor.Location = new Point(200, 43);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(60, 23);
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            this.chkShade.AutoSize = true;
            this.chkShade.Location = new Point(10, 76);
            this.chkShade.Name = "chkShade";
            this.chkShade.Text = "Shade to Color";
            this.chkShade.CheckedChanged += new EventHandler(this.chg_Changed);
            this.btnShadeToColor.Location = new Point(200, 72);
            this.btnShadeToColor.Name = "btnShadeToColor";
            this.btnShadeToColor.Size = new Size(60, 23);
            this.btnShadeToColor.Click += new EventHandler(this.btnColor_Click);
            this.chkOutline.AutoSize = true;
            this.chkOutline.Location = new Point(10, 105);
            this.chkOutline.Name = "chkOutline";
            this.chkOutline.Text = "Outline";
            this.chkOutline.CheckedChanged += new EventHandler(this.chg_Changed);
            this.btnOutlineColor.Location = new Point(200, 101);
            this.btnOutlineColor.Name = "btnOutlineColor";
            this.btnOutlineColor.Size = new Size(60, 23);
            this.btnOutlineColor.Click += new EventHandler(this.btnColor_Click);
            this.chkPicture.AutoSize = true;
            this.chkPicture.Location = new Point(10, 133);
            this.chkPicture.Name = "chkPicture";
            this.chkPicture.Text = "Picture";
            this.chkPicture.CheckedChanged += new EventHandler(this.chg_Changed);
            this.txtPicture.Location = new Point(80, 131);
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.Size = new Size(180, 20);
            this.txtPicture.TextChanged += new EventHandler(this.chg_Changed);
            this.btnBrowse.Location = new Point(266, 129);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(56, 23);
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 212);
            this.label2.Name = "label2";
            this.label2.Text = "Margin between Components:";
            this.nudInternalMargin.Location = new Point(212, 210);
            this.nudInternalMargin.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudInternalMargin.Name = "nudInternalMargin";
            this.nudInternalMargin.Size = new Size(50, 20);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 240);
            this.label3.Name = "label3";
            this.label3.Text = "Shading Direction:";
            this.cmbGradient.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGradient.Items.AddRange(new object[] { "Left to Right", "Bottom to Top", "Diagonal" });
            this.cmbGradient.Location = new Point(142, 237);
            this.cmbGradient.Name = "cmbGradient";
            this.cmbGradient.Size = new Size(120, 21);
            this.chkPlotBox2.AutoSize = true;
            this.chkPlotBox2.Location = new Point(16, 266);
            this.chkPlotBox2.Name = "chkPlotBox2";
            this.chkPlotBox2.Text = "Second Box around the Plot";
            this.btnOK.Location = new Point(80, 298);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(190, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 333);
            this.Controls.Add(this.cmbBox);
            this.Controls.Add(this.gbBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudInternalMargin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbGradient);
            this.Controls.Add(this.chkPlotBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBGColors";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Backgrounds Size and Colors";
            this.gbBox.ResumeLayout(false);
            this.gbBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalMargin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
