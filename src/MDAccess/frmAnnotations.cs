/*
 * Lets the user edit the plot's text and picture annotations on working copies and commit them to
 * PS.Annotations only on OK. Load copies every annotation into alAnn, and LoadList rebuilds the
 * list box and fills the controls from the annotation at index IAnn. Before IAnn changes,
 * SaveCurrent writes the controls back into that copy; this happens on a list selection, on Add
 * and on OK. Cancel closes the dialog and drops the copies, so the plot keeps its old annotations.
 */
using ChartItDB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Adds, edits and removes the text and picture annotations of the current plot
    /// (PS.Annotations). The dialog edits copies; only OK puts them into the plot. Built with an
    /// annotation number it shows that one first; built with -1 it starts on a new annotation
    /// placed at MousePt.
    /// </summary>
    public class frmAnnotations : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        public BasePlot CP;
        /// <summary>Where the user clicked on the plot form (client coordinates).</summary>
        public Point MousePt = new Point();
        /// <summary>Index in alAnn of the annotation shown, -1 for none.</summary>
        private int IAnn;
        /// <summary>
        /// True while LoadList fills the controls, so the SelectedIndexChanged its own list changes
        /// raise neither saves nor reloads.
        /// </summary>
        private bool bLoading;
        /// <summary>
        /// Working copies edited by the dialog; on OK these objects themselves become
        /// PS.Annotations.
        /// </summary>
        private List<AnnotationClass> alAnn = new List<AnnotationClass>();
        private ListBox lbAnnotations;
        private Button btnAdd;
        private Button btnRemove;
        private GroupBox gbAnnotation;
        private Label label1;
        private TextBox txtText;
        private CheckBox chkDisplayText;
        private GroupBox gbPosition;
        private RadioButton rbPlaced;
        private RadioButton rbTop;
        private RadioButton rbBottom;
        private ComboBox cmbPosLRC;
        private CheckBox chkPicture;
        private TextBox txtPicture;
        private Button btnBrowse;
        private Button btnFont;
        private Button btnFontColors;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Opens on the first annotation.
        /// </summary>
        public frmAnnotations(frmMain fMainI) : this(fMainI, 0)
        {
        }

        /// <summary>
        /// With IAnnI -1, Load starts a new annotation at MousePt, so MousePt must be set before
        /// the form loads.
        /// </summary>
        public frmAnnotations(frmMain fMainI, int IAnnI)
        {
            InitializeComponent();
            fMain = fMainI;
            CP = fMain.CP;
            PS = CP.PS;
            IAnn = IAnnI;
        }

        private void frmAnnotations_Load(object sender, EventArgs e)
        {
            foreach (AnnotationClass ac in PS.Annotations)
            {
                // Each annotation is copied so that Cancel leaves the plot's own objects
                // untouched.
                AnnotationClass acCopy = new AnnotationClass(fMain);
                ac.Copy(ref acCopy);
                alAnn.Add(acCopy);
            }
            // Add's SaveCurrent returns at once here because IAnn is still negative.
            if (IAnn < 0)
                btnAdd_Click(null, null);
            else
            {
                // Clamps a number past the end to the last annotation; with no annotations Min(0,
                // -1) gives -1, which empties and disables the editor.
                IAnn = Math.Min(IAnn, alAnn.Count - 1);
                LoadList();
            }
        }

        /// <summary>
        /// Refills the list (its titles follow the edited texts) and shows annotation IAnn.
        /// </summary>
        private void LoadList()
        {
            bLoading = true;
            lbAnnotations.Items.Clear();
            for (int i = 0; i < alAnn.Count; i++)
            {
                // The title is the first line of the text, so "Peak\r\nSecond" lists as "Peak" and
                // an empty text gives "".
                string strTit = alAnn[i].Text.Split('\r', '\n')[0];
                if (strTit.Length == 0 && alAnn[i].Box.bPicture) strTit = Path.GetFileName(alAnn[i].Box.strPictureFile);
                lbAnnotations.Items.Add((i + 1).ToString() + ": " + strTit);
            }
            // Setting -1 clears the selection; the event this raises is ignored because bLoading
            // is set.
            lbAnnotations.SelectedIndex = IAnn;
            gbAnnotation.Enabled = IAnn >= 0;
            btnRemove.Enabled = IAnn >= 0;
            if (IAnn >= 0)
            {
                AnnotationClass ac = alAnn[IAnn];
                txtText.Text = ac.Text;
                chkDisplayText.Checked = ac.bDisplayText;
                rbTop.Checked = ac.IPosition == 1;
                rbBottom.Checked = ac.IPosition == 2;
                // Any code other than 1 or 2 shows as placed.
                rbPlaced.Checked = ac.IPosition != 1 && ac.IPosition != 2;
                // Clamps the stored code into the three combo items, 0 to 2.
                cmbPosLRC.SelectedIndex = Math.Max(0, Math.Min(2, ac.IPosLRC));
                chkPicture.Checked = ac.Box.bPicture;
                txtPicture.Text = ac.Box.strPictureFile;
            }
            // Called directly because a radio button that was already checked raises no
            // CheckedChanged.
            rbPlaced_CheckedChanged(null, null);
            bLoading = false;
        }

        /// <summary>
        /// Writes the controls into annotation IAnn.
        /// </summary>
        private void SaveCurrent()
        {
            if (IAnn < 0) return;
            AnnotationClass ac = alAnn[IAnn];
            ac.Text = txtText.Text;
            // The .Def file keeps the number of text lines before the text.
            ac.NLines = ac.Text.Split('\n').Length;
            ac.bDisplayText = chkDisplayText.Checked;
            // Top is 1, bottom 2, placed 0.
            int IPos = rbTop.Checked ? 1 : (rbBottom.Checked ? 2 : 0);
            // Back to a placed annotation: it stays where it was last drawn.
            if (IPos == 0 && ac.IPosition != 0) ac.Box.SetPercentOffPosFromITopILeft(PS.PlotBox);
            ac.IPosition = IPos;
            ac.IPosLRC = cmbPosLRC.SelectedIndex;
            if (chkPicture.Checked)
            {
                // A picture takes its own size unless the user sized this same picture (2); it
                // is drawn only in an opaque box.
                if (ac.ISizeType != 2 || ac.Box.strPictureFile != txtPicture.Text) ac.ISizeType = 1;
                ac.fntCls.bBackColorTransparent = false;
            }
            else
                ac.ISizeType = 0;
            ac.Box.bPicture = chkPicture.Checked;
            ac.Box.strPictureFile = txtPicture.Text;
        }

        private void lbAnnotations_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by LoadList and the cleared selection.
            if (bLoading || lbAnnotations.SelectedIndex < 0) return;
            // Saves the old annotation before IAnn moves, or its edits would be lost; the reload
            // also refreshes the titles.
            SaveCurrent();
            IAnn = lbAnnotations.SelectedIndex;
            LoadList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SaveCurrent();
            AnnotationClass ac = new AnnotationClass(fMain);
            // The box is placed relative to the plot, and kept as a fraction of the plot box.
            ac.Box.ILeft = Math.Max(0, MousePt.X - PS.LocBox.ILeft);
            ac.Box.ITop = Math.Max(0, MousePt.Y - PS.LocBox.ITop);
            ac.Box.SetPercentOffPosFromITopILeft(PS.PlotBox);
            alAnn.Add(ac);
            IAnn = alAnn.Count - 1;
            LoadList();
            // Focus goes to the text box so the user can type at once.
            txtText.Select();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (IAnn < 0) return;
            alAnn.RemoveAt(IAnn);
            // Shows the annotation that moved into the removed slot, or the new last one: removing
            // index 2 of 3 leaves IAnn = Min(2, 1) = 1, and removing the only one gives -1.
            IAnn = Math.Min(IAnn, alAnn.Count - 1);
            LoadList();
        }

        private void rbPlaced_CheckedChanged(object sender, EventArgs e)
        {
            // Left, right or centre applies only at the top or bottom.
            cmbPosLRC.Enabled = !rbPlaced.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Annotation Picture";
            ofd.Filter = "Pictures (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.wmf;*.emf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.wmf;*.emf|All Files (*.*)|*.*";
            ofd.InitialDirectory = fMain.Pref.DefPicturesDir;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtPicture.Text = ofd.FileName;
                // Checks the picture box for the user; the file and flag reach the annotation at
                // the next SaveCurrent.
                chkPicture.Checked = true;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // The font goes straight into the copy's fntCls, not through SaveCurrent; the disabled
            // group box keeps this from running when IAnn is -1.
            fd.Font = alAnn[IAnn].fntCls.font;
            if (fd.ShowDialog() == DialogResult.OK) alAnn[IAnn].fntCls.font = fd.Font;
        }

        private void btnFontColors_Click(object sender, EventArgs e)
        {
            // Is handed the copy's font class, so Cancel on this dialog still leaves the plot
            // unchanged.
            frmFontColors frmFC = new frmFontColors(fMain, alAnn[IAnn].fntCls, "Annotation");
            frmFC.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The controls have to be saved first, or the last edits would be lost.
            SaveCurrent();
            // An annotation with neither text nor picture shows nothing, so it is dropped.
            alAnn.RemoveAll(ac => ac.Text.Trim().Length == 0 && !ac.Box.bPicture);
            PS.Annotations.Clear();
            PS.Annotations.AddRange(alAnn);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// OK has no DialogResult of its own, so btnOK_Click sets it; Cancel closes with
        /// DialogResult.Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbAnnotations = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gbAnnotation = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.chkDisplayText = new System.Windows.Forms.CheckBox();
            this.gbPosition = new System.Windows.Forms.GroupBox();
            this.rbPlaced = new System.Windows.Forms.RadioButton();
            this.rbTop = new System.Windows.Forms.RadioButton();
            this.rbBottom = new System.Windows.Forms.RadioButton();
            this.cmbPosLRC = new System.Windows.Forms.ComboBox();
            this.chkPicture = new System.Windows.Forms.CheckBox();
            this.txtPicture = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnFontColors = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbAnnotation.SuspendLayout();
            this.gbPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAnnotations
            // 
            this.lbAnnotations.FormattingEnabled = true;
            this.lbAnnotations.Location = new System.Drawing.Point(12, 18);
            this.lbAnnotations.Name = "lbAnnotations";
            this.lbAnnotations.Size = new System.Drawing.Size(180, 212);
            this.lbAnnotations.TabIndex = 0;
            this.lbAnnotations.SelectedIndexChanged += new System.EventHandler(this.lbAnnotations_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 238);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "&Add New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(107, 238);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Text:";
            // 
            // txtText
            // 
            this.txtText.AcceptsReturn = true;
            this.txtText.Location = new System.Drawing.Point(10, 38);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(300, 56);
            this.txtText.TabIndex = 0;
            // 
            // chkDisplayText
            // 
            this.chkDisplayText.AutoSize = true;
            this.chkDisplayText.Location = new System.Drawing.Point(10, 100);
            this.chkDisplayText.Name = "chkDisplayText";
            this.chkDisplayText.TabIndex = 1;
            this.chkDisplayText.Text = "Display Text";
            this.chkDisplayText.UseVisualStyleBackColor = true;
            // 
            // rbPlaced
            // 
            this.rbPlaced.AutoSize = true;
            this.rbPlaced.Location = new System.Drawing.Point(10, 20);
            this.rbPlaced.Name = "rbPlaced";
            this.rbPlaced.TabIndex = 0;
            this.rbPlaced.Text = "Where Placed";
            this.rbPlaced.UseVisualStyleBackColor = true;
            this.rbPlaced.CheckedChanged += new System.EventHandler(this.rbPlaced_CheckedChanged);
            // 
            // rbTop
            // 
            this.rbTop.AutoSize = true;
            this.rbTop.Location = new System.Drawing.Point(118, 20);
            this.rbTop.Name = "rbTop";
            this.rbTop.Size = new System.Drawing.Size(50, 24);
            this.rbTop.TabIndex = 1;
            this.rbTop.Text = "Top";
            this.rbTop.UseVisualStyleBackColor = true;
            // 
            // rbBottom
            // 
            this.rbBottom.AutoSize = true;
            this.rbBottom.Location = new System.Drawing.Point(170, 20);
            this.rbBottom.Name = "rbBottom";
            this.rbBottom.Size = new System.Drawing.Size(66, 24);
            this.rbBottom.TabIndex = 2;
            this.rbBottom.Text = "Bottom";
            this.rbBottom.UseVisualStyleBackColor = true;
            // 
            // cmbPosLRC: index = IPosLRC
            // 
            this.cmbPosLRC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPosLRC.Items.AddRange(new object[] { "Left", "Right", "Center" });
            this.cmbPosLRC.Location = new System.Drawing.Point(240, 18);
            this.cmbPosLRC.Name = "cmbPosLRC";
            this.cmbPosLRC.Size = new System.Drawing.Size(56, 21);
            this.cmbPosLRC.TabIndex = 3;
            // 
            // gbPosition
            // 
            this.gbPosition.Controls.Add(this.rbPlaced);
            this.gbPosition.Controls.Add(this.rbTop);
            this.gbPosition.Controls.Add(this.rbBottom);
            this.gbPosition.Controls.Add(this.cmbPosLRC);
            this.gbPosition.Location = new System.Drawing.Point(10, 124);
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.Size = new System.Drawing.Size(300, 50);
            this.gbPosition.TabIndex = 2;
            this.gbPosition.TabStop = false;
            this.gbPosition.Text = "Position";
            // 
            // chkPicture
            // 
            this.chkPicture.AutoSize = true;
            this.chkPicture.Location = new System.Drawing.Point(10, 184);
            this.chkPicture.Name = "chkPicture";
            this.chkPicture.TabIndex = 3;
            this.chkPicture.Text = "Picture:";
            this.chkPicture.UseVisualStyleBackColor = true;
            // 
            // txtPicture
            // 
            this.txtPicture.Location = new System.Drawing.Point(80, 182);
            this.txtPicture.Name = "txtPicture";
            this.txtPicture.Size = new System.Drawing.Size(196, 20);
            this.txtPicture.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(280, 181);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 22);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(10, 212);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(95, 23);
            this.btnFont.TabIndex = 6;
            this.btnFont.Text = "&Font...";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFontColors
            // 
            this.btnFontColors.Location = new System.Drawing.Point(115, 212);
            this.btnFontColors.Name = "btnFontColors";
            this.btnFontColors.Size = new System.Drawing.Size(95, 23);
            this.btnFontColors.TabIndex = 7;
            this.btnFontColors.Text = "Font Co&lors...";
            this.btnFontColors.UseVisualStyleBackColor = true;
            this.btnFontColors.Click += new System.EventHandler(this.btnFontColors_Click);
            // 
            // gbAnnotation
            // 
            this.gbAnnotation.Controls.Add(this.label1);
            this.gbAnnotation.Controls.Add(this.txtText);
            this.gbAnnotation.Controls.Add(this.chkDisplayText);
            this.gbAnnotation.Controls.Add(this.gbPosition);
            this.gbAnnotation.Controls.Add(this.chkPicture);
            this.gbAnnotation.Controls.Add(this.txtPicture);
            this.gbAnnotation.Controls.Add(this.btnBrowse);
            this.gbAnnotation.Controls.Add(this.btnFont);
            this.gbAnnotation.Controls.Add(this.btnFontColors);
            this.gbAnnotation.Location = new System.Drawing.Point(204, 12);
            this.gbAnnotation.Name = "gbAnnotation";
            this.gbAnnotation.Size = new System.Drawing.Size(320, 249);
            this.gbAnnotation.TabIndex = 3;
            this.gbAnnotation.TabStop = false;
            this.gbAnnotation.Text = "Annotation / Picture";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(172, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(287, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmAnnotations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 310);
            this.Controls.Add(this.lbAnnotations);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.gbAnnotation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnnotations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Annotations / Pictures";
            this.Load += new System.EventHandler(this.frmAnnotations_Load);
            this.gbAnnotation.ResumeLayout(false);
            this.gbAnnotation.PerformLayout();
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
