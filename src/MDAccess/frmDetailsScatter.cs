/*
 * Lets the user give each axis role a plot group, then rewrites the plot-group selection order to
 * match. The constructor chain builds one label and drop-down row per role string, so a subclass
 * can pass more roles. Load fills every drop-down with the titles of the selected groups at index
 * IDim, read from PS.IAxisDim[2]. OK checks that the picks differ, puts the chosen places first
 * and the rest after them in order, writes them back through CP.IseSet and then calls
 * CP.SetSelections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MDAccess
{
    /// <summary>
    /// Scatter plot type details: which plot group goes on which axis. The plot reads its groups in
    /// selection order (the first on scale 1, vertical; the second on scale 2, horizontal), so OK
    /// moves the chosen groups to those places of the plot-group selection and marks the second
    /// in PS.ISeF_ScaleTwo. frmDetailsBubble adds a third role, the bubble size.
    /// </summary>
    public class frmDetailsScatter : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        public BasePlot CP;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbGroups;
        private Label[] lblRole;
        private ComboBox[] cmbRole;

        public frmDetailsScatter(frmMain fMainI)
            : this(fMainI, new string[] { "Vertical Axis (Scale 1):", "Horizontal Axis (Scale 2):" }, "Scatter Plot Type Details")
        {
        }

        /// <summary>
        /// InitializeComponent has to run first because it sizes the role arrays and the form from
        /// strRoles. fMain.CP and its PS are read once here, so the form keeps working on the CP
        /// that was current when it was built.
        /// </summary>
        protected frmDetailsScatter(frmMain fMainI, string[] strRoles, string strTitle)
        {
            InitializeComponent(strRoles, strTitle);
            fMain = fMainI;
            CP = fMain.CP;
            PS = CP.PS;
        }

        private void frmDetailsScatter_Load(object sender, EventArgs e)
        {
            int IDim = PS.IAxisDim[2];
            gbGroups.Text = PS.MD.DimTit[IDim];
            // Every combo lists the selected plot groups; role r starts on the group in place r + 1.
            for (int r = 0; r < cmbRole.Length; r++)
            {
                for (int j = 1; j <= CP.Nse(IDim); j++)
                    cmbRole[r].Items.Add(CP.EtitSel(j, IDim));
                // With fewer groups than roles, the later combos stay unselected (SelectedIndex
                // -1) and OK rejects them. For example, with one group and two roles, role 0 gets
                // index 0 and role 1 stays empty.
                if (r < cmbRole[r].Items.Count) cmbRole[r].SelectedIndex = r;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int IDim = PS.IAxisDim[2];
            List<int> lPlace = new List<int>();
            for (int r = 0; r < cmbRole.Length; r++)
            {
                // Places are 1-based (SelectedIndex + 1). A missing or repeated place returns with
                // the dialog still open and nothing changed.
                if (cmbRole[r].SelectedIndex < 0 || lPlace.Contains(cmbRole[r].SelectedIndex + 1))
                {
                    MessageBox.Show("Choose a different " + PS.MD.DimTit[IDim] + " for each role.", "Plot Groups");
                    return;
                }
                lPlace.Add(cmbRole[r].SelectedIndex + 1);
            }
            // Groups not chosen keep their order after the chosen ones.
            for (int j = 1; j <= CP.Nse(IDim); j++)
                if (!lPlace.Contains(j)) lPlace.Add(j);
            // Every element is read before any IseSet, so writing one place cannot change what a
            // later place reads. For example, with Nse 4 and roles picking places 3 and 1, lPlace
            // becomes 3,1,2,4.
            int[] IEle = lPlace.ConvertAll(j => CP.Ise(j, IDim)).ToArray();
            for (int j = 1; j <= IEle.Length; j++)
            {
                CP.IseSet(j, IDim, IEle[j - 1]);
                // Only the group now in place 2 is flagged; all the others are cleared, so a flag
                // left from an earlier choice is removed.
                PS.ISeF_ScaleTwo.Set(CP.IseDBP(j, IDim), j == 2);
            }
            CP.SetSelections();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(string[] strRoles, string strTitle)
        {
            int n = strRoles.Length;
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbGroups = new System.Windows.Forms.GroupBox();
            this.lblRole = new System.Windows.Forms.Label[n];
            this.cmbRole = new System.Windows.Forms.ComboBox[n];
            this.gbGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRole, cmbRole: one row a role
            // 
            for (int r = 0; r < n; r++)
            {
                this.lblRole[r] = new System.Windows.Forms.Label();
                this.lblRole[r].AutoSize = true;
                this.lblRole[r].Location = new System.Drawing.Point(16, 25 + 28 * r);
                this.lblRole[r].Name = "lblRole" + r.ToString();
                this.lblRole[r].Text = strRoles[r];
                this.cmbRole[r] = new System.Windows.Forms.ComboBox();
                this.cmbRole[r].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbRole[r].Location = new System.Drawing.Point(160, 22 + 28 * r);
                this.cmbRole[r].Name = "cmbRole" + r.ToString();
                this.cmbRole[r].Size = new System.Drawing.Size(170, 21);
                this.cmbRole[r].TabIndex = r;
                this.gbGroups.Controls.Add(this.lblRole[r]);
                this.gbGroups.Controls.Add(this.cmbRole[r]);
            }
            // 
            // gbGroups
            // 
            this.gbGroups.Location = new System.Drawing.Point(12, 12);
            this.gbGroups.Name = "gbGroups";
            this.gbGroups.Size = new System.Drawing.Size(346, 28 * n + 30);
            this.gbGroups.TabIndex = 0;
            this.gbGroups.TabStop = false;
            this.gbGroups.Text = "Plot Groups";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(90, 28 * n + 54);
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
            this.btnCancel.Location = new System.Drawing.Point(205, 28 * n + 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDetailsScatter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 28 * n + 90);
            this.Controls.Add(this.gbGroups);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = this.GetType().Name;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = strTitle;
            this.Load += new System.EventHandler(this.frmDetailsScatter_Load);
            this.gbGroups.ResumeLayout(false);
            this.gbGroups.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
