/*
 * Keeps a working copy of every dimension's selected element positions in mSel. GetSel fills it
 * from the element tables, the Add, Remove, All and None buttons edit it, and ShowLists redraws
 * both lists for the dimension in IDim. Changing the combo box only switches which dimension is
 * shown, so edits to other dimensions are kept until OK, when PutSel writes every dimension back.
 * The Calculations button writes the copy, lets the calculations dialog change the tables, then
 * rereads them so copy and tables agree. Element positions are 1-based, list box indices 0-based.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MDA
{
    /// <summary>
    /// The element selection dialog of an MDA database (clsMDA.Present): the elements of a
    /// dimension on the left, the selected ones, in the order they are shown, on the right.
    /// The selections are written back to the element tables on OK only.
    /// </summary>
    public class frmSelElements : Form
    {
        private Label lblDim;
        private ComboBox cmbDim;
        private Label lblAvl;
        private ListBox lbAvl;
        private Label lblSel;
        private ListBox lbSel;
        private Button btnAdd;
        private Button btnRem;
        private Button btnAll;
        private Button btnNone;
        private Button btnCalcs;
        private Button btnOK;
        private Button btnCancel;

        clsMDA MD;
        /// <summary>
        /// Indexed by dimension 1..NDim, so slot 0 is never filled; each list holds 1-based element
        /// positions in display order.
        /// </summary>
        ArrayList[] mSel;   // the working selection of each dimension: element positions
        int IDim;

        /// <summary>
        /// IDimI is the 1-based dimension shown first, and bAllDims false locks the dialog to it.
        /// Setting SelectedIndex raises SelectedIndexChanged, which fills the lists.
        /// </summary>
        public frmSelElements(clsMDA MDI, int IDimI, bool bAllDims)
        {
            InitializeComponent();
            MD = MDI;
            IDim = IDimI;
            // Must come before the SelectedIndex assignment, because the event it raises calls
            // ShowLists, which reads mSel.
            GetSel();
            for (int d = 1; d <= MD.NDim; d++) cmbDim.Items.Add(MD.DimTit[d]);
            cmbDim.Enabled = bAllDims;
            cmbDim.SelectedIndex = IDim - 1;
        }

        private void InitializeComponent()
        {
            this.lblDim = new Label();
            this.cmbDim = new ComboBox();
            this.lblAvl = new Label();
            this.lbAvl = new ListBox();
            this.lblSel = new Label();
            this.lbSel = new ListBox();
            this.btnAdd = new Button();
            this.btnRem = new Button();
            this.btnAll = new Button();
            this.btnNone = new Button();
            this.btnCalcs = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblDim.Location = new Point(10, 12);
            this.lblDim.Size = new Size(70, 20);
            this.lblDim.Text = "Dimension:";
            this.cmbDim.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDim.Location = new Point(85, 9);
            this.cmbDim.Size = new Size(250, 21);
            this.cmbDim.SelectedIndexChanged += new EventHandler(this.cmbDim_SelectedIndexChanged);
            this.lblAvl.Location = new Point(10, 42);
            this.lblAvl.Size = new Size(200, 16);
            this.lblAvl.Text = "Elements";
            this.lbAvl.Location = new Point(10, 60);
            this.lbAvl.Size = new Size(220, 290);
            this.lbAvl.SelectionMode = SelectionMode.MultiExtended;
            this.lbAvl.DoubleClick += new EventHandler(this.btnAdd_Click);
            this.lblSel.Location = new Point(320, 42);
            this.lblSel.Size = new Size(200, 16);
            this.lblSel.Text = "Selected";
            this.lbSel.Location = new Point(320, 60);
            this.lbSel.Size = new Size(220, 290);
            this.lbSel.SelectionMode = SelectionMode.MultiExtended;
            this.lbSel.DoubleClick += new EventHandler(this.btnRem_Click);
            this.btnAdd.Location = new Point(240, 100);
            this.btnAdd.Size = new Size(70, 25);
            this.btnAdd.Text = "Add >";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRem.Location = new Point(240, 135);
            this.btnRem.Size = new Size(70, 25);
            this.btnRem.Text = "< Remove";
            this.btnRem.Click += new EventHandler(this.btnRem_Click);
            this.btnAll.Location = new Point(240, 190);
            this.btnAll.Size = new Size(70, 25);
            this.btnAll.Text = "All";
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            this.btnNone.Location = new Point(240, 225);
            this.btnNone.Size = new Size(70, 25);
            this.btnNone.Text = "None";
            this.btnNone.Click += new EventHandler(this.btnNone_Click);
            this.btnCalcs.Location = new Point(10, 362);
            this.btnCalcs.Size = new Size(110, 25);
            this.btnCalcs.Text = "Calculations...";
            this.btnCalcs.Click += new EventHandler(this.btnCalcs_Click);
            this.btnOK.Location = new Point(380, 362);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(465, 362);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(552, 398);
            this.Controls.AddRange(new Control[] { this.lblDim, this.cmbDim, this.lblAvl, this.lbAvl, this.lblSel, this.lbSel,
                this.btnAdd, this.btnRem, this.btnAll, this.btnNone, this.btnCalcs, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Elements";
            this.ResumeLayout(false);
        }

        // Working copy of the selections from the element tables.
        void GetSel()
        {
            // One slot more than NDim, so dimension d indexes mSel[d] directly.
            mSel = new ArrayList[MD.NDim + 1];
            for (int d = 1; d <= MD.NDim; d++)
            {
                mSel[d] = new ArrayList();
                for (int i = 1; i <= MD.Nse(d); i++) mSel[d].Add(MD.Ise(i, d));
            }
        }

        void PutSel()
        {
            for (int d = 1; d <= MD.NDim; d++)
            {
                // The dimension's selection is emptied first. The position passed to AddSel is one
                // past the current count, read again for each element, so the elements go in at
                // mSel's order.
                MD.SetZeroSel(d);
                foreach (int IEle in mSel[d]) MD.EleTabs[d].AddSel(IEle, MD.Nse(d) + 1);
            }
        }

        void ShowLists()
        {
            lbAvl.Items.Clear();
            lbSel.Items.Clear();
            // Every element of the dimension is listed in order, so list index i-1 is element i;
            // btnAdd_Click relies on this.
            for (int i = 1; i <= MD.get_NElmtA(IDim); i++) lbAvl.Items.Add(MD.Display(i, IDim));
            // The right list follows mSel's order, so lbSel index k is mSel[IDim][k]; btnRem_Click
            // relies on this.
            foreach (int IEle in mSel[IDim]) lbSel.Items.Add(MD.Display(IEle, IDim));
            lblSel.Text = "Selected: " + mSel[IDim].Count.ToString();
        }

        private void cmbDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            IDim = cmbDim.SelectedIndex + 1;
            ShowLists();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // List index i is element i+1; elements already selected are skipped, new ones
            // appended. Example: rows 0 and 2 chosen with element 1 already selected adds only 3.
            foreach (int i in lbAvl.SelectedIndices)
                if (!mSel[IDim].Contains(i + 1)) mSel[IDim].Add(i + 1);
            ShowLists();
        }

        private void btnRem_Click(object sender, EventArgs e)
        {
            // Removes from the highest selected index down, so each RemoveAt leaves the lower
            // indices still to be removed in place; ascending order would shift them. ShowLists
            // clears the list, so this must run first.
            for (int i = lbSel.SelectedIndices.Count - 1; i >= 0; i--) mSel[IDim].RemoveAt(lbSel.SelectedIndices[i]);
            ShowLists();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            mSel[IDim].Clear();
            // Replaces any chosen order with all elements in their natural order.
            for (int i = 1; i <= MD.get_NElmtA(IDim); i++) mSel[IDim].Add(i);
            ShowLists();
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            mSel[IDim].Clear();
            ShowLists();
        }

        private void btnCalcs_Click(object sender, EventArgs e)
        {
            // The calculations dialog moves the selections of the calculations it deletes, so the
            // selections made so far are written to the element tables first.
            PutSel();
            MD.EditCalcs(IDim);
            // Reread, because the calculations dialog may have changed the tables.
            GetSel();
            ShowLists();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK writes the working copy back; Cancel closes with the tables as they were.
            PutSel();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
