/*
 * Views, adds and deletes the calculated elements of one dimension of a clsMDA. Each add or delete
 * goes straight through MD.AddCalc or MD.RemoveCalc and sets bChanged. Choosing a dimension sets
 * IDim and refills the calculation list and both element check lists from MD.EleTabs[IDim].
 * Positions in the check lists are element numbers less one. A calculation type maps to a cmbType
 * position as its numeric value less one, so the combo items must stay in the order of CalcType's
 * values.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MDA
{
    /// <summary>
    /// The calculations dialog of an MDA database (clsMDA.EditCalcs): lists the calculated
    /// elements of a dimension, shows one, adds a new one from the elements there, deletes one.
    /// Changes go to the database at once.
    /// </summary>
    public class frmCalcs : Form
    {
        private Label lblDim;
        private ComboBox cmbDim;
        private Label lblCalcs;
        private ListBox lbCalcs;
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblList;
        private CheckedListBox clbList;
        private Label lblList2;
        private CheckedListBox clbList2;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnHelp;
        private Button btnClose;

        public bool bChanged;   // a calculation was added or deleted
        clsMDA MD;
        int IDim;

        public frmCalcs(clsMDA MDI, int IDimI)
        {
            InitializeComponent();
            MD = MDI;
            cmbType.Items.AddRange(new object[] { "Summation", "Difference", "To Item Code", "To Item Code List" });
            cmbType.SelectedIndex = 0;
            for (int d = 1; d <= MD.NDim; d++) cmbDim.Items.Add(MD.DimTit[d]);
            // IDimI is 1-based. Changing the selection raises cmbDim_SelectedIndexChanged, which
            // sets IDim and fills the lists.
            cmbDim.SelectedIndex = IDimI - 1;
        }

        private void InitializeComponent()
        {
            this.lblDim = new Label();
            this.cmbDim = new ComboBox();
            this.lblCalcs = new Label();
            this.lbCalcs = new ListBox();
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.lblList = new Label();
            this.clbList = new CheckedListBox();
            this.lblList2 = new Label();
            this.clbList2 = new CheckedListBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnHelp = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblDim.Location = new Point(10, 12);
            this.lblDim.Size = new Size(70, 20);
            this.lblDim.Text = "Dimension:";
            this.cmbDim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDim.Location = new Point(85, 9);
            this.cmbDim.Size = new Size(250, 21);
            this.cmbDim.SelectedIndexChanged += new EventHandler(this.cmbDim_SelectedIndexChanged);
            this.lblCalcs.Location = new Point(10, 42);
            this.lblCalcs.Size = new Size(180, 16);
            this.lblCalcs.Text = "Calculations";
            this.lbCalcs.Location = new Point(10, 60);
            this.lbCalcs.Size = new Size(180, 290);
            this.lbCalcs.SelectedIndexChanged += new EventHandler(this.lbCalcs_SelectedIndexChanged);
            this.lblTitle.Location = new Point(200, 42);
            this.lblTitle.Size = new Size(40, 16);
            this.lblTitle.Text = "Title:";
            this.txtTitle.Location = new Point(245, 39);
            this.txtTitle.Size = new Size(175, 20);
            this.lblType.Location = new Point(430, 42);
            this.lblType.Size = new Size(40, 16);
            this.lblType.Text = "Type:";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(475, 39);
            this.cmbType.Size = new Size(135, 21);
            this.lblList.Location = new Point(200, 70);
            this.lblList.Size = new Size(200, 30);
            this.lblList.Text = "Add (Difference: first less the rest; To Item Code: first)";
            this.clbList.CheckOnClick = true;
            this.clbList.Location = new Point(200, 100);
            this.clbList.Size = new Size(200, 250);
            this.lblList2.Location = new Point(410, 70);
            this.lblList2.Size = new Size(200, 30);
            this.lblList2.Text = "Subtract (Summation, Difference)";
            this.clbList2.CheckOnClick = true;
            this.clbList2.Location = new Point(410, 100);
            this.clbList2.Size = new Size(200, 250);
            this.btnAdd.Location = new Point(200, 362);
            this.btnAdd.Size = new Size(110, 25);
            this.btnAdd.Text = "Add Calculation";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(10, 362);
            this.btnDelete.Size = new Size(110, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnHelp.Location = new Point(450, 362);
            this.btnHelp.Size = new Size(75, 25);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(535, 362);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "Close";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(622, 398);
            this.Controls.AddRange(new Control[] { this.lblDim, this.cmbDim, this.lblCalcs, this.lbCalcs, this.lblTitle, this.txtTitle,
                this.lblType, this.cmbType, this.lblList, this.clbList, this.lblList2, this.clbList2,
                this.btnAdd, this.btnDelete, this.btnHelp, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calculations";
            this.ResumeLayout(false);
        }

        void ShowLists()
        {
            clsEleTab ET = MD.EleTabs[IDim];
            lbCalcs.Items.Clear();
            // The handlers read Calcs at list position plus one.
            foreach (clsCalculation C in ET.Calcs) lbCalcs.Items.Add(C.Etit);
            clbList.Items.Clear();
            clbList2.Items.Clear();
            // Both boxes hold the same elements in the same order, so index i in either box is
            // element i + 1.
            for (int i = 1; i <= ET.NElmtA; i++)
            {
                clbList.Items.Add(ET.Etit(i));
                clbList2.Items.Add(ET.Etit(i));
            }
        }

        private void cmbDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDim = cmbDim.SelectedIndex + 1;
            ShowLists();
        }

        private void lbCalcs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbCalcs.SelectedIndex < 0) return;
            clsEleTab ET = MD.EleTabs[IDim];
            clsCalculation C = (clsCalculation)ET.Calcs[lbCalcs.SelectedIndex + 1];
            txtTitle.Text = C.Etit;
            cmbType.SelectedIndex = (int)C.IType - 1;
            // Both boxes are cleared before ticking; one count serves for both because they are
            // filled identically.
            for (int i = 0; i < clbList.Items.Count; i++) { clbList.SetItemChecked(i, false); clbList2.SetItemChecked(i, false); }
            // To Item Code List keeps its elements in List3, and every other type keeps them in
            // List.
            ArrayList L = C.IType == CalcType.ToItemCodeList ? C.List3 : C.List;
            for (int i = 0; i < L.Count; i++)
            {
                int IPos = ET.FindCalcIDPos((int)L[i]);
                // A position of 0 is skipped. For Difference, the first element in List is ticked
                // on the left and the rest on the right; for example, List 7,9,4 ticks 7 under Add
                // and 9 and 4 under Subtract.
                if (IPos > 0) (C.IType == CalcType.Difference && i > 0 ? clbList2 : clbList).SetItemChecked(IPos - 1, true);
            }
            foreach (int ID in C.List2)
                if (ET.FindCalcIDPos(ID) > 0) clbList2.SetItemChecked(ET.FindCalcIDPos(ID) - 1, true);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            clsEleTab ET = MD.EleTabs[IDim];
            clsCalculation C = new clsCalculation();
            C.Etit = txtTitle.Text.Trim();
            C.IType = (CalcType)(cmbType.SelectedIndex + 1);
            ArrayList L = C.IType == CalcType.ToItemCodeList ? C.List3 : C.List;
            foreach (int i in clbList.CheckedIndices) L.Add(ET.EleID(i + 1));
            // To Item Code keeps only the first element ticked.
            if (C.IType == CalcType.ToItemCode && L.Count > 1) L.RemoveRange(1, L.Count - 1);
            if (C.IType == CalcType.Summation || C.IType == CalcType.Difference)
                foreach (int i in clbList2.CheckedIndices) (C.IType == CalcType.Summation ? C.List2 : C.List).Add(ET.EleID(i + 1));
            // The check runs after the lists are built, so a type whose box was left empty is
            // caught here.
            if (C.Etit.Length == 0 || C.List.Count + C.List2.Count + C.List3.Count == 0)
            {
                MessageBox.Show("A Calculation needs a Title and at least one Element.", "Calculation not Added", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The calculation is stored at once; ShowLists then refills the boxes, which also
            // clears the ticks.
            MD.AddCalc(IDim, C);
            bChanged = true;
            ShowLists();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbCalcs.SelectedIndex < 0) return;
            // Deletion is by 1-based position in the calculation list.
            MD.RemoveCalc(IDim, lbCalcs.SelectedIndex + 1);
            bChanged = true;
            ShowLists();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the database's help file at the keyword index entry "Calculations".
            Help.ShowHelp(this, MD.HelpFile, HelpNavigator.KeywordIndex, "Calculations");
        }
    }
}
