/*
 * Edits a working copy (HoldFnt) of the passed fontClass through colour buttons and check boxes,
 * and on OK copies it back into fntCls. Each colour button holds its colour as its own BackColor.
 * Every click or tick calls StoreFont, which reads the buttons and boxes into the copy, disables
 * the controls that don't apply and repaints the sample label. Cancel leaves fntCls and PS as they
 * were.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Colours and box of one text group (fntCls): text colour, background (transparent, plain or
    /// shaded to a second colour) and the box around it. For the Legend and Tabular groups it also
    /// sets whether their texts take the plot piece colours (bLegTitColor, bTabColor). The
    /// settings are edited in a copy, written back on OK.
    /// </summary>
    public class frmFontColors : Form
    {
        private frmMain fMain;
        private PlotSettings PS;
        private fontClass fntCls;
        /// <summary>
        /// Filled from fntCls in the constructor and handed back to it by Copy in OK; fntCls itself
        /// is written only there.
        /// </summary>
        private fontClass HoldFnt = new fontClass();
        private string strFontType;
        /// <summary>
        /// Set while the constructor loads the controls, so the CheckedChanged events they raise
        /// don't run StoreFont on half-loaded state.
        /// </summary>
        private bool bLoading;
        private Button btnOK;
        private Button btnCancel;
        private Label lblSample;
        private Label label1;
        private Button btnForeColor;
        private CheckBox chkBackTransparent;
        private Button btnBackColor;
        private CheckBox chkBackShadeto;
        private Button btnShadetoColor;
        private CheckBox chkBox;
        private Button btnBoxColor;
        private CheckBox chkPieceColors;

        public frmFontColors(frmMain fMainI, fontClass fntClsI, string strFontTypeI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            this.fntCls = fntClsI;
            this.strFontType = strFontTypeI;
            this.fntCls.Copy(this.HoldFnt);
            this.Text = this.strFontType + " Font Colors";
            this.bLoading = true;
            this.btnForeColor.BackColor = this.HoldFnt.foreColor;
            this.btnBackColor.BackColor = this.HoldFnt.backColor;
            this.btnShadetoColor.BackColor = this.HoldFnt.backShadetoColor;
            this.btnBoxColor.BackColor = this.HoldFnt.boxColor;
            this.chkBackTransparent.Checked = this.HoldFnt.bBackColorTransparent;
            this.chkBackShadeto.Checked = this.HoldFnt.bBackColorShadeto;
            this.chkBox.Checked = this.HoldFnt.bBox;
            this.chkPieceColors.Visible = this.strFontType == "Legend" || this.strFontType == "Tabular";
            // For other font types this reads bTabColor into a box that stays hidden, and OK never
            // writes it back for them.
            this.chkPieceColors.Checked = this.strFontType == "Legend" ? this.PS.bLegTitColor : this.PS.bTabColor;
            this.bLoading = false;
            // Runs after bLoading is cleared, so the enabled states and the sample match the
            // loaded values from the start.
            this.StoreFont();
        }

        /// <summary>Takes the controls into the copy and shows it on the sample.</summary>
        private void StoreFont()
        {
            if (this.bLoading)
                return;
            this.HoldFnt.foreColor = this.btnForeColor.BackColor;
            this.HoldFnt.backColor = this.btnBackColor.BackColor;
            this.HoldFnt.backShadetoColor = this.btnShadetoColor.BackColor;
            this.HoldFnt.boxColor = this.btnBoxColor.BackColor;
            this.HoldFnt.bBackColorTransparent = this.chkBackTransparent.Checked;
            this.HoldFnt.bBackColorShadeto = this.chkBackShadeto.Checked;
            this.HoldFnt.bBox = this.chkBox.Checked;
            this.btnBackColor.Enabled = !this.chkBackTransparent.Checked;
            this.chkBackShadeto.Enabled = !this.chkBackTransparent.Checked;
            // The shade-to colour only applies to an opaque, shaded background. For example,
            // ticking Transparent disables it even when shading is ticked.
            this.btnShadetoColor.Enabled = !this.chkBackTransparent.Checked && this.chkBackShadeto.Checked;
            this.btnBoxColor.Enabled = this.chkBox.Checked;
            this.lblSample.Font = this.HoldFnt.font;
            this.lblSample.ForeColor = this.HoldFnt.foreColor;
            // A transparent background shows as the form colour on the sample. The shade-to colour
            // is never drawn on the sample.
            this.lblSample.BackColor = this.HoldFnt.bBackColorTransparent ? this.BackColor : this.HoldFnt.backColor;
            this.lblSample.BorderStyle = this.HoldFnt.bBox ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // One handler serves all four colour buttons. The chosen colour is kept as the
            // button's BackColor, which StoreFont reads; cancelling the colour dialog changes
            // nothing.
            Button btn = (Button)sender;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btn.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btn.BackColor = dlg.Color;
                this.StoreFont();
            }
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            this.StoreFont();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.HoldFnt.Copy(this.fntCls);
            // chkPieceColors has no change handler, so its state is read only here, and only for
            // the two types that show it.
            if (this.strFontType == "Legend")
                this.PS.bLegTitColor = this.chkPieceColors.Checked;
            else if (this.strFontType == "Tabular")
                this.PS.bTabColor = this.chkPieceColors.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblSample = new Label();
            this.label1 = new Label();
            this.btnForeColor = new Button();
            this.chkBackTransparent = new CheckBox();
            this.btnBackColor = new Button();
            this.chkBackShadeto = new CheckBox();
            this.btnShadetoColor = new Button();
            this.chkBox = new CheckBox();
            this.btnBoxColor = new Button();
            this.chkPieceColors = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblSample.Location = new Point(16, 12);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new Size(260, 40);
            this.lblSample.Text = "Sample Text 123.45";
            this.lblSample.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 67);
            this.label1.Name = "label1";
            this.label1.Text = "Text Color";
            this.btnForeColor.Location = new Point(200, 62);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new Size(60, 23);
            this.btnForeColor.Click += new EventHandler(this.btnColor_Click);
            this.chkBackTransparent.AutoSize = true;
            this.chkBackTransparent.Location = new Point(16, 95);
            this.chkBackTransparent.Name = "chkBackTransparent";
            this.chkBackTransparent.Text = "Transparent Background";
            this.chkBackTransparent.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            this.btnBackColor.Location = new Point(200, 91);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new Size(60, 23);
            this.btnBackColor.Click += new EventHandler(this.btnColor_Click);
            this.chkBackShadeto.AutoSize = true;
            this.chkBackShadeto.Location = new Point(16, 124);
            this.chkBackShadeto.Name = "chkBackShadeto";
            this.chkBackShadeto.Text = "Shade Background to Color";
            this.chkBackShadeto.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            this.btnShadetoColor.Location = new Point(200, 120);
            this.btnShadetoColor.Name = "btnShadetoColor";
            this.btnShadetoColor.Size = new Size(60, 23);
            this.btnShadetoColor.Click += new EventHandler(this.btnColor_Click);
            this.chkBox.AutoSize = true;
            this.chkBox.Location = new Point(16, 153);
            this.chkBox.Name = "chkBox";
            this.chkBox.Text = "Box around Text";
            this.chkBox.CheckedChanged += new EventHandler(this.chk_CheckedChanged);
            this.btnBoxColor.Location = new Point(200, 149);
            this.btnBoxColor.Name = "btnBoxColor";
            this.btnBoxColor.Size = new Size(60, 23);
            this.btnBoxColor.Click += new EventHandler(this.btnColor_Click);
            this.chkPieceColors.AutoSize = true;
            this.chkPieceColors.Location = new Point(16, 182);
            this.chkPieceColors.Name = "chkPieceColors";
            this.chkPieceColors.Text = "Texts in their Plot Piece Colors";
            this.btnOK.Location = new Point(60, 214);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 249);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnForeColor);
            this.Controls.Add(this.chkBackTransparent);
            this.Controls.Add(this.btnBackColor);
            this.Controls.Add(this.chkBackShadeto);
            this.Controls.Add(this.btnShadetoColor);
            this.Controls.Add(this.chkBox);
            this.Controls.Add(this.btnBoxColor);
            this.Controls.Add(this.chkPieceColors);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFontColors";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Font Colors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
