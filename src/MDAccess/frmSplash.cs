/*
 * A small fixed white window with no control box and no taskbar entry, showing the main form's
 * caption, the version of frmMain's assembly and a starting message.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Shown by frmMain's timer while the program starts; the next tick disposes it.
    /// </summary>
    public class frmSplash : Form
    {
        public frmMain fMain;
        private Label lblProgram;
        private Label lblVersion;
        private Label lblLoading;

        public frmSplash(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            lblProgram.Text = fMain.Text;
            lblVersion.Text = "Version " + typeof(frmMain).Assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            this.lblProgram = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProgram
            // 
            this.lblProgram.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblProgram.Location = new System.Drawing.Point(10, 30);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(340, 44);
            this.lblProgram.Text = "MDAccess";
            this.lblProgram.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(10, 80);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(340, 20);
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new System.Drawing.Point(10, 120);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(340, 20);
            this.lblLoading.Text = "Starting...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
