/*
 * Lets the user pick how plot groups and plot pieces are sorted, and writes the choice into the
 * plot settings of fMain's current plot. The constructor maps the stored codes onto the controls,
 * and only OK maps them back. Cancel or closing the window therefore leaves the settings as they
 * were.
 */
namespace MDAccess
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Sorting of plot groups and plot pieces. ISortGroups and ISortPieces are 0 for no sort, 2
    /// ascending and 3 descending, passed on as the sort direction (IAscDec of SortDimbyValue). ISortByTitle adds 1 when pieces and 2 when groups sort by title rather
    /// than by value.
    /// </summary>
    public class frmSort : Form
    {
        private frmMain fMain;
        private PlotSettings PS;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbGroups;
        private ComboBox cmbSortGroups;
        private CheckBox chkGroupsByTitle;
        private GroupBox gbPieces;
        private ComboBox cmbSortPieces;
        private CheckBox chkPiecesByTitle;
        private CheckBox chkPiecesOnGroup1;
        private CheckBox chkChgSelOrder;

        public frmSort(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.PS = this.fMain.CP.PS;
            this.gbGroups.Text = "Plot Groups: " + this.PS.MD.DimTit[this.PS.IAxisDim[2]];
            this.gbPieces.Text = "Plot Pieces: " + this.PS.MD.DimTit[this.PS.IAxisDim[1]];
            // Turns the stored code into a combo index by closing the gap at 1: 0 gives 0 (No
            // Sort), 2 gives 1 (Ascending) and 3 gives 2 (Descending).
            this.cmbSortGroups.SelectedIndex = this.PS.ISortGroups <= 1 ? this.PS.ISortGroups : this.PS.ISortGroups - 1;
            this.cmbSortPieces.SelectedIndex = this.PS.ISortPieces <= 1 ? this.PS.ISortPieces : this.PS.ISortPieces - 1;
            this.chkGroupsByTitle.Checked = this.PS.ISortByTitle == 2 || this.PS.ISortByTitle == 3;
            // Setting this to true raises chkPiecesByTitle_CheckedChanged, which disables
            // chkPiecesOnGroup1. When it stays false no event fires, and the box keeps its default
            // enabled state.
            this.chkPiecesByTitle.Checked = this.PS.ISortByTitle == 1 || this.PS.ISortByTitle == 3;
            this.chkPiecesOnGroup1.Checked = this.PS.ISortPiecesOnGroup1 == 1;
            this.chkChgSelOrder.Checked = this.PS.IChgSelOrder == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reverses the constructor's mapping: index 1 becomes 2 and index 2 becomes 3, so code
            // 1 is never written here.
            this.PS.ISortGroups = this.cmbSortGroups.SelectedIndex == 0 ? 0 : this.cmbSortGroups.SelectedIndex + 1;
            this.PS.ISortPieces = this.cmbSortPieces.SelectedIndex == 0 ? 0 : this.cmbSortPieces.SelectedIndex + 1;
            // For example, both boxes checked give 1 + 2 = 3, which the constructor reads back as
            // both checked.
            this.PS.ISortByTitle = (this.chkPiecesByTitle.Checked ? 1 : 0) + (this.chkGroupsByTitle.Checked ? 2 : 0);
            this.PS.ISortPiecesOnGroup1 = this.chkPiecesOnGroup1.Checked ? 1 : 0;
            this.PS.IChgSelOrder = this.chkChgSelOrder.Checked ? 1 : 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkPiecesByTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Values of the first group only matter when pieces sort by value.
            this.chkPiecesOnGroup1.Enabled = !this.chkPiecesByTitle.Checked;
        }

        private void InitializeComponent()
        {
            this.gbGroups = new GroupBox();
            this.cmbSortGroups = new ComboBox();
            this.chkGroupsByTitle = new CheckBox();
            this.gbPieces = new GroupBox();
            this.cmbSortPieces = new ComboBox();
            this.chkPiecesByTitle = new CheckBox();
            this.chkPiecesOnGroup1 = new CheckBox();
            this.chkChgSelOrder = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.gbGroups.SuspendLayout();
            this.gbPieces.SuspendLayout();
            this.SuspendLayout();
            this.gbGroups.Controls.Add(this.cmbSortGroups);
            this.gbGroups.Controls.Add(this.chkGroupsByTitle);
            this.gbGroups.Location = new Point(12, 12);
            this.gbGroups.Name = "gbGroups";
            this.gbGroups.Size = new Size(300, 52);
            this.gbGroups.Text = "Plot Groups";
            this.cmbSortGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortGroups.Items.AddRange(new object[] { "No Sort", "Ascending", "Descending" });
            this.cmbSortGroups.Location = new Point(10, 20);
            this.cmbSortGroups.Name = "cmbSortGroups";
            this.cmbSortGroups.Size = new Size(120, 21);
            this.chkGroupsByTitle.AutoSize = true;
            this.chkGroupsByTitle.Location = new Point(145, 22);
            this.chkGroupsByTitle.Name = "chkGroupsByTitle";
            this.chkGroupsByTitle.Text = "By Title (else by Value)";
            this.gbPieces.Controls.Add(this.cmbSortPieces);
            this.gbPieces.Controls.Add(this.chkPiecesByTitle);
            this.gbPieces.Controls.Add(this.chkPiecesOnGroup1);
            this.gbPieces.Location = new Point(12, 72);
            this.gbPieces.Name = "gbPieces";
            this.gbPieces.Size = new Size(300, 74);
            this.gbPieces.Text = "Plot Pieces";
            this.cmbSortPieces.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortPieces.Items.AddRange(new object[] { "No Sort", "Ascending", "Descending" });
            this.cmbSortPieces.Location = new Point(10, 20);
            this.cmbSortPieces.Name = "cmbSortPieces";
            this.cmbSortPieces.Size = new Size(120, 21);
            this.chkPiecesByTitle.AutoSize = true;
            this.chkPiecesByTitle.Location = new Point(145, 22);
            this.chkPiecesByTitle.Name = "chkPiecesByTitle";
            this.chkPiecesByTitle.Text = "By Title (else by Value)";
            this.chkPiecesByTitle.CheckedChanged += new EventHandler(this.chkPiecesByTitle_CheckedChanged);
            this.chkPiecesOnGroup1.AutoSize = true;
            this.chkPiecesOnGroup1.Location = new Point(10, 48);
            this.chkPiecesOnGroup1.Name = "chkPiecesOnGroup1";
            this.chkPiecesOnGroup1.Text = "Sort by Values of the First Plot Group only";
            this.chkChgSelOrder.AutoSize = true;
            this.chkChgSelOrder.Location = new Point(16, 154);
            this.chkChgSelOrder.Name = "chkChgSelOrder";
            this.chkChgSelOrder.Text = "Keep the Sorted Order in the Element Selections";
            this.btnOK.Location = new Point(72, 184);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(176, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 219);
            this.Controls.Add(this.gbGroups);
            this.Controls.Add(this.gbPieces);
            this.Controls.Add(this.chkChgSelOrder);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sort";
            this.gbGroups.ResumeLayout(false);
            this.gbGroups.PerformLayout();
            this.gbPieces.ResumeLayout(false);
            this.gbPieces.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
