/*
 * Edits which columns go on each plot axis, which measures are summed and which column values
 * filter the rows, for a plot built from one table or view. SetupPage swaps a copy of CIS, with
 * its own lists, into the creator CDB, so every later CDB call from the dialog works on the copy.
 * SetCreatorSelections then fills the controls. The handlers keep CIS in step with the controls,
 * using bLoaded to ignore changes made by the code itself. btnOk_Click validates and closes with
 * OK, and any other close puts the original selections back into CDB.
 */
namespace MDAccess
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MDGenSubs;
    using ChartItDB;

    /// <summary>
    /// Data selection dialog of a plot from a plain table or query: the table or view, the column
    /// on each plot axis (or "Sum_s" for the measures), the measures to sum and the values that
    /// select the rows. It works on a copy of the creator's selections (CIS); the creator keeps the
    /// copy on OK and gets its own back otherwise.
    /// </summary>
    public class frmSelectData : Form
    {
        public frmMain fMain;
        public clsCreateCIDB CDB;
        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        public clsDbo Dbo;
        public clsCIDBSelections CIS;
        /// <summary>
        /// Holds the selections that CIS held when SetupPage ran. These are put back into CDB.CIS
        /// when setup fails or when the dialog closes without OK.
        /// </summary>
        private clsCIDBSelections CISOrg;
        /// <summary>
        /// False while the lists are filled, so the change handlers ignore those changes.
        /// </summary>
        private bool bLoaded;
        /// <summary>
        /// Selection row whose values the multi-select list shows, -1 for none.
        /// </summary>
        private int ICurSel = -1;
        /// <summary>
        /// Parallel arrays of NumSelectionControls rows built in InitializeComponent. Row k shows
        /// CIS.SelectionFlds[k] and its value, and the same k indexes bMultiSelectFld and
        /// MultiSelectFlds.
        /// </summary>
        private System.Windows.Forms.Label[] lblSel;
        private System.Windows.Forms.ComboBox[] cmbSel;
        private System.Windows.Forms.Label lblTableOrView;
        private System.Windows.Forms.ComboBox cmbTableOrView;
        private System.Windows.Forms.CheckBox chkViewsOnly;
        private System.Windows.Forms.GroupBox gbAxis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbPlotPieces;
        private System.Windows.Forms.ComboBox cmbPlotGroups;
        private System.Windows.Forms.ComboBox cmbRowGroups;
        private System.Windows.Forms.ComboBox cmbColumnGroups;
        private System.Windows.Forms.ComboBox cmbPages;
        private System.Windows.Forms.GroupBox gbMeasures;
        private System.Windows.Forms.CheckedListBox clbMeasures;
        private System.Windows.Forms.GroupBox gbSelections;
        private System.Windows.Forms.Panel pnlSelections;
        private System.Windows.Forms.CheckBox chkMultiSelect;
        private System.Windows.Forms.Label lblMultiSelect;
        private System.Windows.Forms.CheckedListBox clbMultiSelect;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmSelectData(frmMain fMainI, clsCreateCIDB CDBI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
            this.CDB = CDBI;
        }

        /// <summary>
        /// Opens the data source, lists its tables and views and reads the columns of the table
        /// or view strTableOrView (else the source's default one, else the first). Returns false,
        /// leaving the creator's selections as they were, when any of that fails.
        /// </summary>
        public bool SetupPage(string strTableOrView)
        {
            // Order matters here. The original is kept before CIS is replaced, and CDB.CIS points
            // at the copy before GetDataTableFields and the later CDB calls run.
            CISOrg = CIS;
            CIS = CopySelections(CISOrg);
            CDB.CIS = CIS;
            chkViewsOnly.Checked = CDB.bViewsOnly;
            // An empty name falls back to the source's default query. If that is empty too,
            // LoadTablesAndViews selects the first listed item.
            if (strTableOrView.Length == 0) strTableOrView = DBI.strDefQuery;
            if (!Dbo.CheckOpen(DBI) || !LoadTablesAndViews(strTableOrView)) return SetupFailed();
            // This is -1 only when nothing at all was listed, because a named table that is
            // missing from the list gets inserted.
            if (cmbTableOrView.SelectedIndex < 0)
            {
                MessageBox.Show("No Table or View found in the Data Source.", "No Table or View.");
                return SetupFailed();
            }
            CIS.strTableOrView = cmbTableOrView.Text;
            if (!CDB.GetDataTableFields()) return SetupFailed();
            return true;
        }

        /// <summary>
        /// Only CDB gets the original back; the dialog's CIS field still holds the copy.
        /// </summary>
        private bool SetupFailed()
        {
            CDB.CIS = CISOrg;
            return false;
        }

        /// <summary>
        /// Default selections: the first two columns on plot pieces and plot groups (text and date
        /// columns before numbers), no row groups, column groups or pages, the first measure, and
        /// all rows.
        /// </summary>
        public void ResetSelections()
        {
            ArrayList al = new ArrayList();
            // Columns whose AllFieldDataType entry is an even int come first, and the rest (odd or
            // non-int) follow, each group in ColNames order. Example: columns A, B, C with codes
            // 3, 2, 4 give B, C, A, so B goes on plot pieces and C on plot groups. With a single
            // column, plot groups gets an empty name.
            foreach (object o in CIS.ColNames) if (CIS.AllFieldDataType[o] is int && (int)CIS.AllFieldDataType[o] % 2 == 0) al.Add(o);
            foreach (object o in CIS.ColNames) if (!al.Contains(o)) al.Add(o);
            CIS.strPPs = al.Count > 0 ? al[0].ToString() : "";
            CIS.strPGs = al.Count > 1 ? al[1].ToString() : "";
            CIS.strRGs = "None"; CIS.strCGs = "None"; CIS.strPPages = "None"; CIS.strPage = "";
            CIS.SelMeasures.Clear();
            // Only the first measure is preselected, and none is preselected if the creator has no
            // measure columns.
            if (CDB.MeasureColumnNames.Count > 0) CIS.SelMeasures.Add(CDB.MeasureColumnNames[0]);
            // Emptying the old selection rows makes ShowSelections start every column at All with
            // no multi-selection.
            CIS.SelectionFlds.Clear(); CIS.SelectionFldVals.Clear();
            CIS.bMultiSelectOn = false;
            ShowSelections();
        }

        /// <summary>
        /// Shows the creator's selections; with no plot pieces column among the columns (a new
        /// plot, or another table) the defaults are shown instead.
        /// </summary>
        public void SetCreatorSelections()
        {
            // A missing plot pieces column is the only test for stale selections; the other axes
            // are not checked.
            if (ColIndex(CIS.strPPs) < 0) ResetSelections();
            else ShowSelections();
        }

        private int ColIndex(string strCol)
        {
            for (int i = 0; i < CIS.ColNames.Count; i++)
                if (CDB.CompareColumnNames(CIS.ColNames[i].ToString(), strCol)) return i;
            return -1;
        }

        private bool LoadTablesAndViews(string strTableOrView)
        {
            // The list is cleared first, so a failed listing leaves the combo empty.
            cmbTableOrView.Items.Clear();
            try
            {
                foreach (object o in Dbo.GetTablesAndViews(CDB.bViewsOnly)) cmbTableOrView.Items.Add(o);
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not list the Tables and Views.\nException: " + e.Message);
                return false;
            }
            // A stored name that the source no longer lists is inserted at the top so it can still
            // be selected, and IndexOf then finds it.
            if (strTableOrView.Length > 0 && !cmbTableOrView.Items.Contains(strTableOrView)) cmbTableOrView.Items.Insert(0, strTableOrView);
            if (strTableOrView.Length > 0) cmbTableOrView.SelectedIndex = cmbTableOrView.Items.IndexOf(strTableOrView);
            else if (cmbTableOrView.Items.Count > 0) cmbTableOrView.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Fills the axis lists, the measures and one selection row for each column (up to
        /// NumSelectionControls), keeping the values and multi-selections chosen before.
        /// </summary>
        private void ShowSelections()
        {
            int i, j;
            // Turned off while filling, so the SelectedIndexChanged and ItemCheck events raised
            // below don't write into CIS.
            bLoaded = false;
            ShowAxes();
            clbMeasures.Items.Clear();
            foreach (object o in CDB.MeasureColumnNames) clbMeasures.Items.Add(o, CIS.SelMeasures.Contains(o));

            // The old rows are set aside and CIS gets fresh lists, so the rows follow the current
            // ColNames order. Example: old rows Region=East and Year=All, with ColNames Year,
            // Region, give rows Year=All and Region=East. A column with no old row starts at All
            // with an empty multi-select list.
            ArrayList oFlds = CIS.SelectionFlds, oVals = CIS.SelectionFldVals;
            bool[] obMulti = CIS.bMultiSelectFld;
            ArrayList[] oMulti = CIS.MultiSelectFlds;
            CIS.SelectionFlds = new ArrayList(); CIS.SelectionFldVals = new ArrayList();
            CIS.bMultiSelectFld = new bool[21]; CIS.MultiSelectFlds = new ArrayList[21];
            for (i = 0; i < CIS.ColNames.Count && CIS.SelectionFlds.Count < clsCreateCIDB.NumSelectionControls; i++)
            {
                string strCol = CIS.ColNames[i].ToString();
                // The Sum_s column, in any letter case, never gets a selection row.
                if (strCol.ToLower() == "sum_s") continue;
                int k = CIS.SelectionFlds.Count;
                // When no old row matches, j ends at oFlds.Count, and the tests below then give
                // the defaults.
                for (j = 0; j < oFlds.Count; j++) if (CDB.CompareColumnNames(oFlds[j].ToString(), strCol)) break;
                string strVal = j < oVals.Count ? oVals[j].ToString() : "All";
                CIS.SelectionFlds.Add(GSubs.AddBraket(strCol));
                CIS.SelectionFldVals.Add(strVal);
                CIS.bMultiSelectFld[k] = j < oFlds.Count && obMulti[j];
                CIS.MultiSelectFlds[k] = j < oFlds.Count && oMulti[j] != null ? oMulti[j] : new ArrayList();
                lblSel[k].Text = strCol;
                // Only All and the stored value are listed at this point; the full value list is
                // read from the database when the row drops down.
                cmbSel[k].Items.Clear();
                cmbSel[k].Items.Add("All");
                if (strVal != "All") cmbSel[k].Items.Add(strVal);
                // Selects the stored value when there is one, else All.
                cmbSel[k].SelectedIndex = cmbSel[k].Items.Count - 1;
            }
            CIS.NumSelectFields = CIS.SelectionFlds.Count;
            // Reset because row positions may have changed, so no multi-select list is shown until
            // a row gets focus.
            ICurSel = -1;
            for (i = 0; i < cmbSel.Length; i++)
            {
                // Rows past the last filled one are hidden, and columns beyond
                // NumSelectionControls get no row.
                lblSel[i].Visible = i < CIS.NumSelectFields;
                cmbSel[i].Visible = i < CIS.NumSelectFields;
            }
            chkMultiSelect.Checked = CIS.bMultiSelectOn;
            ShowMultiSelect();
            bLoaded = true;
        }

        private void ShowAxes()
        {
            ComboBox[] cmbs = { cmbPlotPieces, cmbPlotGroups, cmbRowGroups, cmbColumnGroups, cmbPages };
            string[] strs = { CIS.strPPs, CIS.strPGs, CIS.strRGs, CIS.strCGs, CIS.strPPages };
            for (int i = 0; i < cmbs.Length; i++)
            {
                cmbs[i].Items.Clear();
                foreach (object o in CIS.ColNames) cmbs[i].Items.Add(o);
                if (i >= 2) cmbs[i].Items.Add("None");
                // FindStringExact gives -1 for a name that is not in the list, which leaves the
                // combo blank. Plot pieces and plot groups must be a column, while the other three
                // may be None.
                cmbs[i].SelectedIndex = cmbs[i].FindStringExact(strs[i]);
            }
            // Row groups and column groups can be picked only in a grid plot that has that axis
            // turned on.
            cmbRowGroups.Enabled = bGrid() && fMain.CP.PS.bRowGroupsOn;
            cmbColumnGroups.Enabled = bGrid() && fMain.CP.PS.bColumnGroupsOn;
        }

        private bool bGrid()
        {
            return fMain.CP != null && fMain.CP.PM.IPTy == PlotTypeCode.Grid;
        }

        /// <summary>
        /// The axis slot of ReSelectDim: 1 plot pieces, 2 plot groups, then in a grid the row
        /// groups, column groups and pages that are on, in that order; else pages are 3.
        /// </summary>
        private int AxisSlot(ComboBox cmb)
        {
            if (cmb == cmbPlotPieces) return 1;
            if (cmb == cmbPlotGroups) return 2;
            if (!bGrid()) return 3;
            // IRG is 1 if row groups are on, else 0. Example: in a grid with row groups off and
            // column groups on, column groups take slot 3 and pages slot 4; with both on they take
            // 4 and 5.
            int IRG = Math.Abs(Convert.ToInt16(fMain.CP.PS.bRowGroupsOn));
            if (cmb == cmbRowGroups) return 3;
            if (cmb == cmbColumnGroups) return 3 + IRG;
            return 3 + IRG + Math.Abs(Convert.ToInt16(fMain.CP.PS.bColumnGroupsOn));
        }

        private void cmbAxis_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // SelectionChangeCommitted fires only for user picks, so ShowAxes setting
            // SelectedIndex does not re-enter this handler. ShowAxes then shows whatever
            // ReSelectDim left in CIS for all five axes.
            CDB.ReSelectDim(AxisSlot(cmb), cmb.SelectedItem.ToString());
            ShowAxes();
        }

        private void cmbTableOrView_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CIS.strTableOrView = cmbTableOrView.SelectedItem.ToString();
            // Defaults replace the selections only when the columns of the new table were read.
            if (CDB.GetDataTableFields()) ResetSelections();
        }

        private void chkViewsOnly_CheckedChanged(object sender, EventArgs e)
        {
            // SetupPage sets Checked before bLoaded is first set, so that change does not reload
            // the list.
            if (!bLoaded) return;
            CDB.bViewsOnly = chkViewsOnly.Checked;
            // The current table name is passed so that it stays selected, and it is inserted if
            // the filter hides it.
            LoadTablesAndViews(CIS.strTableOrView);
        }

        /// <summary>
        /// Lists the values of selection row i that rows have under the other rows' selections.
        /// </summary>
        private void LoadSelValues(int i)
        {
            string whr = "", tabl = GSubs.AddBraket(CIS.strTableOrView), strCur = cmbSel[i].Text;
            try
            {
                CDB.GetFldValues(CIS.SelectionFlds[i].ToString(), ref whr, ref tabl);
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not read the values of " + lblSel[i].Text + ".\nException: " + e.Message);
                return;
            }
            // Saved and restored rather than set to true, since ShowMultiSelect calls this method
            // with bLoaded already off.
            bool bOld = bLoaded;
            bLoaded = false;
            cmbSel[i].Items.Clear();
            cmbSel[i].Items.Add("All");
            // Values are read from the first column of CDB.DT2 after GetFldValues. Database nulls
            // are listed as the text null.
            foreach (DataRow rw in CDB.DT2.Rows) cmbSel[i].Items.Add(rw[0] == DBNull.Value ? "null" : rw[0].ToString());
            // Keeps the current value if it is still listed; otherwise IndexOf's -1 becomes 0 and
            // All is selected. The result is stored because it may have changed.
            cmbSel[i].SelectedIndex = Math.Max(0, cmbSel[i].Items.IndexOf(strCur));
            CIS.SelectionFldVals[i] = cmbSel[i].Text;
            bLoaded = bOld;
        }

        private void cmbSel_DropDown(object sender, EventArgs e)
        {
            // Values are re-read at each drop-down, so they reflect the current values of the
            // other rows.
            LoadSelValues(Array.IndexOf(cmbSel, sender));
        }

        private void cmbSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoaded) return;
            int i = Array.IndexOf(cmbSel, sender);
            CIS.SelectionFldVals[i] = cmbSel[i].Text;
        }

        private void cmbSel_Enter(object sender, EventArgs e)
        {
            // The row that last got focus is the one the multi-select list edits.
            ICurSel = Array.IndexOf(cmbSel, sender);
            if (CIS.bMultiSelectOn) ShowMultiSelect();
        }

        private void chkMultiSelect_CheckedChanged(object sender, EventArgs e)
        {
            CIS.bMultiSelectOn = chkMultiSelect.Checked;
            ShowMultiSelect();
        }

        /// <summary>
        /// In multi-select, lists the values of the current selection row with its chosen ones
        /// checked; those replace the row's single value.
        /// </summary>
        private void ShowMultiSelect()
        {
            bool bOld = bLoaded;
            bLoaded = false;
            clbMultiSelect.Items.Clear();
            // Enabled only when multi-select is on and a row is focused; otherwise the list stays
            // empty.
            clbMultiSelect.Enabled = CIS.bMultiSelectOn && ICurSel >= 0;
            lblMultiSelect.Text = clbMultiSelect.Enabled ? lblSel[ICurSel].Text : "";
            if (clbMultiSelect.Enabled)
            {
                LoadSelValues(ICurSel);
                // Starts at 1 to leave out All. An entry is checked when its text is in the row's
                // chosen list.
                for (int i = 1; i < cmbSel[ICurSel].Items.Count; i++)
                {
                    object o = cmbSel[ICurSel].Items[i];
                    clbMultiSelect.Items.Add(o, CIS.MultiSelectFlds[ICurSel].Contains(o.ToString()));
                }
            }
            bLoaded = bOld;
        }

        private void clbMultiSelect_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so NewValue is the state being set.
            if (!bLoaded || ICurSel < 0) return;
            ArrayList al = CIS.MultiSelectFlds[ICurSel];
            string s = clbMultiSelect.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked) { if (!al.Contains(s)) al.Add(s); }
            else al.Remove(s);
            // The row counts as multi-select only while at least one value is checked.
            CIS.bMultiSelectFld[ICurSel] = al.Count > 0;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetSelections();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CIS.SelMeasures.Clear();
            // Measures are taken from the check boxes only at this point, on OK; with none checked
            // the dialog stays open.
            foreach (object o in clbMeasures.CheckedItems) CIS.SelMeasures.Add(o.ToString());
            if (CIS.SelMeasures.Count == 0)
            {
                MessageBox.Show("Select at least one Measure to Sum.", "No Measure Selected.");
                return;
            }
            CDB.SortMeasures(ref CIS.SelMeasures, 1);
            CIS.NumSelectFields = CIS.SelectionFlds.Count;
            try
            {
                // Runs before closing, so a failure on the pages column shows the message and
                // keeps the dialog open.
                CDB.GetPages(CIS.strPPages);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not read the Pages of " + CIS.strPPages + ".\nException: " + ex.Message);
                return;
            }
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void frmSelectData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, Esc and the close box all end here without OK, so the creator gets its
            // original selections back.
            if (base.DialogResult != System.Windows.Forms.DialogResult.OK) CDB.CIS = CISOrg;
        }

        /// <summary>
        /// A copy of C whose lists can change without changing C's.
        /// </summary>
        private static clsCIDBSelections CopySelections(clsCIDBSelections C)
        {
            // Each list, table and array is new, so edits to the lists of N don't reach the lists
            // of C, while the strings are shared. Entries that are null in C.MultiSelectFlds are
            // left as N already has them.
            clsCIDBSelections N = new clsCIDBSelections();
            N.NumFields = C.NumFields; N.NumSelectFields = C.NumSelectFields; N.NumSumFields = C.NumSumFields;
            N.bMultiSelectOn = C.bMultiSelectOn;
            N.alAllFlds = new ArrayList(C.alAllFlds);
            N.AllFieldDataType = new Hashtable(C.AllFieldDataType);
            N.strConnectionString = C.strConnectionString;
            N.strTableOrView = C.strTableOrView;
            N.bMultiSelectFld = (bool[])C.bMultiSelectFld.Clone();
            for (int i = 0; i < C.MultiSelectFlds.Length; i++)
                if (C.MultiSelectFlds[i] != null) N.MultiSelectFlds[i] = new ArrayList(C.MultiSelectFlds[i]);
            N.SelectionFlds = new ArrayList(C.SelectionFlds);
            N.SelectionFldVals = new ArrayList(C.SelectionFldVals);
            N.SelMeasures = new ArrayList(C.SelMeasures);
            N.SelColumnarFlds = new ArrayList(C.SelColumnarFlds);
            N.GridColumnarOrder = C.GridColumnarOrder;
            N.ColNames = new ArrayList(C.ColNames);
            N.strPPs = C.strPPs; N.strPGs = C.strPGs; N.strRGs = C.strRGs; N.strCGs = C.strCGs;
            N.strPPages = C.strPPages; N.strPage = C.strPage;
            return N;
        }

        /// <summary>
        /// The five axis combos share cmbAxis_SelectionChangeCommitted, and AxisSlot tells them
        /// apart there. The selection rows stack 26 pixels apart in a scrolling panel and share
        /// handlers that find their row with Array.IndexOf on cmbSel. Only CancelButton is set, so
        /// Enter does not press OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTableOrView = new System.Windows.Forms.Label();
            this.cmbTableOrView = new System.Windows.Forms.ComboBox();
            this.chkViewsOnly = new System.Windows.Forms.CheckBox();
            this.gbAxis = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPlotPieces = new System.Windows.Forms.ComboBox();
            this.cmbPlotGroups = new System.Windows.Forms.ComboBox();
            this.cmbRowGroups = new System.Windows.Forms.ComboBox();
            this.cmbColumnGroups = new System.Windows.Forms.ComboBox();
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.gbMeasures = new System.Windows.Forms.GroupBox();
            this.clbMeasures = new System.Windows.Forms.CheckedListBox();
            this.gbSelections = new System.Windows.Forms.GroupBox();
            this.pnlSelections = new System.Windows.Forms.Panel();
            this.chkMultiSelect = new System.Windows.Forms.CheckBox();
            this.lblMultiSelect = new System.Windows.Forms.Label();
            this.clbMultiSelect = new System.Windows.Forms.CheckedListBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbAxis.SuspendLayout();
            this.gbMeasures.SuspendLayout();
            this.gbSelections.SuspendLayout();
            this.SuspendLayout();
            this.lblTableOrView.Location = new Point(12, 15);
            this.lblTableOrView.Size = new Size(85, 20);
            this.lblTableOrView.Text = "Table or View:";
            this.cmbTableOrView.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTableOrView.Location = new Point(100, 12);
            this.cmbTableOrView.Size = new Size(330, 21);
            this.cmbTableOrView.SelectionChangeCommitted += new EventHandler(this.cmbTableOrView_SelectionChangeCommitted);
            this.chkViewsOnly.Location = new Point(445, 12);
            this.chkViewsOnly.Size = new Size(140, 20);
            this.chkViewsOnly.Text = "Views (Queries) Only";
            this.chkViewsOnly.CheckedChanged += new EventHandler(this.chkViewsOnly_CheckedChanged);
            System.Windows.Forms.Label[] labels = { this.label1, this.label2, this.label3, this.label4, this.label5 };
            System.Windows.Forms.ComboBox[] combos = { this.cmbPlotPieces, this.cmbPlotGroups, this.cmbRowGroups, this.cmbColumnGroups, this.cmbPages };
            string[] titles = { "Plot Pieces:", "Plot Groups:", "Row Groups:", "Column Groups:", "Pages:" };
            for (int i = 0; i < 5; i++)
            {
                labels[i].Location = new Point(10, 23 + 28 * i);
                labels[i].Size = new Size(95, 20);
                labels[i].Text = titles[i];
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(110, 20 + 28 * i);
                combos[i].Size = new Size(160, 21);
                combos[i].SelectionChangeCommitted += new EventHandler(this.cmbAxis_SelectionChangeCommitted);
                this.gbAxis.Controls.Add(labels[i]);
                this.gbAxis.Controls.Add(combos[i]);
            }
            this.gbAxis.Location = new Point(12, 45);
            this.gbAxis.Size = new Size(280, 165);
            this.gbAxis.Text = "Plot Axes";
            this.gbMeasures.Controls.Add(this.clbMeasures);
            this.gbMeasures.Location = new Point(12, 215);
            this.gbMeasures.Size = new Size(280, 200);
            this.gbMeasures.Text = "Measures to Sum";
            this.clbMeasures.CheckOnClick = true;
            this.clbMeasures.Location = new Point(10, 20);
            this.clbMeasures.Size = new Size(260, 170);
            this.pnlSelections.AutoScroll = true;
            this.pnlSelections.Location = new Point(8, 18);
            this.pnlSelections.Size = new Size(267, 200);
            this.lblSel = new System.Windows.Forms.Label[clsCreateCIDB.NumSelectionControls];
            this.cmbSel = new System.Windows.Forms.ComboBox[clsCreateCIDB.NumSelectionControls];
            for (int i = 0; i < this.cmbSel.Length; i++)
            {
                this.lblSel[i] = new System.Windows.Forms.Label();
                this.lblSel[i].Location = new Point(0, 7 + 26 * i);
                this.lblSel[i].Size = new Size(100, 20);
                this.cmbSel[i] = new System.Windows.Forms.ComboBox();
                this.cmbSel[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbSel[i].Location = new Point(105, 4 + 26 * i);
                this.cmbSel[i].Size = new Size(140, 21);
                this.cmbSel[i].DropDown += new EventHandler(this.cmbSel_DropDown);
                this.cmbSel[i].SelectedIndexChanged += new EventHandler(this.cmbSel_SelectedIndexChanged);
                this.cmbSel[i].Enter += new EventHandler(this.cmbSel_Enter);
                this.pnlSelections.Controls.Add(this.lblSel[i]);
                this.pnlSelections.Controls.Add(this.cmbSel[i]);
            }
            this.chkMultiSelect.Location = new Point(8, 222);
            this.chkMultiSelect.Size = new Size(95, 20);
            this.chkMultiSelect.Text = "Multi-Select";
            this.chkMultiSelect.CheckedChanged += new EventHandler(this.chkMultiSelect_CheckedChanged);
            this.lblMultiSelect.Location = new Point(110, 225);
            this.lblMultiSelect.Size = new Size(165, 20);
            this.clbMultiSelect.CheckOnClick = true;
            this.clbMultiSelect.Enabled = false;
            this.clbMultiSelect.Location = new Point(8, 246);
            this.clbMultiSelect.Size = new Size(267, 116);
            this.clbMultiSelect.ItemCheck += new ItemCheckEventHandler(this.clbMultiSelect_ItemCheck);
            this.gbSelections.Controls.Add(this.pnlSelections);
            this.gbSelections.Controls.Add(this.chkMultiSelect);
            this.gbSelections.Controls.Add(this.lblMultiSelect);
            this.gbSelections.Controls.Add(this.clbMultiSelect);
            this.gbSelections.Location = new Point(305, 45);
            this.gbSelections.Size = new Size(283, 370);
            this.gbSelections.Text = "Selections";
            this.btnReset.Location = new Point(12, 430);
            this.btnReset.Size = new Size(75, 23);
            this.btnReset.Text = "&Reset";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            this.btnOk.Location = new Point(432, 430);
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(513, 430);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "&Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 465);
            this.Controls.Add(this.lblTableOrView);
            this.Controls.Add(this.cmbTableOrView);
            this.Controls.Add(this.chkViewsOnly);
            this.Controls.Add(this.gbAxis);
            this.Controls.Add(this.gbMeasures);
            this.Controls.Add(this.gbSelections);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Data";
            this.FormClosed += new FormClosedEventHandler(this.frmSelectData_FormClosed);
            this.gbAxis.ResumeLayout(false);
            this.gbMeasures.ResumeLayout(false);
            this.gbSelections.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
