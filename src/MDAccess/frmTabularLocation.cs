/*
 * A dialog with five radio buttons built in a loop, where button i stands for tabular code i. Load
 * checks the button matching PS.ITabular, and OK stores the index of the checked button.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Chooses where the tabular values go (PS.ITabular). Button k stands for code k (see
    /// TabularPosition). Only OK writes the code; the caller redraws after the dialog closes.
    /// </summary>
    public class frmTabularLocation : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbLocation;
        private RadioButton[] rbLocation;

        public frmTabularLocation(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            PS = fMain.CP.PS;
        }

        private void frmTabularLocation_Load(object sender, EventArgs e)
        {
            // A code outside 0..4 leaves every button unchecked.
            int i = PS.ITabular;
            // The bounds check keeps an out-of-range stored code from indexing past the array.
            if (i >= 0 && i < rbLocation.Length) rbLocation[i].Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // FindIndex gives -1 when no button is checked, which happens after Load met an
            // out-of-range code. ITabular then keeps its old value, although the dialog still
            // returns OK.
            int ITab = Array.FindIndex(rbLocation, rb => rb.Checked);
            if (ITab >= 0) PS.ITabular = ITab;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            string[] strLoc = { "Off", "Top", "Middle", "Bottom", "Top Diagonal" };
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbLocation = new System.Windows.Forms.GroupBox();
            this.rbLocation = new System.Windows.Forms.RadioButton[strLoc.Length];
            this.gbLocation.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbLocation
            // 
            for (int i = 0; i < strLoc.Length; i++)
            {
                this.rbLocation[i] = new System.Windows.Forms.RadioButton();
                this.rbLocation[i].AutoSize = true;
                this.rbLocation[i].Location = new System.Drawing.Point(16, 20 + 24 * i);
                this.rbLocation[i].Name = "rbLocation" + i.ToString();
                this.rbLocation[i].TabIndex = i;
                this.rbLocation[i].Text = strLoc[i];
                this.rbLocation[i].UseVisualStyleBackColor = true;
                this.gbLocation.Controls.Add(this.rbLocation[i]);
            }
            // 
            // gbLocation
            // 
            this.gbLocation.Location = new System.Drawing.Point(12, 12);
            this.gbLocation.Name = "gbLocation";
            this.gbLocation.Size = new System.Drawing.Size(200, 144);
            this.gbLocation.TabIndex = 0;
            this.gbLocation.TabStop = false;
            this.gbLocation.Text = "Tabular Location";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(17, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(132, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmTabularLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 204);
            this.Controls.Add(this.gbLocation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTabularLocation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tabular Location";
            this.Load += new System.EventHandler(this.frmTabularLocation_Load);
            this.gbLocation.ResumeLayout(false);
            this.gbLocation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
