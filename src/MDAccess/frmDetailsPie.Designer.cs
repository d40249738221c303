namespace MDAccess
{
    partial class frmDetailsPie
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailsPie));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbScaleType = new System.Windows.Forms.GroupBox();
            this.rbExplodeSelected = new System.Windows.Forms.RadioButton();
            this.rbExplodeAll = new System.Windows.Forms.RadioButton();
            this.rbUnexploded = new System.Windows.Forms.RadioButton();
            this.gbExplodeSelected = new System.Windows.Forms.GroupBox();
            this.clbExplodedElements = new System.Windows.Forms.CheckedListBox();
            this.rbWholePies = new System.Windows.Forms.RadioButton();
            this.rbPieWedges = new System.Windows.Forms.RadioButton();
            this.btnHelp = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbScaleType.SuspendLayout();
            this.gbExplodeSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(101, 248);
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
            this.btnCancel.Location = new System.Drawing.Point(224, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbScaleType
            // 
            this.gbScaleType.Controls.Add(this.rbExplodeSelected);
            this.gbScaleType.Controls.Add(this.rbExplodeAll);
            this.gbScaleType.Controls.Add(this.rbUnexploded);
            this.gbScaleType.Location = new System.Drawing.Point(17, 12);
            this.gbScaleType.Name = "gbScaleType";
            this.gbScaleType.Size = new System.Drawing.Size(488, 52);
            this.gbScaleType.TabIndex = 10;
            this.gbScaleType.TabStop = false;
            this.gbScaleType.Text = "Pie Wedge Explode Type";
            // 
            // rbExplodeSelected
            // 
            this.rbExplodeSelected.AutoSize = true;
            this.rbExplodeSelected.Location = new System.Drawing.Point(300, 19);
            this.rbExplodeSelected.Name = "rbExplodeSelected";
            this.rbExplodeSelected.Size = new System.Drawing.Size(182, 17);
            this.rbExplodeSelected.TabIndex = 12;
            this.rbExplodeSelected.Text = "Explode Selected Pies / Wedges";
            this.rbExplodeSelected.UseVisualStyleBackColor = true;
            this.rbExplodeSelected.CheckedChanged += new System.EventHandler(this.rbExlodeSelected_CheckedChanged);
            // 
            // rbExplodeAll
            // 
            this.rbExplodeAll.AutoSize = true;
            this.rbExplodeAll.Location = new System.Drawing.Point(164, 19);
            this.rbExplodeAll.Name = "rbExplodeAll";
            this.rbExplodeAll.Size = new System.Drawing.Size(77, 17);
            this.rbExplodeAll.TabIndex = 11;
            this.rbExplodeAll.Text = "Explode All";
            this.rbExplodeAll.UseVisualStyleBackColor = true;
            this.rbExplodeAll.CheckedChanged += new System.EventHandler(this.rbExplodeAll_CheckedChanged);
            // 
            // rbUnexploded
            // 
            this.rbUnexploded.AutoSize = true;
            this.rbUnexploded.Checked = true;
            this.rbUnexploded.Location = new System.Drawing.Point(19, 19);
            this.rbUnexploded.Name = "rbUnexploded";
            this.rbUnexploded.Size = new System.Drawing.Size(83, 17);
            this.rbUnexploded.TabIndex = 10;
            this.rbUnexploded.TabStop = true;
            this.rbUnexploded.Text = "UnExploded";
            this.toolTip1.SetToolTip(this.rbUnexploded, "Just One Scale");
            this.rbUnexploded.UseVisualStyleBackColor = true;
            this.rbUnexploded.CheckedChanged += new System.EventHandler(this.rbUnexploded_CheckedChanged);
            // 
            // gbExplodeSelected
            // 
            this.gbExplodeSelected.Controls.Add(this.clbExplodedElements);
            this.gbExplodeSelected.Controls.Add(this.rbWholePies);
            this.gbExplodeSelected.Controls.Add(this.rbPieWedges);
            this.gbExplodeSelected.Enabled = false;
            this.gbExplodeSelected.Location = new System.Drawing.Point(17, 80);
            this.gbExplodeSelected.Name = "gbExplodeSelected";
            this.gbExplodeSelected.Size = new System.Drawing.Size(488, 147);
            this.gbExplodeSelected.TabIndex = 12;
            this.gbExplodeSelected.TabStop = false;
            this.gbExplodeSelected.Text = "Explode Selected Pies / Wedges";
            // 
            // clbExplodedElements
            // 
            this.clbExplodedElements.CheckOnClick = true;
            this.clbExplodedElements.FormattingEnabled = true;
            this.clbExplodedElements.Location = new System.Drawing.Point(7, 43);
            this.clbExplodedElements.Name = "clbExplodedElements";
            this.clbExplodedElements.Size = new System.Drawing.Size(475, 94);
            this.clbExplodedElements.TabIndex = 2;
            this.toolTip1.SetToolTip(this.clbExplodedElements, "Elements to be Scaled by Scale 2");
            // 
            // rbWholePies
            // 
            this.rbWholePies.AutoSize = true;
            this.rbWholePies.Location = new System.Drawing.Point(124, 20);
            this.rbWholePies.Name = "rbWholePies";
            this.rbWholePies.Size = new System.Drawing.Size(79, 17);
            this.rbWholePies.TabIndex = 1;
            this.rbWholePies.Text = "Whole Pies";
            this.toolTip1.SetToolTip(this.rbWholePies, "Plot Group Dimension");
            this.rbWholePies.UseVisualStyleBackColor = true;
            this.rbWholePies.CheckedChanged += new System.EventHandler(this.rbWholePies_CheckedChanged);
            // 
            // rbPieWedges
            // 
            this.rbPieWedges.AutoSize = true;
            this.rbPieWedges.Checked = true;
            this.rbPieWedges.Location = new System.Drawing.Point(19, 20);
            this.rbPieWedges.Name = "rbPieWedges";
            this.rbPieWedges.Size = new System.Drawing.Size(83, 17);
            this.rbPieWedges.TabIndex = 0;
            this.rbPieWedges.TabStop = true;
            this.rbPieWedges.Text = "Pie Wedges";
            this.toolTip1.SetToolTip(this.rbPieWedges, "Plot Piece Dimension");
            this.rbPieWedges.UseVisualStyleBackColor = true;
            this.rbPieWedges.CheckedChanged += new System.EventHandler(this.rbPieWedges_CheckedChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(347, 248);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmDetailsPie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 294);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.gbExplodeSelected);
            this.Controls.Add(this.gbScaleType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetailsPie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pie Plot Type Details";
            this.Load += new System.EventHandler(this.frmPiesDetail_Load);
            this.gbScaleType.ResumeLayout(false);
            this.gbScaleType.PerformLayout();
            this.gbExplodeSelected.ResumeLayout(false);
            this.gbExplodeSelected.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbScaleType;
        private System.Windows.Forms.RadioButton rbExplodeSelected;
        private System.Windows.Forms.RadioButton rbExplodeAll;
        private System.Windows.Forms.RadioButton rbUnexploded;
        private System.Windows.Forms.GroupBox gbExplodeSelected;
        private System.Windows.Forms.RadioButton rbWholePies;
        private System.Windows.Forms.RadioButton rbPieWedges;
        private System.Windows.Forms.CheckedListBox clbExplodedElements;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
