/*
 * A modal dialog that shows the current heading location code as a checked radio button and, on
 * OK, writes the chosen code back to the plot settings shared with the current plot. The
 * constructor builds the controls and takes PS from fMain.CP. The Load handler then checks the
 * matching button. Only the OK handler changes PS; Cancel closes through the form's CancelButton
 * and leaves it untouched.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Chooses where the page heading goes (PS.IHeadingLocation). Button k stands for location code
    /// k + 1 (see HeadingLocation). Only OK writes the code; the caller redraws after the dialog
    /// closes.
    /// </summary>
    public class frmHeadingLocation : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbLocation;
        private RadioButton[] rbLocation;

        public frmHeadingLocation(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            PS = fMain.CP.PS;
        }

        private void frmHeadingLocation_Load(object sender, EventArgs e)
        {
            // A code outside 1..4 (5, inside, is set only while drawing) leaves every button
            // unchecked.
            int i = PS.IHeadingLocation - 1;
            if (i >= 0 && i < rbLocation.Length) rbLocation[i].Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // FindIndex gives -1 when no button is checked, so ILoc becomes 0 and the guard below
            // skips any write; the third button gives code 3.
            int ILoc = Array.FindIndex(rbLocation, rb => rb.Checked) + 1;
            // Choosing the code that is already set writes nothing, so choosing user-defined again
            // keeps the box's stored offset.
            if (ILoc > 0 && ILoc != PS.IHeadingLocation)
            {
                // As the main menu does, a user-defined heading starts where it was last drawn.
                if (ILoc == (int)HeadingLocation.UserDefined)
                    PS.HeadingBox.SetPercentOffPosFromITopILeft(PS.PlotBox);
                PS.IHeadingLocation = ILoc;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            string[] strLoc = { "Center", "Left", "Right", "User Defined" };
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
                this.rbLocation[i].Name = "rbLocation" + (i + 1).ToString();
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
            this.gbLocation.Size = new System.Drawing.Size(200, 120);
            this.gbLocation.TabIndex = 0;
            this.gbLocation.TabStop = false;
            this.gbLocation.Text = "Heading Location";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(17, 144);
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
            this.btnCancel.Location = new System.Drawing.Point(132, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmHeadingLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 180);
            this.Controls.Add(this.gbLocation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHeadingLocation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Heading Location";
            this.Load += new System.EventHandler(this.frmHeadingLocation_Load);
            this.gbLocation.ResumeLayout(false);
            this.gbLocation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
