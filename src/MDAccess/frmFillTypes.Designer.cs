namespace MDAccess
{
    partial class frmFillTypes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFillTypes));
            this.btnCurrent = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chkFill8 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkFill7 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkFill6 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkFill5 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkFill4 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkFill3 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkFill2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFill1 = new System.Windows.Forms.CheckBox();
            this.chkUseFillTypes = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbFillStyleGroup = new System.Windows.Forms.ComboBox();
            this.chkFillTypesBlack = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCurrent
            // 
            this.btnCurrent.Location = new System.Drawing.Point(214, 116);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(121, 23);
            this.btnCurrent.TabIndex = 65;
            this.btnCurrent.Text = "&Reset to Current";
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(247, 296);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 64;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(138, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 63;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(214, 139);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(121, 23);
            this.btnDefault.TabIndex = 61;
            this.btnDefault.Text = "Reset to &Default";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnClear
            // 
            this.btnClear.Enabled = false;
            this.btnClear.Location = new System.Drawing.Point(214, 162);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(121, 23);
            this.btnClear.TabIndex = 62;
            this.btnClear.Text = "&Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(29, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 60;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 86);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(245, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "(Click check boxes to specify new Fill Type Order.)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(13, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 13);
            this.label9.TabIndex = 58;
            this.label9.Text = "Current Fill Type Order";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 257);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 13);
            this.label8.TabIndex = 57;
            // 
            // chkFill8
            // 
            this.chkFill8.AutoSize = true;
            this.chkFill8.Location = new System.Drawing.Point(92, 256);
            this.chkFill8.Name = "chkFill8";
            this.chkFill8.Size = new System.Drawing.Size(15, 14);
            this.chkFill8.TabIndex = 56;
            this.chkFill8.UseVisualStyleBackColor = true;
            this.chkFill8.Click += new System.EventHandler(this.chkFill8_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 13);
            this.label7.TabIndex = 55;
            // 
            // chkFill7
            // 
            this.chkFill7.AutoSize = true;
            this.chkFill7.Location = new System.Drawing.Point(92, 236);
            this.chkFill7.Name = "chkFill7";
            this.chkFill7.Size = new System.Drawing.Size(15, 14);
            this.chkFill7.TabIndex = 54;
            this.chkFill7.UseVisualStyleBackColor = true;
            this.chkFill7.Click += new System.EventHandler(this.chkFill7_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 13);
            this.label6.TabIndex = 53;
            // 
            // chkFill6
            // 
            this.chkFill6.AutoSize = true;
            this.chkFill6.Location = new System.Drawing.Point(92, 216);
            this.chkFill6.Name = "chkFill6";
            this.chkFill6.Size = new System.Drawing.Size(15, 14);
            this.chkFill6.TabIndex = 52;
            this.chkFill6.UseVisualStyleBackColor = true;
            this.chkFill6.Click += new System.EventHandler(this.chkFill6_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 51;
            // 
            // chkFill5
            // 
            this.chkFill5.AutoSize = true;
            this.chkFill5.Location = new System.Drawing.Point(92, 196);
            this.chkFill5.Name = "chkFill5";
            this.chkFill5.Size = new System.Drawing.Size(15, 14);
            this.chkFill5.TabIndex = 50;
            this.chkFill5.UseVisualStyleBackColor = true;
            this.chkFill5.Click += new System.EventHandler(this.chkFill5_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 49;
            // 
            // chkFill4
            // 
            this.chkFill4.AutoSize = true;
            this.chkFill4.Location = new System.Drawing.Point(92, 176);
            this.chkFill4.Name = "chkFill4";
            this.chkFill4.Size = new System.Drawing.Size(15, 14);
            this.chkFill4.TabIndex = 48;
            this.chkFill4.UseVisualStyleBackColor = true;
            this.chkFill4.Click += new System.EventHandler(this.chkFill4_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 47;
            // 
            // chkFill3
            // 
            this.chkFill3.AutoSize = true;
            this.chkFill3.Location = new System.Drawing.Point(92, 156);
            this.chkFill3.Name = "chkFill3";
            this.chkFill3.Size = new System.Drawing.Size(15, 14);
            this.chkFill3.TabIndex = 46;
            this.chkFill3.UseVisualStyleBackColor = true;
            this.chkFill3.Click += new System.EventHandler(this.chkFill3_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 45;
            // 
            // chkFill2
            // 
            this.chkFill2.AutoSize = true;
            this.chkFill2.Location = new System.Drawing.Point(92, 136);
            this.chkFill2.Name = "chkFill2";
            this.chkFill2.Size = new System.Drawing.Size(15, 14);
            this.chkFill2.TabIndex = 44;
            this.chkFill2.UseVisualStyleBackColor = true;
            this.chkFill2.Click += new System.EventHandler(this.chkFill2_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 43;
            // 
            // chkFill1
            // 
            this.chkFill1.AutoSize = true;
            this.chkFill1.Location = new System.Drawing.Point(92, 116);
            this.chkFill1.Name = "chkFill1";
            this.chkFill1.Size = new System.Drawing.Size(15, 14);
            this.chkFill1.TabIndex = 42;
            this.chkFill1.UseVisualStyleBackColor = true;
            this.chkFill1.Click += new System.EventHandler(this.chkFill1_CheckedChanged);
            // 
            // chkUseFillTypes
            // 
            this.chkUseFillTypes.AutoSize = true;
            this.chkUseFillTypes.Location = new System.Drawing.Point(16, 8);
            this.chkUseFillTypes.Name = "chkUseFillTypes";
            this.chkUseFillTypes.Size = new System.Drawing.Size(182, 17);
            this.chkUseFillTypes.TabIndex = 41;
            this.chkUseFillTypes.Text = "Use Fill Types (otherwise solid fill)";
            this.chkUseFillTypes.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 66;
            this.label11.Text = "Fill Style Group:";
            // 
            // cmbFillStyleGroup
            // 
            this.cmbFillStyleGroup.FormattingEnabled = true;
            this.cmbFillStyleGroup.Items.AddRange(new object[] {
            "Lines",
            "Styles",
            "Patterns"});
            this.cmbFillStyleGroup.Location = new System.Drawing.Point(98, 25);
            this.cmbFillStyleGroup.Name = "cmbFillStyleGroup";
            this.cmbFillStyleGroup.Size = new System.Drawing.Size(100, 21);
            this.cmbFillStyleGroup.TabIndex = 67;
            this.cmbFillStyleGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFillStyleGroup_SelectedIndexChanged);
            // 
            // chkFillTypesBlack
            // 
            this.chkFillTypesBlack.AutoSize = true;
            this.chkFillTypesBlack.Location = new System.Drawing.Point(16, 44);
            this.chkFillTypesBlack.Name = "chkFillTypesBlack";
            this.chkFillTypesBlack.Size = new System.Drawing.Size(295, 17);
            this.chkFillTypesBlack.TabIndex = 68;
            this.chkFillTypesBlack.Text = "Use Black (non-color) Fill Types, Line Types, Mark Types";
            this.chkFillTypesBlack.UseVisualStyleBackColor = true;
            // 
            // frmFillTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 333);
            this.Controls.Add(this.chkFillTypesBlack);
            this.Controls.Add(this.cmbFillStyleGroup);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnCurrent);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chkFill8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkFill7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkFill6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkFill5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkFill4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkFill3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkFill2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkFill1);
            this.Controls.Add(this.chkUseFillTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFillTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fill Types";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmFillTypes_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCurrent;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkFill8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkFill7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkFill6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkFill5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkFill4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkFill3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkFill2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFill1;
        private System.Windows.Forms.CheckBox chkUseFillTypes;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbFillStyleGroup;
        private System.Windows.Forms.CheckBox chkFillTypesBlack;
    }
}
