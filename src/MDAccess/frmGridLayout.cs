/*
 * Lets the user map the grid's report axes to database dimensions: rows (plot pieces), columns
 * (plot groups), row groups, column groups and pages. For a non-MDA source it also offers a choice
 * between a cross tab over column names and a columnar grid of picked fields. Load fills every
 * combo from either MD's dimension titles or CIS's column names and seeds intAxisDim from the
 * current settings. After that, the combo and checkbox handlers keep the choices apart by swapping
 * and by drawing free dimensions from UnusedDim. OK writes the result back to CP.PS, then calls
 * AxisDimAssign or RebuildCIDB; Cancel only restores the two group flags the checkboxes changed as
 * they were clicked.
 */
namespace MDAccess
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal dialog whose outcome is the DialogResult set by the OK or Cancel handler before
    /// closing.
    /// </summary>
    public class frmGridLayout : Form
    {
        /// <summary>
        /// Owning main form; every setting read or written here goes through its CP, MD, HP and
        /// Helpfile members, so the constructor must set it before Load runs.
        /// </summary>
        public frmMain fMain;
        /// <summary>
        /// Becomes true only at the end of Load; until then the combo handlers do nothing, so the
        /// selections made while filling the combos do not start the swap logic.
        /// </summary>
        private bool bLoaded;
        /// <summary>
        /// Value of PS.bRowGroupsOn when the dialog opened; the checkbox handler overwrites PS
        /// immediately, so Cancel puts this back.
        /// </summary>
        private bool bRowGroupsOnAtLoad;
        /// <summary>
        /// Value of PS.bColumnGroupsOn when the dialog opened, restored by Cancel for the same
        /// reason.
        /// </summary>
        private bool bColumnGroupsOnAtLoad;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnMeasuresRemove;
        private System.Windows.Forms.Button btnMeasuresRemoveAll;
        private System.Windows.Forms.Button btnMeasuresSelect;
        private System.Windows.Forms.Button btnMeasuresSelectAll;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkColumnGroups;
        private System.Windows.Forms.CheckBox chkDropZeroData;
        private System.Windows.Forms.CheckBox chkRowGroups;
        private System.Windows.Forms.ComboBox cmbColumnGroups;
        private System.Windows.Forms.ComboBox cmbPages;
        private System.Windows.Forms.ComboBox cmbPlotGroups;
        private System.Windows.Forms.ComboBox cmbPlotPieces;
        private System.Windows.Forms.ComboBox cmbRowGroups;
        private IContainer components;
        private System.Windows.Forms.GroupBox gbAxis;
        private System.Windows.Forms.GroupBox gbColumnar;
        /// <summary>
        /// Dimension per axis slot, 1-based and equal to combo SelectedIndex + 1: [1] plot pieces,
        /// [2] plot groups, [3] row groups, [4] column groups, [5] pages; [0] is unused. 0 means no
        /// dimension, and in non-MDA mode NDimAvl + 1 is the appended "None" item.
        /// </summary>
        private int[] intAxisDim = new int[6];
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Fields chosen for the columnar grid, in the order SOSelect added them; OK copies them
        /// into SelColumnarFlds.
        /// </summary>
        public System.Windows.Forms.ListBox lbCGFldsSel;
        /// <summary>
        /// Available columnar fields; a checked item is only pending until SOSelect copies it to
        /// lbCGFldsSel.
        /// </summary>
        public System.Windows.Forms.CheckedListBox lbCGFldsAvl;
        /// <summary>
        /// Number of real choices in each combo (MD.NDim or the count of ColNames), not counting
        /// "None"; set in Load.
        /// </summary>
        public int NDimAvl;
        private System.Windows.Forms.RadioButton rbColumnar;
        private System.Windows.Forms.RadioButton rbCrossTab;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Builds the controls only; the combos stay empty until Load fills them from the main
        /// form's data.
        /// </summary>
        public frmGridLayout(frmMain fMainI)
        {
            this.InitializeComponent();
            this.fMain = fMainI;
        }

        /// <summary>
        /// Only the two group flags need restoring, because every other setting is written to PS in
        /// btnOk_Click alone.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.fMain.CP.PS.bRowGroupsOn = this.bRowGroupsOnAtLoad;
            this.fMain.CP.PS.bColumnGroupsOn = this.bColumnGroupsOnAtLoad;
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Opens the main form's help file at the "Axis Association" keyword index entry.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.fMain.HP.HelpNamespace = this.fMain.Helpfile;
            Help.ShowHelp(this, this.fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Axis Association");
        }

        private void btnMeasuresRemove_Click(object sender, EventArgs e)
        {
            this.SORemove();
        }

        private void btnMeasuresRemoveAll_Click(object sender, EventArgs e)
        {
            this.SOClear();
        }

        private void btnMeasuresSelect_Click(object sender, EventArgs e)
        {
            this.SOSelect();
        }

        /// <summary>
        /// Checks every available field, then lets SOSelect append the ones not yet selected, so
        /// existing selections keep their place and none are duplicated.
        /// </summary>
        private void btnMeasuresSelectAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index <= (this.lbCGFldsAvl.Items.Count - 1); index++)
            {
                this.lbCGFldsAvl.SetItemChecked(index, true);
            }
            this.SOSelect();
        }

        /// <summary>
        /// Saves the drop-zero flag as 1 or 0, then stores the axis choices according to whether
        /// the source is MDA.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.chkDropZeroData.Checked)
            {
                this.fMain.CP.PS.IDropData = 1;
            }
            else
            {
                this.fMain.CP.PS.IDropData = 0;
            }
            if (!this.fMain.CP.MD.IsMDA)
            {
                // Cross tab choices are stored as item text rather than index, so "None" is kept
                // as the literal text.
                if (this.rbCrossTab.Checked)
                {
                    this.fMain.CP.PS.bGridCrossTab = true;
                    this.fMain.CP.PS.CIS.strPPs = this.cmbPlotPieces.Text;
                    this.fMain.CP.PS.CIS.strPGs = this.cmbPlotGroups.Text;
                    this.fMain.CP.PS.CIS.strRGs = this.cmbRowGroups.Text;
                    this.fMain.CP.PS.CIS.strCGs = this.cmbColumnGroups.Text;
                    this.fMain.CP.PS.CIS.strPPages = this.cmbPages.Text;
                }
                else
                {
                    this.fMain.CP.PS.bGridCrossTab = false;
                    // The columnar list is rebuilt from scratch in the displayed order of the
                    // selection list.
                    this.fMain.CP.PS.CIS.SelColumnarFlds.Clear();
                    for (int i = 0; i < this.lbCGFldsSel.Items.Count; i++)
                    {
                        this.fMain.CP.PS.CIS.SelColumnarFlds.Add(this.lbCGFldsSel.Items[i].ToString());
                    }
                }
                // Runs for both cross tab and columnar, passing the plot group text even when
                // cross tab is off.
                this.fMain.CP.RebuildCIDB(2, "Plot Group", this.cmbPlotGroups.Text, this.fMain.CP, false);
            }
            else
            {
                // Axis numbers are compact: 1 and 2 are always pieces and groups, and later axes
                // move down when a group type is off. Combo index + 1 gives the dimension number.
                this.fMain.CP.AxisDimAssign(1, this.cmbPlotPieces.SelectedIndex + 1);
                this.fMain.CP.AxisDimAssign(2, this.cmbPlotGroups.SelectedIndex + 1);
                this.fMain.CP.PS.IRowGroupsAxis = 0;
                this.fMain.CP.PS.IColumnGroupsAxis = 0;
                if (this.fMain.CP.PS.bRowGroupsOn)
                {
                    this.fMain.CP.AxisDimAssign(3, this.cmbRowGroups.SelectedIndex + 1);
                    this.fMain.CP.PS.IRowGroupsAxis = 3;
                }
                if (this.fMain.CP.PS.bColumnGroupsOn)
                {
                    // Math.Abs(Convert.ToInt16(flag)) is 1 for true and 0 for false, so column
                    // groups go on axis 4 when row groups are on and on axis 3 otherwise.
                    int columnGroupsAxis = 2 + Math.Abs(Convert.ToInt16(this.fMain.CP.PS.bRowGroupsOn)) + 1;
                    this.fMain.CP.AxisDimAssign(columnGroupsAxis, this.cmbColumnGroups.SelectedIndex + 1);
                    this.fMain.CP.PS.IColumnGroupsAxis = columnGroupsAxis;
                }
                // Pages take the next free axis: neither group on gives 2+0+0+1 = 3, rows only
                // gives 4, and both give 5.
                int pageAxis = ((2 + Math.Abs(Convert.ToInt16(this.fMain.CP.PS.bRowGroupsOn))) + Math.Abs(Convert.ToInt16(this.fMain.CP.PS.bColumnGroupsOn))) + 1;
                this.fMain.CP.AxisDimAssign(pageAxis, this.cmbPages.SelectedIndex + 1);
                this.fMain.CP.PS.IPageGroupAxis = pageAxis;
            }
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Keeps the page and group combos consistent with the number of dimensions when column
        /// groups are switched on or off.
        /// </summary>
        private void chkColumnGroups_CheckedChanged(object sender, EventArgs e)
        {
            // The PS flag follows the box before any check, which is why Cancel restores it.
            this.fMain.CP.PS.bColumnGroupsOn = this.chkColumnGroups.Checked;
            if (this.chkColumnGroups.Checked)
            {
                if (this.NDimAvl == 2)
                {
                    MessageBox.Show("Database only has 2 Dimensions. Column Groups cannot be enabled.", "Database only has 2 Dimensions.", MessageBoxButtons.OK);
                }
                else
                {
                    // With 3 dimensions, pieces and groups hold two, so column groups take the
                    // third. Clearing slots 5 and 3 first frees that dimension for UnusedDim
                    // below; for example, with pieces 1, groups 2 and pages 3, clearing pages lets
                    // columns get 3.
                    if (this.NDimAvl == 3)
                    {
                        this.cmbPages.Enabled = false;
                        this.cmbPages.SelectedIndex = -1;
                        this.intAxisDim[5] = 0;
                        this.cmbRowGroups.Enabled = false;
                        this.cmbRowGroups.SelectedIndex = -1;
                        this.intAxisDim[3] = 0;
                        this.chkRowGroups.Enabled = false;
                    }
                    else if (this.NDimAvl == 4)
                    {
                        // With 4 dimensions and row groups already on, pieces, groups, rows and
                        // columns use all four, so pages are cleared; otherwise pages keep or take
                        // a free one.
                        if (this.chkRowGroups.Checked)
                        {
                            this.cmbPages.Enabled = false;
                            this.cmbPages.SelectedIndex = -1;
                            this.intAxisDim[5] = 0;
                        }
                        else
                        {
                            this.cmbPages.Enabled = true;
                            if (this.intAxisDim[5] == 0)
                            {
                                this.intAxisDim[5] = this.UnusedDim();
                            }
                            this.cmbPages.SelectedIndex = this.intAxisDim[5] - 1;
                        }
                    }
                    // Slot 4 is set before SelectedIndex, so the combo's handler sees no clash
                    // with a free dimension. If none is free, UnusedDim gives 0 and the combo goes
                    // blank at -1.
                    this.cmbColumnGroups.Enabled = true;
                    this.intAxisDim[4] = this.UnusedDim();
                    this.cmbColumnGroups.SelectedIndex = this.intAxisDim[4] - 1;
                }
            }
            else
            {
                this.intAxisDim[4] = 0;
                if (!this.fMain.MD.IsMDA)
                {
                    // In non-MDA mode index NDimAvl is the appended "None" item, which the combo
                    // handler ignores; in MDA mode the combo is simply blanked.
                    this.cmbColumnGroups.SelectedIndex = this.NDimAvl;
                }
                else
                {
                    this.cmbColumnGroups.SelectedIndex = -1;
                }
                this.cmbColumnGroups.Enabled = false;
                this.chkRowGroups.Enabled = true;
                // Pages are re-enabled when there is room: more than 3 dimensions, or exactly 3
                // when row groups are also off.
                if (this.NDimAvl > 3)
                {
                    this.cmbPages.Enabled = true;
                }
                if ((this.NDimAvl == 3) && !this.cmbRowGroups.Enabled)
                {
                    this.cmbPages.Enabled = true;
                }
                if (this.cmbPages.Enabled)
                {
                    // Keeps a page dimension that is already chosen, and otherwise takes the
                    // lowest free one.
                    if (this.intAxisDim[5] == 0)
                    {
                        this.intAxisDim[5] = this.UnusedDim();
                    }
                    this.cmbPages.SelectedIndex = this.intAxisDim[5] - 1;
                }
            }
        }

        /// <summary>
        /// Mirror of the column group handler with row groups (slot 3) and column groups (slot 4)
        /// swapped; the PS flag is likewise written at once.
        /// </summary>
        private void chkRowGroups_CheckedChanged(object sender, EventArgs e)
        {
            this.fMain.CP.PS.bRowGroupsOn = this.chkRowGroups.Checked;
            if (this.chkRowGroups.Checked)
            {
                if (this.NDimAvl == 2)
                {
                    MessageBox.Show("Database only has 2 Dimensions. Row Groups cannot be enabled.", "Database only has 2 Dimensions.", MessageBoxButtons.OK);
                }
                else
                {
                    if (this.NDimAvl == 3)
                    {
                        this.cmbPages.Enabled = false;
                        this.cmbPages.SelectedIndex = -1;
                        this.intAxisDim[5] = 0;
                        this.cmbColumnGroups.Enabled = false;
                        this.cmbColumnGroups.SelectedIndex = -1;
                        this.intAxisDim[4] = 0;
                        this.chkColumnGroups.Enabled = false;
                    }
                    else if (this.NDimAvl == 4)
                    {
                        if (this.chkColumnGroups.Checked)
                        {
                            this.cmbPages.Enabled = false;
                            this.cmbPages.SelectedIndex = -1;
                            this.intAxisDim[5] = 0;
                        }
                        else
                        {
                            this.cmbPages.Enabled = true;
                            if (this.intAxisDim[5] == 0)
                            {
                                this.intAxisDim[5] = this.UnusedDim();
                            }
                            this.cmbPages.SelectedIndex = this.intAxisDim[5] - 1;
                        }
                    }
                    this.cmbRowGroups.Enabled = true;
                    // Row groups take a free dimension only after pages or column groups have
                    // released theirs above.
                    this.intAxisDim[3] = this.UnusedDim();
                    this.cmbRowGroups.SelectedIndex = this.intAxisDim[3] - 1;
                }
            }
            else
            {
                // Unchecking frees slot 3 first, so UnusedDim below can offer that dimension to
                // pages.
                this.intAxisDim[3] = 0;
                if (!this.fMain.MD.IsMDA)
                {
                    this.cmbRowGroups.SelectedIndex = this.NDimAvl;
                }
                else
                {
                    this.cmbRowGroups.SelectedIndex = -1;
                }
                this.cmbRowGroups.Enabled = false;
                this.chkColumnGroups.Enabled = true;
                if (this.NDimAvl > 3)
                {
                    this.cmbPages.Enabled = true;
                }
                if ((this.NDimAvl == 3) && !this.cmbColumnGroups.Enabled)
                {
                    this.cmbPages.Enabled = true;
                }
                if (this.cmbPages.Enabled)
                {
                    if (this.intAxisDim[5] == 0)
                    {
                        this.intAxisDim[5] = this.UnusedDim();
                    }
                    this.cmbPages.SelectedIndex = this.intAxisDim[5] - 1;
                }
            }
        }

        /// <summary>
        /// Gives the picked dimension to column groups. Any other combo showing the same index
        /// receives the dimension column groups held before, and then slot 4 records the new one.
        /// Example: pieces 1, groups 2, columns 3; picking dimension 1 for columns sets pieces to 3
        /// and slot 4 to 1. Comparing indices across combos works because Load fills each combo
        /// with the same items in the same order.
        /// </summary>
        private void cmbColumnGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bLoaded && (this.cmbColumnGroups.SelectedIndex != -1))
            {
                if (this.fMain.MD.IsMDA || !(this.cmbColumnGroups.SelectedIndex == (this.cmbColumnGroups.Items.Count - 1)))
                {
                    // An empty or "None" slot first takes a free dimension, so a combo displaced
                    // below gets a real index.
                    if ((this.intAxisDim[4] == 0) || (this.intAxisDim[4] > this.NDimAvl))
                    {
                        this.intAxisDim[4] = this.UnusedDim();
                    }
                    if (this.cmbPlotPieces.SelectedIndex == this.cmbColumnGroups.SelectedIndex)
                    {
                        // Setting another combo's index raises that combo's own handler, which
                        // updates its slot in turn.
                        this.cmbPlotPieces.SelectedIndex = this.intAxisDim[4] - 1;
                    }
                    if (this.cmbPlotGroups.SelectedIndex == this.cmbColumnGroups.SelectedIndex)
                    {
                        this.cmbPlotGroups.SelectedIndex = this.intAxisDim[4] - 1;
                    }
                    if (this.cmbPages.SelectedIndex == this.cmbColumnGroups.SelectedIndex)
                    {
                        this.cmbPages.SelectedIndex = this.intAxisDim[4] - 1;
                    }
                    if (this.cmbRowGroups.SelectedIndex == this.cmbColumnGroups.SelectedIndex)
                    {
                        this.cmbRowGroups.SelectedIndex = this.intAxisDim[4] - 1;
                    }
                    this.intAxisDim[4] = this.cmbColumnGroups.SelectedIndex + 1;
                }
            }
        }

        private void cmbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same swap rule as the column group combo. An empty or "None" slot first takes a free
            // dimension, so a displaced combo receives a real index.
            if (this.bLoaded && (this.cmbPages.SelectedIndex != -1))
            {
                if (this.fMain.MD.IsMDA || !(this.cmbPages.SelectedIndex == (this.cmbPages.Items.Count - 1)))
                {
                    if ((this.intAxisDim[5] == 0) || (this.intAxisDim[5] > this.NDimAvl))
                    {
                        this.intAxisDim[5] = this.UnusedDim();
                    }
                    if (this.cmbPlotPieces.SelectedIndex == this.cmbPages.SelectedIndex)
                    {
                        this.cmbPlotPieces.SelectedIndex = this.intAxisDim[5] - 1;
                    }
                    if (this.cmbPlotGroups.SelectedIndex == this.cmbPages.SelectedIndex)
                    {
                        this.cmbPlotGroups.SelectedIndex = this.intAxisDim[5] - 1;
                    }
                    if (this.cmbRowGroups.SelectedIndex == this.cmbPages.SelectedIndex)
                    {
                        this.cmbRowGroups.SelectedIndex = this.intAxisDim[5] - 1;
                    }
                    if (this.cmbColumnGroups.SelectedIndex == this.cmbPages.SelectedIndex)
                    {
                        this.cmbColumnGroups.SelectedIndex = this.intAxisDim[5] - 1;
                    }
                    // Recorded only after the displaced combos have taken the old value from this
                    // slot.
                    this.intAxisDim[5] = this.cmbPages.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// Swap rule for plot groups using slot 2. Its combo has no "None" item, so no index is
        /// skipped and the slot is never refilled from UnusedDim first.
        /// </summary>
        private void cmbPlotGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bLoaded)
            {
                if (this.cmbPlotPieces.SelectedIndex == this.cmbPlotGroups.SelectedIndex)
                {
                    this.cmbPlotPieces.SelectedIndex = this.intAxisDim[2] - 1;
                }
                if (this.cmbPages.SelectedIndex == this.cmbPlotGroups.SelectedIndex)
                {
                    this.cmbPages.SelectedIndex = this.intAxisDim[2] - 1;
                }
                if (this.cmbRowGroups.SelectedIndex == this.cmbPlotGroups.SelectedIndex)
                {
                    this.cmbRowGroups.SelectedIndex = this.intAxisDim[2] - 1;
                }
                if (this.cmbColumnGroups.SelectedIndex == this.cmbPlotGroups.SelectedIndex)
                {
                    this.cmbColumnGroups.SelectedIndex = this.intAxisDim[2] - 1;
                }
                this.intAxisDim[2] = this.cmbPlotGroups.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Swap rule for plot pieces using slot 1, with the same differences as the plot groups
        /// handler.
        /// </summary>
        private void cmbPlotPieces_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bLoaded)
            {
                if (this.cmbPlotGroups.SelectedIndex == this.cmbPlotPieces.SelectedIndex)
                {
                    this.cmbPlotGroups.SelectedIndex = this.intAxisDim[1] - 1;
                }
                if (this.cmbPages.SelectedIndex == this.cmbPlotPieces.SelectedIndex)
                {
                    this.cmbPages.SelectedIndex = this.intAxisDim[1] - 1;
                }
                if (this.cmbRowGroups.SelectedIndex == this.cmbPlotPieces.SelectedIndex)
                {
                    this.cmbRowGroups.SelectedIndex = this.intAxisDim[1] - 1;
                }
                if (this.cmbColumnGroups.SelectedIndex == this.cmbPlotPieces.SelectedIndex)
                {
                    this.cmbColumnGroups.SelectedIndex = this.intAxisDim[1] - 1;
                }
                this.intAxisDim[1] = this.cmbPlotPieces.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Swap rule for row groups using slot 3, with the same blank and "None" guards as the
        /// column group and page handlers.
        /// </summary>
        private void cmbRowGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bLoaded && (this.cmbRowGroups.SelectedIndex != -1))
            {
                if (this.fMain.MD.IsMDA || !(this.cmbRowGroups.SelectedIndex == (this.cmbRowGroups.Items.Count - 1)))
                {
                    if ((this.intAxisDim[3] == 0) || (this.intAxisDim[3] > this.NDimAvl))
                    {
                        this.intAxisDim[3] = this.UnusedDim();
                    }
                    if (this.cmbPlotPieces.SelectedIndex == this.cmbRowGroups.SelectedIndex)
                    {
                        this.cmbPlotPieces.SelectedIndex = this.intAxisDim[3] - 1;
                    }
                    if (this.cmbPlotGroups.SelectedIndex == this.cmbRowGroups.SelectedIndex)
                    {
                        this.cmbPlotGroups.SelectedIndex = this.intAxisDim[3] - 1;
                    }
                    if (this.cmbPages.SelectedIndex == this.cmbRowGroups.SelectedIndex)
                    {
                        this.cmbPages.SelectedIndex = this.intAxisDim[3] - 1;
                    }
                    if (this.cmbColumnGroups.SelectedIndex == this.cmbRowGroups.SelectedIndex)
                    {
                        this.cmbColumnGroups.SelectedIndex = this.intAxisDim[3] - 1;
                    }
                    this.intAxisDim[3] = this.cmbRowGroups.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies the current settings into the controls and seeds intAxisDim, then sets bLoaded so
        /// the handlers become active.
        /// </summary>
        private void frmGridLayout_Load(object sender, EventArgs e)
        {
            // Saved before the checkboxes are set below, since setting them can raise the handlers
            // that write PS.
            this.bRowGroupsOnAtLoad = this.fMain.CP.PS.bRowGroupsOn;
            this.bColumnGroupsOnAtLoad = this.fMain.CP.PS.bColumnGroupsOn;
            if (this.fMain.CP.PS.IDropData == 1)
            {
                this.chkDropZeroData.Checked = true;
            }
            else
            {
                this.chkDropZeroData.Checked = false;
            }
            this.chkRowGroups.Checked = this.fMain.CP.PS.bRowGroupsOn;
            this.chkColumnGroups.Checked = this.fMain.CP.PS.bColumnGroupsOn;
            // Set directly from the flags, after any checkbox handler has run, so the combo
            // enabling matches the stored settings.
            this.cmbRowGroups.Enabled = this.fMain.CP.PS.bRowGroupsOn;
            this.cmbColumnGroups.Enabled = this.fMain.CP.PS.bColumnGroupsOn;
            string item;
            int index;
            // MDA sources offer only the cross tab, with choices drawn from MD's 1-based dimension
            // titles.
            if (this.fMain.CP.MD.IsMDA)
            {
                this.rbColumnar.Enabled = false;
                this.gbColumnar.Enabled = false;
                this.NDimAvl = this.fMain.MD.NDim;
                for (index = 1; index <= this.fMain.MD.NDim; index++)
                {
                    item = this.fMain.MD.DimTit[index].ToString();
                    this.cmbPages.Items.Add(item);
                    this.cmbPlotGroups.Items.Add(item);
                    this.cmbPlotPieces.Items.Add(item);
                    this.cmbRowGroups.Items.Add(item);
                    this.cmbColumnGroups.Items.Add(item);
                }
                // PS.IAxisDim uses the compact axis numbers that btnOk_Click writes, so each later
                // combo reads the position that depends on which group types are on.
                this.cmbPlotGroups.SelectedIndex = this.fMain.CP.PS.IAxisDim[2] - 1;
                this.cmbPlotPieces.SelectedIndex = this.fMain.CP.PS.IAxisDim[1] - 1;
                // Example: with 4 dimensions, row groups off and column groups on, column groups
                // read IAxisDim[3] and pages read IAxisDim[4].
                if (this.fMain.MD.NDim > 2)
                {
                    if (this.fMain.CP.PS.bRowGroupsOn)
                    {
                        this.cmbRowGroups.SelectedIndex = this.fMain.CP.PS.IAxisDim[3] - 1;
                        if (this.fMain.MD.NDim > 3)
                        {
                            if (this.fMain.CP.PS.bColumnGroupsOn)
                            {
                                this.cmbColumnGroups.SelectedIndex = this.fMain.CP.PS.IAxisDim[4] - 1;
                                if (this.fMain.MD.NDim > 4)
                                {
                                    this.cmbPages.SelectedIndex = this.fMain.CP.PS.IAxisDim[5] - 1;
                                }
                                else
                                {
                                    this.cmbPages.Enabled = false;
                                }
                            }
                            else
                            {
                                this.cmbPages.SelectedIndex = this.fMain.CP.PS.IAxisDim[4] - 1;
                            }
                        }
                        else
                        {
                            this.cmbPages.Enabled = false;
                        }
                    }
                    else if (this.fMain.CP.PS.bColumnGroupsOn)
                    {
                        this.cmbColumnGroups.SelectedIndex = this.fMain.CP.PS.IAxisDim[3] - 1;
                        if (this.fMain.MD.NDim > 3)
                        {
                            this.cmbPages.SelectedIndex = this.fMain.CP.PS.IAxisDim[4] - 1;
                        }
                        else
                        {
                            this.cmbPages.Enabled = false;
                        }
                    }
                    else
                    {
                        this.cmbPages.SelectedIndex = this.fMain.CP.PS.IAxisDim[3] - 1;
                    }
                }
                else
                {
                    // With only 2 dimensions both go to pieces and groups, so pages and both group
                    // types are locked off.
                    this.cmbPages.Enabled = false;
                    this.chkColumnGroups.Enabled = false;
                    this.chkRowGroups.Enabled = false;
                }
                this.intAxisDim[1] = this.fMain.CP.PS.IAxisDim[1];
                this.intAxisDim[2] = this.fMain.CP.PS.IAxisDim[2];
                // Slots 3 to 5 come from the combos, not from IAxisDim, because the fixed slot
                // numbers differ from the compact axis numbers. A combo left at -1 gives slot 0.
                this.intAxisDim[3] = this.cmbRowGroups.SelectedIndex + 1;
                this.intAxisDim[4] = this.cmbColumnGroups.SelectedIndex + 1;
                this.intAxisDim[5] = this.cmbPages.SelectedIndex + 1;
                if (this.fMain.MD.NDim == 2)
                {
                    this.cmbPages.Enabled = false;
                }
            }
            else
            {
                // Non-MDA sources offer cross tab and columnar, and the group box for the stored
                // mode is enabled.
                this.rbColumnar.Enabled = true;
                if (this.fMain.CP.PS.bGridCrossTab)
                {
                    this.rbCrossTab.Checked = true;
                    this.gbAxis.Enabled = true;
                    this.gbColumnar.Enabled = false;
                }
                else
                {
                    this.rbColumnar.Checked = true;
                    this.gbAxis.Enabled = false;
                    this.gbColumnar.Enabled = true;
                }
                this.Text = "Grid - Cross Tab or Columnar";
                // Each column name becomes a choice, and a combo is selected where its stored name
                // matches exactly.
                this.NDimAvl = this.fMain.CP.PS.CIS.ColNames.Count;
                for (index = 0; index <= (this.fMain.CP.PS.CIS.ColNames.Count - 1); index++)
                {
                    item = this.fMain.CP.PS.CIS.ColNames[index].ToString();
                    this.lbCGFldsAvl.Items.Add(item);
                    this.cmbPages.Items.Add(item);
                    this.cmbColumnGroups.Items.Add(item);
                    this.cmbRowGroups.Items.Add(item);
                    this.cmbPlotGroups.Items.Add(item);
                    this.cmbPlotPieces.Items.Add(item);
                    if (item == this.fMain.CP.PS.CIS.strPPs)
                    {
                        this.cmbPlotPieces.SelectedIndex = index;
                    }
                    if (item == this.fMain.CP.PS.CIS.strPGs)
                    {
                        this.cmbPlotGroups.SelectedIndex = index;
                    }
                    if (item == this.fMain.CP.PS.CIS.strRGs)
                    {
                        this.cmbRowGroups.SelectedIndex = index;
                    }
                    if (item == this.fMain.CP.PS.CIS.strCGs)
                    {
                        this.cmbColumnGroups.SelectedIndex = index;
                    }
                    if (item == this.fMain.CP.PS.CIS.strPPages)
                    {
                        this.cmbPages.SelectedIndex = index;
                    }
                }
                // Restores the saved columnar fields by checking them; names no longer in ColNames
                // return -1 and are skipped.
                for (index = 0; index < this.fMain.CP.PS.CIS.SelColumnarFlds.Count; index++)
                {
                    int fieldIndex = this.lbCGFldsAvl.FindStringExact(this.fMain.CP.PS.CIS.SelColumnarFlds[index].ToString());
                    if (fieldIndex >= 0)
                    {
                        this.lbCGFldsAvl.SetItemChecked(fieldIndex, true);
                    }
                }
                // Moves the restored checks into the selection list.
                this.SOSelect();
                if (this.fMain.CP.PS.CIS.ColNames.Count <= 2)
                {
                    this.cmbPages.Enabled = false;
                }
                // "None" is appended after the matching loop, so its index is always NDimAvl, one
                // past the last real column.
                this.cmbRowGroups.Items.Add("None");
                this.cmbColumnGroups.Items.Add("None");
                this.cmbPages.Items.Add("None");
                if ("None" == this.fMain.CP.PS.CIS.strRGs)
                {
                    this.cmbRowGroups.SelectedIndex = this.cmbRowGroups.Items.Count - 1;
                }
                if ("None" == this.fMain.CP.PS.CIS.strCGs)
                {
                    this.cmbColumnGroups.SelectedIndex = this.cmbColumnGroups.Items.Count - 1;
                }
                if ("None" == this.fMain.CP.PS.CIS.strPPages)
                {
                    this.cmbPages.SelectedIndex = this.cmbPages.Items.Count - 1;
                }
                // Slot values follow the final combo indices, so "None" becomes NDimAvl + 1 and an
                // unmatched combo becomes 0.
                this.intAxisDim[1] = this.cmbPlotPieces.SelectedIndex + 1;
                this.intAxisDim[2] = this.cmbPlotGroups.SelectedIndex + 1;
                this.intAxisDim[3] = this.cmbRowGroups.SelectedIndex + 1;
                this.intAxisDim[4] = this.cmbColumnGroups.SelectedIndex + 1;
                this.intAxisDim[5] = this.cmbPages.SelectedIndex + 1;
            }
            this.bLoaded = true;
        }

        /// <summary>
        /// Designer layout: creates the controls, places the axis combos and checkboxes in gbAxis
        /// and the field lists with their four buttons in gbColumnar, attaches tooltips and wires
        /// every handler above, including Load. Both group combos start disabled and Cross Tab
        /// starts checked until Load adjusts them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmGridLayout));
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbAxis = new System.Windows.Forms.GroupBox();
            this.chkColumnGroups = new System.Windows.Forms.CheckBox();
            this.chkRowGroups = new System.Windows.Forms.CheckBox();
            this.cmbColumnGroups = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbRowGroups = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPlotPieces = new System.Windows.Forms.ComboBox();
            this.cmbPlotGroups = new System.Windows.Forms.ComboBox();
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbColumnar = new System.Windows.Forms.GroupBox();
            this.lbCGFldsSel = new System.Windows.Forms.ListBox();
            this.btnMeasuresRemoveAll = new System.Windows.Forms.Button();
            this.btnMeasuresRemove = new System.Windows.Forms.Button();
            this.btnMeasuresSelectAll = new System.Windows.Forms.Button();
            this.btnMeasuresSelect = new System.Windows.Forms.Button();
            this.lbCGFldsAvl = new System.Windows.Forms.CheckedListBox();
            this.rbCrossTab = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbColumnar = new System.Windows.Forms.RadioButton();
            this.chkDropZeroData = new System.Windows.Forms.CheckBox();
            this.gbAxis.SuspendLayout();
            this.gbColumnar.SuspendLayout();
            base.SuspendLayout();
            this.btnHelp.Location = new Point(0x179, 0x18f);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(0x4b, 0x17);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x11f, 0x18f);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Location = new Point(0xc5, 0x18f);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.gbAxis.Controls.Add(this.chkColumnGroups);
            this.gbAxis.Controls.Add(this.chkRowGroups);
            this.gbAxis.Controls.Add(this.cmbColumnGroups);
            this.gbAxis.Controls.Add(this.label5);
            this.gbAxis.Controls.Add(this.cmbRowGroups);
            this.gbAxis.Controls.Add(this.label4);
            this.gbAxis.Controls.Add(this.cmbPlotPieces);
            this.gbAxis.Controls.Add(this.cmbPlotGroups);
            this.gbAxis.Controls.Add(this.cmbPages);
            this.gbAxis.Controls.Add(this.label3);
            this.gbAxis.Controls.Add(this.label2);
            this.gbAxis.Controls.Add(this.label1);
            this.gbAxis.Location = new Point(0x1a, 0x3c);
            this.gbAxis.Name = "gbAxis";
            this.gbAxis.Size = new Size(0x255, 0xa8);
            this.gbAxis.TabIndex = 3;
            this.gbAxis.TabStop = false;
            this.gbAxis.Text = "Cross Tab Grid Parameters";
            this.toolTip1.SetToolTip(this.gbAxis, "Cross Tab Parameters - Report Axis to Database Dimension Association");
            this.chkColumnGroups.AutoSize = true;
            this.chkColumnGroups.Location = new Point(0x19c, 0x18);
            this.chkColumnGroups.Name = "chkColumnGroups";
            this.chkColumnGroups.Size = new Size(0x86, 0x11);
            this.chkColumnGroups.TabIndex = 11;
            this.chkColumnGroups.Text = "Enable Column Groups";
            this.chkColumnGroups.UseVisualStyleBackColor = true;
            this.chkColumnGroups.CheckedChanged += new EventHandler(this.chkColumnGroups_CheckedChanged);
            this.chkRowGroups.AutoSize = true;
            this.chkRowGroups.Location = new Point(0x7a, 80);
            this.chkRowGroups.Name = "chkRowGroups";
            this.chkRowGroups.Size = new Size(0x79, 0x11);
            this.chkRowGroups.TabIndex = 10;
            this.chkRowGroups.Text = "Enable Row Groups";
            this.chkRowGroups.UseVisualStyleBackColor = true;
            this.chkRowGroups.CheckedChanged += new EventHandler(this.chkRowGroups_CheckedChanged);
            this.cmbColumnGroups.Enabled = false;
            this.cmbColumnGroups.FormattingEnabled = true;
            this.cmbColumnGroups.Location = new Point(0x19c, 0x2f);
            this.cmbColumnGroups.Name = "cmbColumnGroups";
            this.cmbColumnGroups.Size = new Size(0x9c, 0x15);
            this.cmbColumnGroups.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbColumnGroups, "Database Dimension Grouping Columns");
            this.cmbColumnGroups.SelectedIndexChanged += new EventHandler(this.cmbColumnGroups_SelectedIndexChanged);
            this.label5.Location = new Point(0x114, 0x33);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x7b, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Columns Groups:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.cmbRowGroups.Enabled = false;
            this.cmbRowGroups.FormattingEnabled = true;
            this.cmbRowGroups.Location = new Point(0x7a, 0x69);
            this.cmbRowGroups.Name = "cmbRowGroups";
            this.cmbRowGroups.Size = new Size(0x9c, 0x15);
            this.cmbRowGroups.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbRowGroups, "Database Dimension Grouping Rows");
            this.cmbRowGroups.SelectedIndexChanged += new EventHandler(this.cmbRowGroups_SelectedIndexChanged);
            this.label4.Location = new Point(12, 0x6a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x68, 0x10);
            this.label4.TabIndex = 6;
            this.label4.Text = "Row Groups:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.cmbPlotPieces.FormattingEnabled = true;
            this.cmbPlotPieces.Location = new Point(0x7a, 0x84);
            this.cmbPlotPieces.Name = "cmbPlotPieces";
            this.cmbPlotPieces.Size = new Size(0x9c, 0x15);
            this.cmbPlotPieces.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmbPlotPieces, "Database Dimension on Rows");
            this.cmbPlotPieces.SelectedIndexChanged += new EventHandler(this.cmbPlotPieces_SelectedIndexChanged);
            this.cmbPlotGroups.FormattingEnabled = true;
            this.cmbPlotGroups.Location = new Point(0x19c, 0x4e);
            this.cmbPlotGroups.Name = "cmbPlotGroups";
            this.cmbPlotGroups.Size = new Size(0x9c, 0x15);
            this.cmbPlotGroups.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmbPlotGroups, "Database Dimension on Columns");
            this.cmbPlotGroups.SelectedIndexChanged += new EventHandler(this.cmbPlotGroups_SelectedIndexChanged);
            this.cmbPages.FormattingEnabled = true;
            this.cmbPages.Location = new Point(0x7a, 0x16);
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.Size = new Size(0x9c, 0x15);
            this.cmbPages.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbPages, "Database Dimension on Pages");
            this.cmbPages.SelectedIndexChanged += new EventHandler(this.cmbPages_SelectedIndexChanged);
            this.label3.Location = new Point(12, 0x85);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x68, 0x10);
            this.label3.TabIndex = 2;
            this.label3.Text = "Rows (Plot Pieces):";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Location = new Point(0x114, 0x52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x7b, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Columns (Plot Groups):";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Location = new Point(0x15, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x58, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pages:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.gbColumnar.Controls.Add(this.lbCGFldsSel);
            this.gbColumnar.Controls.Add(this.btnMeasuresRemoveAll);
            this.gbColumnar.Controls.Add(this.btnMeasuresRemove);
            this.gbColumnar.Controls.Add(this.btnMeasuresSelectAll);
            this.gbColumnar.Controls.Add(this.btnMeasuresSelect);
            this.gbColumnar.Controls.Add(this.lbCGFldsAvl);
            this.gbColumnar.Location = new Point(0x1a, 0xea);
            this.gbColumnar.Name = "gbColumnar";
            this.gbColumnar.Size = new Size(0x255, 0x9f);
            this.gbColumnar.TabIndex = 0x48;
            this.gbColumnar.TabStop = false;
            this.gbColumnar.Text = "Columnar Grid Fields";
            this.toolTip1.SetToolTip(this.gbColumnar, "Columnar Grid Parameters");
            this.lbCGFldsSel.FormattingEnabled = true;
            this.lbCGFldsSel.Location = new Point(0x1d5, 0x13);
            this.lbCGFldsSel.Name = "lbCGFldsSel";
            this.lbCGFldsSel.Size = new Size(0x6d, 0x79);
            this.lbCGFldsSel.TabIndex = 0x13;
            this.toolTip1.SetToolTip(this.lbCGFldsSel, "Selected Measures to use in Plot 'Sum_s' Dimension. Otherwise only 1st Selected Measure is used.");
            this.btnMeasuresRemoveAll.Location = new Point(0x184, 0x70);
            this.btnMeasuresRemoveAll.Name = "btnMeasuresRemoveAll";
            this.btnMeasuresRemoveAll.Size = new Size(0x4b, 0x17);
            this.btnMeasuresRemoveAll.TabIndex = 0x11;
            this.btnMeasuresRemoveAll.Text = "Remove All";
            this.toolTip1.SetToolTip(this.btnMeasuresRemoveAll, "Remove All Selected Fields");
            this.btnMeasuresRemoveAll.UseVisualStyleBackColor = true;
            this.btnMeasuresRemoveAll.Click += new EventHandler(this.btnMeasuresRemoveAll_Click);
            this.btnMeasuresRemove.Location = new Point(0x184, 0x53);
            this.btnMeasuresRemove.Name = "btnMeasuresRemove";
            this.btnMeasuresRemove.Size = new Size(0x4b, 0x17);
            this.btnMeasuresRemove.TabIndex = 0x10;
            this.btnMeasuresRemove.Text = "Remove";
            this.toolTip1.SetToolTip(this.btnMeasuresRemove, "Remove Hilighted Selected Fields");
            this.btnMeasuresRemove.UseVisualStyleBackColor = true;
            this.btnMeasuresRemove.Click += new EventHandler(this.btnMeasuresRemove_Click);
            this.btnMeasuresSelectAll.Location = new Point(0x184, 0x36);
            this.btnMeasuresSelectAll.Name = "btnMeasuresSelectAll";
            this.btnMeasuresSelectAll.Size = new Size(0x4b, 0x17);
            this.btnMeasuresSelectAll.TabIndex = 15;
            this.btnMeasuresSelectAll.Text = "Select All";
            this.toolTip1.SetToolTip(this.btnMeasuresSelectAll, "Select All Available Fields");
            this.btnMeasuresSelectAll.UseVisualStyleBackColor = true;
            this.btnMeasuresSelectAll.Click += new EventHandler(this.btnMeasuresSelectAll_Click);
            this.btnMeasuresSelect.Location = new Point(0x184, 0x19);
            this.btnMeasuresSelect.Name = "btnMeasuresSelect";
            this.btnMeasuresSelect.Size = new Size(0x4b, 0x17);
            this.btnMeasuresSelect.TabIndex = 14;
            this.btnMeasuresSelect.Text = "Select";
            this.toolTip1.SetToolTip(this.btnMeasuresSelect, "Select Checked Available Fields");
            this.btnMeasuresSelect.UseVisualStyleBackColor = true;
            this.btnMeasuresSelect.Click += new EventHandler(this.btnMeasuresSelect_Click);
            this.lbCGFldsAvl.CheckOnClick = true;
            this.lbCGFldsAvl.FormattingEnabled = true;
            this.lbCGFldsAvl.Location = new Point(0x13, 0x13);
            this.lbCGFldsAvl.MultiColumn = true;
            this.lbCGFldsAvl.Name = "lbCGFldsAvl";
            this.lbCGFldsAvl.Size = new Size(0x16b, 0x7c);
            this.lbCGFldsAvl.TabIndex = 0;
            this.toolTip1.SetToolTip(this.lbCGFldsAvl, "Available Fields to use in Grid.  (These are the non summed, or break fields.)");
            this.rbCrossTab.AutoSize = true;
            this.rbCrossTab.Checked = true;
            this.rbCrossTab.Location = new Point(0x12b, 12);
            this.rbCrossTab.Name = "rbCrossTab";
            this.rbCrossTab.Size = new Size(0x49, 0x11);
            this.rbCrossTab.TabIndex = 4;
            this.rbCrossTab.TabStop = true;
            this.rbCrossTab.Text = "Cross Tab";
            this.rbCrossTab.UseVisualStyleBackColor = true;
            this.rbCrossTab.CheckedChanged += new EventHandler(this.rbCrossTab_CheckedChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xca, 14);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x5b, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Grid Report Type:";
            this.rbColumnar.AutoSize = true;
            this.rbColumnar.Location = new Point(0x17a, 12);
            this.rbColumnar.Name = "rbColumnar";
            this.rbColumnar.Size = new Size(0x45, 0x11);
            this.rbColumnar.TabIndex = 6;
            this.rbColumnar.Text = "Columnar";
            this.rbColumnar.UseVisualStyleBackColor = true;
            this.rbColumnar.CheckedChanged += new EventHandler(this.rbColumnar_CheckedChanged);
            this.chkDropZeroData.AutoSize = true;
            this.chkDropZeroData.Location = new Point(0x12b, 0x23);
            this.chkDropZeroData.Name = "chkDropZeroData";
            this.chkDropZeroData.Size = new Size(0xc6, 0x11);
            this.chkDropZeroData.TabIndex = 0x49;
            this.chkDropZeroData.Text = "Drop Rows and Columns of all Zeros";
            this.toolTip1.SetToolTip(this.chkDropZeroData, "Drops individual Rows and Columns that are all Zeros. (not entire Element of all Zeros as in other Plot Types) ");
            this.chkDropZeroData.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x288, 0x1b6);
            base.Controls.Add(this.chkDropZeroData);
            base.Controls.Add(this.gbColumnar);
            base.Controls.Add(this.rbColumnar);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.rbCrossTab);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.gbAxis);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmGridLayout";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Grid - Report Axis to Database Dimension Association";
            base.Load += new EventHandler(this.frmGridLayout_Load);
            this.gbAxis.ResumeLayout(false);
            this.gbAxis.PerformLayout();
            this.gbColumnar.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Empties the selection list and unchecks every available field, so a later SOSelect
        /// starts from nothing.
        /// </summary>
        public void SOClear()
        {
            this.lbCGFldsSel.Items.Clear();
            for (int i = 0; i <= (this.lbCGFldsAvl.Items.Count - 1); i++)
            {
                this.lbCGFldsAvl.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Collects the highlighted names first, because removing items while walking by index
        /// would shift later items and skip some. Each removed name is also unchecked in the
        /// available list so that SOSelect does not add it back. In this form the selection list is
        /// filled only by SOSelect from the available list, so the exact lookup finds each name.
        /// </summary>
        public void SORemove()
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i <= (this.lbCGFldsSel.Items.Count - 1); i++)
            {
                if (this.lbCGFldsSel.GetSelected(i))
                {
                    list.Add(this.lbCGFldsSel.Items[i].ToString());
                }
            }
            foreach (string str in list)
            {
                this.lbCGFldsSel.Items.Remove(str);
                int index = this.lbCGFldsAvl.FindStringExact(str);
                this.lbCGFldsAvl.SetItemChecked(index, false);
            }
        }

        /// <summary>
        /// Appends every checked available item that is not already selected, in available-list
        /// order; items already selected stay even if they are now unchecked.
        /// </summary>
        public void SOSelect()
        {
            for (int i = 0; i <= (this.lbCGFldsAvl.Items.Count - 1); i++)
            {
                if (this.lbCGFldsAvl.GetItemChecked(i) && !this.lbCGFldsSel.Items.Contains(this.lbCGFldsAvl.Items[i]))
                {
                    this.lbCGFldsSel.Items.Add(this.lbCGFldsAvl.Items[i]);
                }
            }
        }

        /// <summary>
        /// Switches the enabled group box to the columnar fields; the handler does not read the
        /// Checked value.
        /// </summary>
        private void rbColumnar_CheckedChanged(object sender, EventArgs e)
        {
            this.gbAxis.Enabled = false;
            this.gbColumnar.Enabled = true;
        }

        /// <summary>
        /// Switches the enabled group box to the cross tab axes; the handler does not read the
        /// Checked value.
        /// </summary>
        private void rbCrossTab_CheckedChanged(object sender, EventArgs e)
        {
            this.gbAxis.Enabled = true;
            this.gbColumnar.Enabled = false;
        }

        /// <summary>
        /// Returns the lowest dimension from 1 to NDimAvl that no slot holds, or 0 if all are
        /// taken. The marker array reaches index NDimAvl + 1 so that a "None" slot can be marked
        /// safely. Example: NDimAvl 4 with slots 2, 1, 0, 0, 3 marks 0 to 3 and returns 4.
        /// </summary>
        private int UnusedDim()
        {
            int[] numArray = new int[Math.Max(8, this.NDimAvl + 2)];
            for (int i = 1; i <= 5; i++)
            {
                numArray[this.intAxisDim[i]] = 1;
            }
            for (int j = 1; j <= this.NDimAvl; j++)
            {
                if (numArray[j] == 0)
                {
                    return j;
                }
            }
            return 0;
        }
    }
}
