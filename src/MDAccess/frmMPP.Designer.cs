namespace MDAccess
{
    partial class frmMPP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMPP));
            this.gbPlotPages = new System.Windows.Forms.GroupBox();
            this.cmbNPPVert = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNPPHorz = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbMargins = new System.Windows.Forms.GroupBox();
            this.cmbInnerInternalMargin = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOuterInternalMargin = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbMPPOff = new System.Windows.Forms.RadioButton();
            this.rbMPPOn = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.gbAnnotationsPictures = new System.Windows.Forms.GroupBox();
            this.rbContaining = new System.Windows.Forms.RadioButton();
            this.rbContained = new System.Windows.Forms.RadioButton();
            this.gbPlotPages.SuspendLayout();
            this.gbMargins.SuspendLayout();
            this.gbAnnotationsPictures.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlotPages
            // 
            this.gbPlotPages.Controls.Add(this.cmbNPPVert);
            this.gbPlotPages.Controls.Add(this.label2);
            this.gbPlotPages.Controls.Add(this.cmbNPPHorz);
            this.gbPlotPages.Controls.Add(this.label1);
            this.gbPlotPages.Location = new System.Drawing.Point(22, 33);
            this.gbPlotPages.Name = "gbPlotPages";
            this.gbPlotPages.Size = new System.Drawing.Size(324, 85);
            this.gbPlotPages.TabIndex = 0;
            this.gbPlotPages.TabStop = false;
            this.gbPlotPages.Text = "Number of Plot Pages";
            this.gbPlotPages.Enter += new System.EventHandler(this.gbPlotPages_Enter);
            // 
            // cmbNPPVert
            // 
            this.cmbNPPVert.FormattingEnabled = true;
            this.cmbNPPVert.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbNPPVert.Location = new System.Drawing.Point(204, 49);
            this.cmbNPPVert.Name = "cmbNPPVert";
            this.cmbNPPVert.Size = new System.Drawing.Size(66, 21);
            this.cmbNPPVert.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of Vertical Pages:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbNPPHorz
            // 
            this.cmbNPPHorz.FormattingEnabled = true;
            this.cmbNPPHorz.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbNPPHorz.Location = new System.Drawing.Point(204, 23);
            this.cmbNPPHorz.Name = "cmbNPPHorz";
            this.cmbNPPHorz.Size = new System.Drawing.Size(66, 21);
            this.cmbNPPHorz.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Horizontal Pages:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbMargins
            // 
            this.gbMargins.Controls.Add(this.cmbInnerInternalMargin);
            this.gbMargins.Controls.Add(this.label3);
            this.gbMargins.Controls.Add(this.cmbOuterInternalMargin);
            this.gbMargins.Controls.Add(this.label4);
            this.gbMargins.Location = new System.Drawing.Point(22, 134);
            this.gbMargins.Name = "gbMargins";
            this.gbMargins.Size = new System.Drawing.Size(323, 82);
            this.gbMargins.TabIndex = 1;
            this.gbMargins.TabStop = false;
            this.gbMargins.Text = "Plot Page Margins";
            // 
            // cmbInnerInternalMargin
            // 
            this.cmbInnerInternalMargin.FormattingEnabled = true;
            this.cmbInnerInternalMargin.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbInnerInternalMargin.Location = new System.Drawing.Point(204, 49);
            this.cmbInnerInternalMargin.Name = "cmbInnerInternalMargin";
            this.cmbInnerInternalMargin.Size = new System.Drawing.Size(113, 21);
            this.cmbInnerInternalMargin.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(182, 22);
            this.label3.TabIndex = 6;
            this.label3.Text = "Contained Plots Internal Margin:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOuterInternalMargin
            // 
            this.cmbOuterInternalMargin.FormattingEnabled = true;
            this.cmbOuterInternalMargin.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbOuterInternalMargin.Location = new System.Drawing.Point(204, 21);
            this.cmbOuterInternalMargin.Name = "cmbOuterInternalMargin";
            this.cmbOuterInternalMargin.Size = new System.Drawing.Size(113, 21);
            this.cmbOuterInternalMargin.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 22);
            this.label4.TabIndex = 4;
            this.label4.Text = "Containing Plot Internal Margin:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbMPPOff
            // 
            this.rbMPPOff.AutoSize = true;
            this.rbMPPOff.Checked = true;
            this.rbMPPOff.Location = new System.Drawing.Point(22, 7);
            this.rbMPPOff.Name = "rbMPPOff";
            this.rbMPPOff.Size = new System.Drawing.Size(113, 17);
            this.rbMPPOff.TabIndex = 2;
            this.rbMPPOff.TabStop = true;
            this.rbMPPOff.Text = "Multi-Page Plot Off";
            this.rbMPPOff.UseVisualStyleBackColor = true;
            // 
            // rbMPPOn
            // 
            this.rbMPPOn.AutoSize = true;
            this.rbMPPOn.Location = new System.Drawing.Point(183, 7);
            this.rbMPPOn.Name = "rbMPPOn";
            this.rbMPPOn.Size = new System.Drawing.Size(113, 17);
            this.rbMPPOn.TabIndex = 3;
            this.rbMPPOn.Text = "Multi-Page Plot On";
            this.rbMPPOn.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(32, 318);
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
            this.btnCancel.Location = new System.Drawing.Point(146, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(260, 318);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // gbAnnotationsPictures
            // 
            this.gbAnnotationsPictures.Controls.Add(this.rbContaining);
            this.gbAnnotationsPictures.Controls.Add(this.rbContained);
            this.gbAnnotationsPictures.Location = new System.Drawing.Point(22, 233);
            this.gbAnnotationsPictures.Name = "gbAnnotationsPictures";
            this.gbAnnotationsPictures.Size = new System.Drawing.Size(323, 66);
            this.gbAnnotationsPictures.TabIndex = 7;
            this.gbAnnotationsPictures.TabStop = false;
            this.gbAnnotationsPictures.Text = "Annotation/Picture Display";
            // 
            // rbContaining
            // 
            this.rbContaining.AutoSize = true;
            this.rbContaining.Checked = true;
            this.rbContaining.Location = new System.Drawing.Point(14, 19);
            this.rbContaining.Name = "rbContaining";
            this.rbContaining.Size = new System.Drawing.Size(279, 17);
            this.rbContaining.TabIndex = 5;
            this.rbContaining.TabStop = true;
            this.rbContaining.Text = "Display Annotations/Pictures Once for Containing Plot";
            this.rbContaining.UseVisualStyleBackColor = true;
            // 
            // rbContained
            // 
            this.rbContained.AutoSize = true;
            this.rbContained.Location = new System.Drawing.Point(14, 42);
            this.rbContained.Name = "rbContained";
            this.rbContained.Size = new System.Drawing.Size(277, 17);
            this.rbContained.TabIndex = 4;
            this.rbContained.Text = "Repeat Annotations/Pictures for Each Contained Plot";
            this.rbContained.UseVisualStyleBackColor = true;
            // 
            // frmMPP
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(367, 355);
            this.Controls.Add(this.gbAnnotationsPictures);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rbMPPOn);
            this.Controls.Add(this.rbMPPOff);
            this.Controls.Add(this.gbMargins);
            this.Controls.Add(this.gbPlotPages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMPP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi-Page Plot";
            this.Load += new System.EventHandler(this.frm_Load);
            this.gbPlotPages.ResumeLayout(false);
            this.gbMargins.ResumeLayout(false);
            this.gbAnnotationsPictures.ResumeLayout(false);
            this.gbAnnotationsPictures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPlotPages;
        private System.Windows.Forms.ComboBox cmbNPPVert;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbNPPHorz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbMargins;
        private System.Windows.Forms.ComboBox cmbInnerInternalMargin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbOuterInternalMargin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbMPPOff;
        private System.Windows.Forms.RadioButton rbMPPOn;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox gbAnnotationsPictures;
        private System.Windows.Forms.RadioButton rbContaining;
        private System.Windows.Forms.RadioButton rbContained;
    }
}
