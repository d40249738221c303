namespace ET
{
	partial class TitSrch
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
			this.lblSrch = new System.Windows.Forms.Label();
			this.rbBegin = new System.Windows.Forms.RadioButton();
			this.rbContain = new System.Windows.Forms.RadioButton();
			this.txtSrch = new System.Windows.Forms.TextBox();
			this.chkCase = new System.Windows.Forms.CheckBox();
			this.chkAvl = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSrch
			// 
			this.lblSrch.AutoSize = true;
			this.lblSrch.Location = new System.Drawing.Point(12, 15);
			this.lblSrch.Name = "lblSrch";
			this.lblSrch.Size = new System.Drawing.Size(80, 13);
			this.lblSrch.TabIndex = 0;
			this.lblSrch.Text = "Find titles that";
			// 
			// rbBegin
			// 
			this.rbBegin.AutoSize = true;
			this.rbBegin.Checked = true;
			this.rbBegin.Location = new System.Drawing.Point(110, 13);
			this.rbBegin.Name = "rbBegin";
			this.rbBegin.Size = new System.Drawing.Size(75, 17);
			this.rbBegin.TabIndex = 1;
			this.rbBegin.TabStop = true;
			this.rbBegin.Text = "begin with";
			// 
			// rbContain
			// 
			this.rbContain.AutoSize = true;
			this.rbContain.Location = new System.Drawing.Point(200, 13);
			this.rbContain.Name = "rbContain";
			this.rbContain.Size = new System.Drawing.Size(61, 17);
			this.rbContain.TabIndex = 2;
			this.rbContain.Text = "contain";
			// 
			// txtSrch
			// 
			this.txtSrch.Location = new System.Drawing.Point(12, 40);
			this.txtSrch.Name = "txtSrch";
			this.txtSrch.Size = new System.Drawing.Size(290, 20);
			this.txtSrch.TabIndex = 3;
			// 
			// chkCase
			// 
			this.chkCase.AutoSize = true;
			this.chkCase.Location = new System.Drawing.Point(12, 70);
			this.chkCase.Name = "chkCase";
			this.chkCase.Size = new System.Drawing.Size(83, 17);
			this.chkCase.TabIndex = 4;
			this.chkCase.Text = "Match case";
			// 
			// chkAvl
			// 
			this.chkAvl.AutoSize = true;
			this.chkAvl.Location = new System.Drawing.Point(110, 70);
			this.chkAvl.Name = "chkAvl";
			this.chkAvl.Size = new System.Drawing.Size(170, 17);
			this.chkAvl.TabIndex = 5;
			this.chkAvl.Text = "Search the current subset only";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(70, 100);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&Search";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(170, 100);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// TitSrch
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 135);
			this.Controls.Add(this.lblSrch);
			this.Controls.Add(this.rbBegin);
			this.Controls.Add(this.rbContain);
			this.Controls.Add(this.txtSrch);
			this.Controls.Add(this.chkCase);
			this.Controls.Add(this.chkAvl);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TitSrch";
			this.ShowInTaskbar = false;
			this.Text = "Search Titles";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSrch;
		private System.Windows.Forms.RadioButton rbBegin;
		private System.Windows.Forms.RadioButton rbContain;
		private System.Windows.Forms.TextBox txtSrch;
		private System.Windows.Forms.CheckBox chkCase;
		private System.Windows.Forms.CheckBox chkAvl;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
