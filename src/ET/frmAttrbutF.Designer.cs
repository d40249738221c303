namespace ET
{
	partial class frmAttrbutF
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
			this.cboAtr = new System.Windows.Forms.ComboBox();
			this.lblVal = new System.Windows.Forms.Label();
			this.lbVal = new System.Windows.Forms.ListBox();
			this.chkAvl = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAtr
			// 
			this.lblAtr.AutoSize = true;
			this.lblAtr.Location = new System.Drawing.Point(12, 15);
			this.lblAtr.Name = "lblAtr";
			this.lblAtr.Size = new System.Drawing.Size(46, 13);
			this.lblAtr.TabIndex = 0;
			this.lblAtr.Text = "Attribute";
			// 
			// cboAtr
			// 
			this.cboAtr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAtr.Location = new System.Drawing.Point(80, 12);
			this.cboAtr.Name = "cboAtr";
			this.cboAtr.Size = new System.Drawing.Size(222, 21);
			this.cboAtr.TabIndex = 1;
			this.cboAtr.SelectedIndexChanged += new System.EventHandler(this.cboAtr_SelectedIndexChanged);
			// 
			// lblVal
			// 
			this.lblVal.AutoSize = true;
			this.lblVal.Location = new System.Drawing.Point(12, 44);
			this.lblVal.Name = "lblVal";
			this.lblVal.Size = new System.Drawing.Size(150, 13);
			this.lblVal.TabIndex = 2;
			this.lblVal.Text = "Values (select one or more)";
			// 
			// lbVal
			// 
			this.lbVal.IntegralHeight = false;
			this.lbVal.Location = new System.Drawing.Point(12, 62);
			this.lbVal.Name = "lbVal";
			this.lbVal.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbVal.Size = new System.Drawing.Size(290, 200);
			this.lbVal.TabIndex = 3;
			// 
			// chkAvl
			// 
			this.chkAvl.AutoSize = true;
			this.chkAvl.Location = new System.Drawing.Point(12, 270);
			this.chkAvl.Name = "chkAvl";
			this.chkAvl.Size = new System.Drawing.Size(170, 17);
			this.chkAvl.TabIndex = 4;
			this.chkAvl.Text = "Search the current subset only";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(70, 298);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(170, 298);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmAttrbutF
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 333);
			this.Controls.Add(this.lblAtr);
			this.Controls.Add(this.cboAtr);
			this.Controls.Add(this.lblVal);
			this.Controls.Add(this.lbVal);
			this.Controls.Add(this.chkAvl);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAttrbutF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search by Attribute";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblAtr;
		private System.Windows.Forms.ComboBox cboAtr;
		private System.Windows.Forms.Label lblVal;
		private System.Windows.Forms.ListBox lbVal;
		private System.Windows.Forms.CheckBox chkAvl;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
