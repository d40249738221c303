namespace ET
{
	partial class frmTitOrderF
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
			this.lblAtr = new System.Windows.Forms.Label();
			this.lbAtr = new System.Windows.Forms.ListBox();
			this.cmdAdd = new System.Windows.Forms.Button();
			this.cmdRem = new System.Windows.Forms.Button();
			this.lblSrt = new System.Windows.Forms.Label();
			this.lbSrt = new System.Windows.Forms.ListBox();
			this.cmdUp = new System.Windows.Forms.Button();
			this.cmdDn = new System.Windows.Forms.Button();
			this.lblDsp = new System.Windows.Forms.Label();
			this.clbDsp = new System.Windows.Forms.CheckedListBox();
			this.chkSep = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAtr
			// 
			this.lblAtr.AutoSize = true;
			this.lblAtr.Location = new System.Drawing.Point(12, 9);
			this.lblAtr.Name = "lblAtr";
			this.lblAtr.Size = new System.Drawing.Size(150, 13);
			this.lblAtr.TabIndex = 0;
			this.lblAtr.Text = "Attributes";
			// 
			// lbAtr
			// 
			this.lbAtr.IntegralHeight = false;
			this.lbAtr.Location = new System.Drawing.Point(12, 28);
			this.lbAtr.Name = "lbAtr";
			this.lbAtr.Size = new System.Drawing.Size(150, 160);
			this.lbAtr.TabIndex = 1;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Location = new System.Drawing.Point(170, 60);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(60, 23);
			this.cmdAdd.TabIndex = 2;
			this.cmdAdd.Text = "Add >";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// cmdRem
			// 
			this.cmdRem.Location = new System.Drawing.Point(170, 92);
			this.cmdRem.Name = "cmdRem";
			this.cmdRem.Size = new System.Drawing.Size(60, 23);
			this.cmdRem.TabIndex = 3;
			this.cmdRem.Text = "< Remove";
			this.cmdRem.UseVisualStyleBackColor = true;
			this.cmdRem.Click += new System.EventHandler(this.cmdRem_Click);
			// 
			// lblSrt
			// 
			this.lblSrt.AutoSize = true;
			this.lblSrt.Location = new System.Drawing.Point(236, 9);
			this.lblSrt.Name = "lblSrt";
			this.lblSrt.Size = new System.Drawing.Size(220, 13);
			this.lblSrt.TabIndex = 4;
			this.lblSrt.Text = "Hierarchy levels (the last orders the leaves)";
			// 
			// lbSrt
			// 
			this.lbSrt.IntegralHeight = false;
			this.lbSrt.Location = new System.Drawing.Point(236, 28);
			this.lbSrt.Name = "lbSrt";
			this.lbSrt.Size = new System.Drawing.Size(150, 160);
			this.lbSrt.TabIndex = 5;
			// 
			// cmdUp
			// 
			this.cmdUp.Location = new System.Drawing.Point(394, 60);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(60, 23);
			this.cmdUp.TabIndex = 6;
			this.cmdUp.Text = "&Up";
			this.cmdUp.UseVisualStyleBackColor = true;
			this.cmdUp.Click += new System.EventHandler(this.cmdUpDn_Click);
			// 
			// cmdDn
			// 
			this.cmdDn.Location = new System.Drawing.Point(394, 92);
			this.cmdDn.Name = "cmdDn";
			this.cmdDn.Size = new System.Drawing.Size(60, 23);
			this.cmdDn.TabIndex = 7;
			this.cmdDn.Text = "&Down";
			this.cmdDn.UseVisualStyleBackColor = true;
			this.cmdDn.Click += new System.EventHandler(this.cmdUpDn_Click);
			// 
			// lblDsp
			// 
			this.lblDsp.AutoSize = true;
			this.lblDsp.Location = new System.Drawing.Point(12, 198);
			this.lblDsp.Name = "lblDsp";
			this.lblDsp.Size = new System.Drawing.Size(80, 13);
			this.lblDsp.TabIndex = 8;
			this.lblDsp.Text = "Columns shown";
			// 
			// clbDsp
			// 
			this.clbDsp.CheckOnClick = true;
			this.clbDsp.IntegralHeight = false;
			this.clbDsp.Location = new System.Drawing.Point(12, 216);
			this.clbDsp.Name = "clbDsp";
			this.clbDsp.Size = new System.Drawing.Size(442, 100);
			this.clbDsp.TabIndex = 9;
			// 
			// chkSep
			// 
			this.chkSep.AutoSize = true;
			this.chkSep.Location = new System.Drawing.Point(12, 324);
			this.chkSep.Name = "chkSep";
			this.chkSep.Size = new System.Drawing.Size(260, 17);
			this.chkSep.TabIndex = 10;
			this.chkSep.Text = "Hierarchy nodes and leaves in separate panes";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(150, 352);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(240, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmTitOrderF
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 387);
			this.Controls.Add(this.lblAtr);
			this.Controls.Add(this.lbAtr);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.cmdRem);
			this.Controls.Add(this.lblSrt);
			this.Controls.Add(this.lbSrt);
			this.Controls.Add(this.cmdUp);
			this.Controls.Add(this.cmdDn);
			this.Controls.Add(this.lblDsp);
			this.Controls.Add(this.clbDsp);
			this.Controls.Add(this.chkSep);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTitOrderF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Title Order";
			this.Load += new System.EventHandler(this.frmTitOrderF_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblAtr;
		private System.Windows.Forms.ListBox lbAtr;
		private System.Windows.Forms.Button cmdAdd;
		private System.Windows.Forms.Button cmdRem;
		private System.Windows.Forms.Label lblSrt;
		private System.Windows.Forms.ListBox lbSrt;
		private System.Windows.Forms.Button cmdUp;
		private System.Windows.Forms.Button cmdDn;
		private System.Windows.Forms.Label lblDsp;
		private System.Windows.Forms.CheckedListBox clbDsp;
		private System.Windows.Forms.CheckBox chkSep;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
