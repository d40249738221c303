/*
 * Lets the user recolour each plot piece and set the palette, outline, shade-to, shading and
 * image-fill options of the current plot's settings. The constructor copies the colour-slot array
 * and slot count, loads the other controls from PS, and lists one piece per element of the first
 * axis dimension. Picking a colour, restoring the defaults or changing the palette changes only
 * the copy and the controls, and each one repaints the owner-drawn list, whose swatches come from
 * PieceColor. Only btnOK_Click writes anything back into PS.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Colour of each plot piece and how pieces are coloured. Piece J takes colour slot
    /// ((J-1) mod NColors)+1 of PS.IColorOrd (IGetColorNumber); a slot holds a palette number
    /// (up to 100) or, once the user picks a colour, its OLE value (GetColor). The palette, outline
    /// and shade-to colours, shading and image fill are the other settings. The slots are edited
    /// in a copy, so Cancel leaves PS as it was.
    /// </summary>
    public class frmPlotPieceColors : Form
    {
        private frmMain fMain;
        private BasePlot CP;
        private PlotSettings PS;
        private int[] HoldColorOrd;
        private int HoldNColors;
        private Button btnOK;
        private Button btnCancel;
        private ListBox lbPieces;
        private Button btnPieceColor;
        private Button btnDefault;
        private Label label1;
        private ComboBox cmbPalette;
        private CheckBox chkOutlineColor;
        private Button btnOutlineColor;
        private CheckBox chkShadetoColor;
        private Button btnShadetoColor;
        private CheckBox chkShadeFront;
        private CheckBox chkShadeSides;
        private CheckBox chkImageFill;

        public frmPlotPieceColors(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.CP = this.fMain.CP;
            this.PS = this.CP.PS;
            // The array is cloned so slot edits stay in the dialog until OK. HoldNColors likewise
            // holds the number of slots that pieces cycle through.
            this.HoldColorOrd = (int[])this.PS.IColorOrd.Clone();
            this.HoldNColors = this.PS.NColors;
            // PS.IPalette is used directly as the list index, and btnOK_Click stores the index
            // back the same way.
            this.cmbPalette.SelectedIndex = this.PS.IPalette;
            this.chkOutlineColor.Checked = this.PS.IUseOutlineColor == 1;
            this.btnOutlineColor.BackColor = this.PS.OutlineColor;
            this.chkShadetoColor.Checked = this.PS.IUseShadetoColor == 1;
            this.btnShadetoColor.BackColor = this.PS.PlotPieceShadeToColor;
            this.chkShadeFront.Checked = this.PS.IShadeFront == 1;
            this.chkShadeSides.Checked = this.PS.IShadeSides == 1;
            this.chkImageFill.Checked = this.PS.bUseImagePPFillSelection;
            // List item i (0-based) is piece i+1 of the dimension on the first plot axis. DrawItem
            // and the colour button rely on that offset.
            for (int j = 1; j <= this.CP.Nse(this.PS.IAxisDim[1]); j++)
            {
                this.lbPieces.Items.Add(this.CP.EtitSel(j, this.PS.IAxisDim[1]));
            }
        }

        /// <summary>
        /// Slots are 1-based and cycle. With HoldNColors 8, pieces 1 to 8 take slots 1 to 8, piece
        /// 9 takes slot 1 and piece 10 takes slot 2, so this never reads element 0.
        /// </summary>
        private int PieceSlot(int J)
        {
            return ((J - 1) % this.HoldNColors) + 1;
        }

        /// <summary>
        /// Colour of piece J with the palette chosen in the dialog; GetColor reads the palette from
        /// PS, which is put back at once.
        /// </summary>
        public Color PieceColor(int J)
        {
            // The swap lets the swatches preview the palette picked in the combo without leaving
            // that palette in PS.
            int IPaletteHold = this.PS.IPalette;
            this.PS.IPalette = this.cmbPalette.SelectedIndex;
            Color c = this.CP.GetColor(this.HoldColorOrd[this.PieceSlot(J)]);
            this.PS.IPalette = IPaletteHold;
            return c;
        }

        /// <summary>
        /// Gives piece J's slot the colour as an RGB (OLE) value. GetColor reads values up to 100
        /// as palette numbers, so those few near-black reds are moved to blue 1.
        /// </summary>
        public void SetPieceColor(int J, Color c)
        {
            int IOle = ColorTranslator.ToWin32(c);
            // Example: Color.FromArgb(5, 0, 0) gives 5, which becomes 65541, that is red 5, green
            // 0, blue 1.
            if (IOle <= 100)
                IOle += 65536;
            this.HoldColorOrd[this.PieceSlot(J)] = IOle;
            // Every piece that shares the slot changes with it, such as pieces 2 and 10 with 8
            // slots, so the whole list is repainted.
            this.lbPieces.Invalidate();
        }

        private void lbPieces_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1, for example for an empty list, and there is
            // nothing to draw then.
            if (e.Index < 0)
                return;
            e.DrawBackground();
            using (SolidBrush br = new SolidBrush(this.PieceColor(e.Index + 1)))
            {
                // Draws a 30-pixel swatch inset by 2 pixels and outlined in black. The title
                // starts 38 pixels in so it clears the swatch.
                e.Graphics.FillRectangle(br, e.Bounds.Left + 2, e.Bounds.Top + 2, 30, e.Bounds.Height - 4);
            }
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds.Left + 2, e.Bounds.Top + 2, 30, e.Bounds.Height - 4);
            TextRenderer.DrawText(e.Graphics, this.lbPieces.Items[e.Index].ToString(), e.Font, new Point(e.Bounds.Left + 38, e.Bounds.Top + 1), e.ForeColor);
            e.DrawFocusRectangle();
        }

        private void btnPieceColor_Click(object sender, EventArgs e)
        {
            // This also runs on double-click, and it does nothing when no piece is selected.
            if (this.lbPieces.SelectedIndex < 0)
                return;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = this.PieceColor(this.lbPieces.SelectedIndex + 1);
            if (dlg.ShowDialog() == DialogResult.OK)
                this.SetPieceColor(this.lbPieces.SelectedIndex + 1, dlg.Color);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Same colour order as a new plot.
            this.HoldNColors = this.fMain.NDefColors;
            // Creates a new array of Maxcolors entries, filled from slot 1 because slots are read
            // 1-based. PS keeps its own array until OK.
            this.HoldColorOrd = new int[frmMain.Maxcolors];
            for (int i = 1; i <= this.HoldNColors; i++)
            {
                this.HoldColorOrd[i] = this.fMain.IDefColors[i];
            }
            this.lbPieces.Invalidate();
        }

        private void cmbPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swatches are computed from the combo's current index, so a repaint previews the new
            // palette.
            this.lbPieces.Invalidate();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // Shared by the outline and shade-to buttons. The chosen colour lives only in the
            // button's BackColor until btnOK_Click reads it.
            Button btn = (Button)sender;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = btn.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
                btn.BackColor = dlg.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.PS.NColors = this.HoldNColors;
            // The dialog's array itself becomes the slot array of PS.
            this.PS.IColorOrd = this.HoldColorOrd;
            this.PS.IPalette = this.cmbPalette.SelectedIndex;
            this.PS.IUseOutlineColor = this.chkOutlineColor.Checked ? 1 : 0;
            this.PS.OutlineColor = this.btnOutlineColor.BackColor;
            // The pieces are outlined with OutlinePen, a separate object from OutlineColor.
            this.PS.OutlinePen.Color = this.PS.OutlineColor;
            this.PS.IUseShadetoColor = this.chkShadetoColor.Checked ? 1 : 0;
            this.PS.PlotPieceShadeToColor = this.btnShadetoColor.BackColor;
            this.PS.IShadeFront = this.chkShadeFront.Checked ? 1 : 0;
            this.PS.IShadeSides = this.chkShadeSides.Checked ? 1 : 0;
            this.PS.bUseImagePPFillSelection = this.chkImageFill.Checked;
            // btnCancel carries DialogResult.Cancel and is the CancelButton, so Cancel and Esc
            // close the form without running this handler.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// OwnerDrawFixed with 16-pixel items routes painting to lbPieces_DrawItem. The palette
        /// names are added in the order that PS.IPalette indexes, and AcceptButton makes Enter run
        /// btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPieces = new ListBox();
            this.btnPieceColor = new Button();
            this.btnDefault = new Button();
            this.label1 = new Label();
            this.cmbPalette = new ComboBox();
            this.chkOutlineColor = new CheckBox();
            this.btnOutlineColor = new Button();
            this.chkShadetoColor = new CheckBox();
            this.btnShadetoColor = new Button();
            this.chkShadeFront = new CheckBox();
            this.chkShadeSides = new CheckBox();
            this.chkImageFill = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lbPieces.DrawMode = DrawMode.OwnerDrawFixed;
            this.lbPieces.ItemHeight = 16;
            this.lbPieces.Location = new Point(16, 12);
            this.lbPieces.Name = "lbPieces";
            this.lbPieces.Size = new Size(200, 164);
            this.lbPieces.DrawItem += new DrawItemEventHandler(this.lbPieces_DrawItem);
            this.lbPieces.DoubleClick += new EventHandler(this.btnPieceColor_Click);
            this.btnPieceColor.Location = new Point(228, 12);
            this.btnPieceColor.Name = "btnPieceColor";
            this.btnPieceColor.Size = new Size(110, 23);
            this.btnPieceColor.Text = "Piece &Color...";
            this.btnPieceColor.Click += new EventHandler(this.btnPieceColor_Click);
            this.btnDefault.Location = new Point(228, 41);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(110, 23);
            this.btnDefault.Text = "&Default Colors";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(228, 80);
            this.label1.Name = "label1";
            this.label1.Text = "Palette:";
            this.cmbPalette.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPalette.Items.AddRange(new object[] { "Basic", "RGB Values", "RGBY Values", "SeaScape", "Autumn", "Spring", "Lights", "Darks", "Off Whites" });
            this.cmbPalette.Location = new Point(228, 96);
            this.cmbPalette.Name = "cmbPalette";
            this.cmbPalette.Size = new Size(110, 21);
            this.cmbPalette.SelectedIndexChanged += new EventHandler(this.cmbPalette_SelectedIndexChanged);
            this.chkOutlineColor.AutoSize = true;
            this.chkOutlineColor.Location = new Point(16, 190);
            this.chkOutlineColor.Name = "chkOutlineColor";
            this.chkOutlineColor.Text = "Outline Pieces in one Color";
            this.btnOutlineColor.Location = new Point(228, 186);
            this.btnOutlineColor.Name = "btnOutlineColor";
            this.btnOutlineColor.Size = new Size(60, 23);
            this.btnOutlineColor.Click += new EventHandler(this.btnColor_Click);
            this.chkShadetoColor.AutoSize = true;
            this.chkShadetoColor.Location = new Point(16, 219);
            this.chkShadetoColor.Name = "chkShadetoColor";
            this.chkShadetoColor.Text = "Shade all Pieces with one Color";
            this.btnShadetoColor.Location = new Point(228, 215);
            this.btnShadetoColor.Name = "btnShadetoColor";
            this.btnShadetoColor.Size = new Size(60, 23);
            this.btnShadetoColor.Click += new EventHandler(this.btnColor_Click);
            this.chkShadeFront.AutoSize = true;
            this.chkShadeFront.Location = new Point(16, 248);
            this.chkShadeFront.Name = "chkShadeFront";
            this.chkShadeFront.Text = "Shade Fronts";
            this.chkShadeSides.AutoSize = true;
            this.chkShadeSides.Location = new Point(130, 248);
            this.chkShadeSides.Name = "chkShadeSides";
            this.chkShadeSides.Text = "Shade Sides";
            this.chkImageFill.AutoSize = true;
            this.chkImageFill.Location = new Point(16, 274);
            this.chkImageFill.Name = "chkImageFill";
            this.chkImageFill.Text = "Fill Pieces with their Element Images";
            this.btnOK.Location = new Point(80, 306);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(190, 306);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(352, 341);
            this.Controls.Add(this.lbPieces);
            this.Controls.Add(this.btnPieceColor);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPalette);
            this.Controls.Add(this.chkOutlineColor);
            this.Controls.Add(this.btnOutlineColor);
            this.Controls.Add(this.chkShadetoColor);
            this.Controls.Add(this.btnShadetoColor);
            this.Controls.Add(this.chkShadeFront);
            this.Controls.Add(this.chkShadeSides);
            this.Controls.Add(this.chkImageFill);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlotPieceColors";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Plot Piece Coloration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
