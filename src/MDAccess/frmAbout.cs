/*
 * Shows a fixed program title and, on Load, the version of the assembly that contains frmMain. OK
 * is both accept and cancel button, so Enter or Escape closes the form.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Help, About: the program name and version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmMain fMain;
        private Label lblProgram;
        private Label lblVersion;
        private Button btnOK;

        public frmAbout(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // Read at Load, from the assembly holding frmMain rather than this form's type.
            lblVersion.Text = "Version " + typeof(frmMain).Assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            this.lblProgram = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProgram
            // 
            this.lblProgram.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lblProgram.Location = new System.Drawing.Point(12, 12);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(300, 30);
            this.lblProgram.Text = "MDAccess";
            this.lblProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(300, 20);
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(125, 82);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 118);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About MDAccess";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);
        }
    }
}
