/*
 * Fills three combo boxes, one per axis, with the same dimension names and selects the current
 * assignment. For MDA databases the names are the dimension titles; otherwise they are the table's
 * column names, with a trailing "None" in the pages box only. One shared SelectedIndexChanged
 * handler keeps the three selections distinct by swapping. intAxisDim records each axis's last
 * choice so a swap knows which dimension to hand back. bLoaded is false while the constructor or
 * the handler sets selections, so those changes do not re-enter the swap. OK applies the choice to
 * the current plot; Cancel leaves it untouched.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Which database dimension goes on the plot pieces (axis 1), plot groups (axis 2) and pages
    /// (axis 3) of the plot types other than the grid (see frmGridLayout). Picking a dimension
    /// that another axis shows swaps the two. MDA databases assign through AxisDimAssign; a table
    /// or query names its columns in CIS (with "None" for no pages) and is rebuilt.
    /// </summary>
    public class frmLayout : Form
    {
        private frmMain fMain;
        private bool bLoaded;
        /// <summary>Index 1 to 3 by axis; index 0 is unused.</summary>
        private ComboBox[] cmbAxis;
        /// <summary>Dimension (combo index + 1) per axis as last chosen.</summary>
        private int[] intAxisDim = new int[4];
        /// <summary>
        /// Number of dimensions or columns offered, not counting "None"; with two or fewer the
        /// pages box is disabled.
        /// </summary>
        private int NDimAvl;
        private Button btnOK;
        private Button btnCancel;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cmbPlotPieces;
        private ComboBox cmbPlotGroups;
        private ComboBox cmbPages;

        public frmLayout(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.cmbAxis = new ComboBox[] { null, this.cmbPlotPieces, this.cmbPlotGroups, this.cmbPages };
            PlotSettings PS = this.fMain.CP.PS;
            if (this.fMain.CP.MD.IsMDA)
            {
                this.NDimAvl = this.fMain.MD.NDim;
                for (int i = 1; i <= this.NDimAvl; i++)
                {
                    for (int a = 1; a <= 3; a++)
                        this.cmbAxis[a].Items.Add(this.fMain.MD.DimTit[i]);
                }
                // IAxisDim is 1-based, so dimension d is combo index d - 1; for example, dimension
                // 3 selects the third title.
                this.cmbPlotPieces.SelectedIndex = PS.IAxisDim[1] - 1;
                this.cmbPlotGroups.SelectedIndex = PS.IAxisDim[2] - 1;
                // With only two dimensions the pages box stays unselected, at index -1.
                if (this.NDimAvl > 2)
                    this.cmbPages.SelectedIndex = PS.IAxisDim[3] - 1;
            }
            else
            {
                this.NDimAvl = PS.CIS.ColNames.Count;
                for (int i = 0; i < this.NDimAvl; i++)
                {
                    for (int a = 1; a <= 3; a++)
                        this.cmbAxis[a].Items.Add(PS.CIS.ColNames[i].ToString());
                }
                this.cmbPages.Items.Add("None");
                // IndexOf returns -1 when the stored name is not among the items, which leaves
                // that box unselected.
                this.cmbPlotPieces.SelectedIndex = this.cmbPlotPieces.Items.IndexOf(PS.CIS.strPPs);
                this.cmbPlotGroups.SelectedIndex = this.cmbPlotGroups.Items.IndexOf(PS.CIS.strPGs);
                this.cmbPages.SelectedIndex = this.cmbPages.Items.IndexOf(PS.CIS.strPPages);
            }
            this.cmbPages.Enabled = this.NDimAvl > 2;
            for (int a = 1; a <= 3; a++)
                this.intAxisDim[a] = this.cmbAxis[a].SelectedIndex + 1;
            this.bLoaded = true;
        }

        private void cmbAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bLoaded)
                return;
            // a is always 1..3, because slot 0 of cmbAxis holds null and never matches a sender.
            int a = Array.IndexOf(this.cmbAxis, sender);
            int iNew = this.cmbAxis[a].SelectedIndex;
            // Cleared so that the selections set in this loop do not call this handler again.
            this.bLoaded = false;
            for (int i = 1; i <= 3; i++)
            {
                if (i != a && this.cmbAxis[i].SelectedIndex == iNew)
                {
                    // The other axis takes this axis' old dimension; when that was "None" it takes
                    // the first column no axis shows.
                    int iOld = this.intAxisDim[a] - 1;
                    // An old index of -1 (nothing selected) is not valid here. Neither is NDimAvl
                    // ("None") for a box that lacks that item. In both cases the axis takes a free
                    // column instead.
                    if (iOld < 0 || iOld >= this.cmbAxis[i].Items.Count)
                        iOld = this.UnusedIndex(i);
                    this.cmbAxis[i].SelectedIndex = iOld;
                    this.intAxisDim[i] = iOld + 1;
                }
            }
            this.intAxisDim[a] = iNew + 1;
            this.bLoaded = true;
        }

        /// <summary>
        /// Returns the first column index that no axis other than IAxis currently selects, scanning
        /// columns in order.
        /// </summary>
        private int UnusedIndex(int IAxis)
        {
            for (int j = 0; j < this.NDimAvl; j++)
            {
                bool bUsed = false;
                for (int a = 1; a <= 3; a++)
                    bUsed = bUsed || (a != IAxis && this.cmbAxis[a].SelectedIndex == j);
                if (!bUsed)
                    return j;
            }
            // Reached only when every column is shown on another axis; setting -1 clears the box's
            // selection.
            return -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BasePlot CP = this.fMain.CP;
            if (CP.MD.IsMDA)
            {
                // Each assignment swaps, and the three dimensions differ, so the later ones leave
                // the earlier axes in place.
                CP.AxisDimAssign(1, this.intAxisDim[1]);
                CP.AxisDimAssign(2, this.intAxisDim[2]);
                // Pages are assigned only when a third dimension exists, matching the disabled box
                // otherwise.
                if (this.NDimAvl > 2)
                    CP.AxisDimAssign(3, this.intAxisDim[3]);
            }
            else
            {
                // The texts are stored before RebuildCIDB runs; a pages box showing "None" stores
                // that word.
                CP.PS.CIS.strPPs = this.cmbPlotPieces.Text;
                CP.PS.CIS.strPGs = this.cmbPlotGroups.Text;
                CP.PS.CIS.strPPages = this.cmbPages.Text;
                CP.RebuildCIDB(2, "Plot Group", this.cmbPlotGroups.Text, CP, false);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbPlotPieces = new ComboBox();
            this.label2 = new Label();
            this.cmbPlotGroups = new ComboBox();
            this.label3 = new Label();
            this.cmbPages = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Plot Pieces:";
            this.cmbPlotPieces.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPlotPieces.Location = new Point(100, 14);
            this.cmbPlotPieces.Name = "cmbPlotPieces";
            this.cmbPlotPieces.Size = new Size(180, 21);
            this.cmbPlotPieces.SelectedIndexChanged += new EventHandler(this.cmbAxis_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Plot Groups:";
            this.cmbPlotGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPlotGroups.Location = new Point(100, 44);
            this.cmbPlotGroups.Name = "cmbPlotGroups";
            this.cmbPlotGroups.Size = new Size(180, 21);
            this.cmbPlotGroups.SelectedIndexChanged += new EventHandler(this.cmbAxis_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Pages:";
            this.cmbPages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPages.Location = new Point(100, 74);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new Size(180, 21);
            this.cmbPages.SelectedIndexChanged += new EventHandler(this.cmbAxis_SelectedIndexChanged);
            this.btnOK.Location = new Point(56, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(164, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPlotPieces);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPlotGroups);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPages);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLayout";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Axis to Database Dimension Association";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
