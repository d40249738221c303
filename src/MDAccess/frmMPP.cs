/*
 * Edits the multi-page plot settings held in the main form's current plot. The constructor copies
 * the PlotSettings fields into the combo boxes and radio buttons. OK writes the choices back into
 * that same settings object, while Cancel closes without writing anything. IMPP is not entered
 * directly; it is derived from the horizontal and vertical page counts.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    public partial class frmMPP : Form
    {
        private frmMain fMain;
        /// <summary>
        /// Read in the constructor and written only in btnOK_Click.
        /// </summary>
        private PlotSettings PS;

        public frmMPP(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;

            PS = fMain.CP.PS;

            // An IMPP above zero means multi-page is on; when this sets On to false, Off stays
            // checked from the designer.
            rbMPPOn.Checked = (PS.IMPP > 0);
            // Page counts are 1-based and combo indexes are 0-based. The designer loads the items
            // 1 to 4, so an NMPPHorz of 3 selects index 2.
            cmbNPPHorz.SelectedIndex = PS.NMPPHorz - 1;
            cmbNPPVert.SelectedIndex = PS.NMPPVert - 1;

            // The designer's four items are replaced by eleven size names. The stored margin value
            // is the index, not the text, so the order of these items matters.
            cmbOuterInternalMargin.Items.Clear();
            cmbOuterInternalMargin.Items.Add("None");
            cmbOuterInternalMargin.Items.Add("Small");
            cmbOuterInternalMargin.Items.Add("Medium");
            cmbOuterInternalMargin.Items.Add("Large");
            cmbOuterInternalMargin.Items.Add("XLarge");
            cmbOuterInternalMargin.Items.Add("XXLarge");
            cmbOuterInternalMargin.Items.Add("XXXLarge");
            cmbOuterInternalMargin.Items.Add("Grande");
            cmbOuterInternalMargin.Items.Add("XGrande");
            cmbOuterInternalMargin.Items.Add("XXGrande");
            cmbOuterInternalMargin.Items.Add("XXXGrande");
            cmbOuterInternalMargin.SelectedIndex = PS.InternalMargin;

            cmbInnerInternalMargin.Items.Clear();
            cmbInnerInternalMargin.Items.Add("None");
            cmbInnerInternalMargin.Items.Add("Small");
            cmbInnerInternalMargin.Items.Add("Medium");
            cmbInnerInternalMargin.Items.Add("Large");
            cmbInnerInternalMargin.Items.Add("XLarge");
            cmbInnerInternalMargin.Items.Add("XXLarge");
            cmbInnerInternalMargin.Items.Add("XXXLarge");
            cmbInnerInternalMargin.Items.Add("Grande");
            cmbInnerInternalMargin.Items.Add("XGrande");
            cmbInnerInternalMargin.Items.Add("XXGrande");
            cmbInnerInternalMargin.Items.Add("XXXGrande");
            cmbInnerInternalMargin.SelectedIndex = PS.InnerInternalMargin;

            rbContaining.Checked = PS.bAnnoContaining;
            rbContained.Checked = !PS.bAnnoContaining;

        }

        private void frm_Load(object sender, EventArgs e)
        {

        }

        private void gbPlotPages_Enter(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex,
                "Multi-Page Plots");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, and the previous count is kept.
            if (cmbNPPHorz.SelectedIndex >= 0) this.PS.NMPPHorz = cmbNPPHorz.SelectedIndex + 1;
            if (cmbNPPVert.SelectedIndex >= 0) this.PS.NMPPVert = cmbNPPVert.SelectedIndex + 1;
            // For example, 2 horizontal by 3 vertical pages with On checked gives an IMPP of 6;
            // with Off checked it gives 0.
            this.PS.IMPP = rbMPPOn.Checked ? this.PS.NMPPHorz * this.PS.NMPPVert : 0;
            if (cmbOuterInternalMargin.SelectedIndex >= 0) this.PS.InternalMargin = cmbOuterInternalMargin.SelectedIndex;
            if (cmbInnerInternalMargin.SelectedIndex >= 0) this.PS.InnerInternalMargin = cmbInnerInternalMargin.SelectedIndex;

            this.PS.bAnnoContaining = rbContaining.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
