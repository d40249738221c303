/*
 * Edits the scale settings of the plot held by fMain.CP. The constructor takes PS, PM and CP from
 * that plot. Load copies the PS values into the controls and picks the axis whose elements fill
 * the Scale 2 list. OK checks the entries and writes them back to PS. PS.IScale holds the scale
 * type as 1 single, 2 double or 3 biscale, and the radio handlers enable only the boxes that apply
 * to it. For biscale, the list's check marks are mapped through CP.IseDBP onto the flag set
 * PS.ISeF_ScaleTwo. ChkScale runs before anything is stored and ChkRequiredValues after, so a
 * failure in the latter leaves PS already changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MDAccess
{
    public partial class frmScales : Form
    {
        /// <summary>
        /// Main form that supplies the current plot, the plot type titles and the help settings.
        /// </summary>
        public frmMain fMain;
        public PlotSettings PS;
        public PermPlotSettings PM;
        public BasePlot CP;

        /// <summary>
        /// Dimension whose elements fill the Scale 2 list; it is PS.IAxisDim at index
        /// PS.IScale2Axis, where 1 is plot pieces and 2 is plot groups.
        /// </summary>
        public int IScale2Dim;
        /// <summary>
        /// Scratch database element index from CP.IseDBP, shared by btnOK_Click and
        /// LoadScale2Elements.
        /// </summary>
        public int ITmp;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; fMainI.CP must already be set,
        /// since its PS and PM are read here.
        /// </summary>
        public frmScales(frmMain fMainI)
        {
            InitializeComponent();

            fMain = fMainI;
            PS = fMain.CP.PS;
            PM = fMain.CP.PM;
            CP = fMain.CP;
        }

        /// <summary>
        /// Setting a radio's Checked fires its CheckedChanged handler, which enables the matching
        /// boxes. An IScale other than 1, 2 or 3 leaves the designer default, Single Scale.
        /// </summary>
        private void frmScales_Load(object sender, EventArgs e)
        {
            if (PS.IScale == 1)
            {
                rbSingleScale.Checked = true;
                chkSuppressFirstScale.Checked = false;
            }
            else if (PS.IScale == 2)
            {
                rbDoubleScale.Checked = true;
                chkSuppressFirstScale.Enabled = true;
            }
            else if (PS.IScale == 3)
            {
                rbSplitScale.Checked = true;
                gbUserSetScale2.Enabled = true;
                gbScale2Options.Enabled = true;

                chkSuppressFirstScale.Checked = false;
            }

            chkMinorTickMarks.Checked = PS.IMinorTicks == 1;
            chkMinorTickMarks2.Checked = PS.IMinorTicks2 == 1;

            chkScaleGridLines.Checked = PS.IScaleGridLines == 1;
            chkScaleGridLines2.Checked = PS.IScaleGridLines2 == 1;

            chkIncludeZero1.Checked = PS.IncludeZero1 == 1;
            chkIncludeZero2.Checked = PS.IncludeZero2 == 1;

            chkScaleAcrossAllPlots.Checked = PS.IScaleAcrossAllPlots == 1;
            // The stored flag is loaded even though the box stays disabled unless Double Scale is
            // chosen.
            chkSuppressFirstScale.Checked = PS.ISuppressFirstScale == 1;
            chkSuppressBiscaleLabels.Checked = PS.ISuppressBiscaleLabels == 1;
            chkMarkScale2PGs.Checked = PS.bMarkScale2PlotGroups;

            chkUserSetScale.Checked = PS.IUserSetScale1 == 1;
            chkUserSetScale2.Checked = PS.IUserSetScale2 == 1;

            txtHiValue.Text = PS.UserSetHiValue1.ToString();
            txtLowValue.Text = PS.UserSetLowValue1.ToString();
            // The designer range is 0 to 15; NumericUpDown throws ArgumentOutOfRangeException for
            // a stored value outside it.
            nudNumerOfTickMarks.Value = PS.IUserSetNTicks1;

            txtHiValue2.Text = PS.UserSetHiValue2.ToString();
            txtLowValue2.Text = PS.UserSetLowValue2.ToString();
            nudNumerOfTickMarks2.Value = PS.IUserSetNTicks2;

            // Stacked bar types VSB and HSB allow Scale 2 only by plot groups, and Layers allows
            // no biscale.
            if (PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.HSB)
            {
                rbScale2PlotPieces.Enabled = false; // Must be Plot_Group;
            }

            if (PM.IPTy == PlotTypeCode.Layers)
            {
                rbSplitScale.Enabled = false;
            }

            // IScale2Axis is brought to 1 or 2: a stored 1 becomes 2 when plot pieces is disabled,
            // and any other value, such as 0, becomes 2.
            if (PS.IScale2Axis == 1 && !rbScale2PlotPieces.Enabled)
            {
                PS.IScale2Axis = 2;
            }

            if (PS.IScale2Axis != 1)
            {
                PS.IScale2Axis = 2;
            }

            if (PS.IScale2Axis == 1)
            {
                rbScale2PlotPieces.Checked = true;
            }
            else
            {
                rbScale2PlotGroups.Checked = true;
            }

            // Recomputed here, and the list reloaded below, so both match the final axis whatever
            // the radio handlers did while their Checked values were set.
            IScale2Dim = PS.IAxisDim[PS.IScale2Axis];

            // The radio captions show the titles of the dimensions on axes 1 and 2.
            rbScale2PlotPieces.Text = PS.MD.DimTit[PS.IAxisDim[1]];
            rbScale2PlotGroups.Text = PS.MD.DimTit[PS.IAxisDim[2]];

            LoadScale2Elements();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Number of checked elements in the Scale 2 list; it is only counted for biscale.
            int NScale2Le = 0;

            // The user set scales are checked from the dialog's boxes, and the Biscale questions
            // asked, before anything is stored, so PS keeps its settings when the dialog stays open
            // and is then cancelled.
            if (chkUserSetScale.Checked)
            {
                if (!ChkScale(MDAGSubs.ValDbl(txtLowValue.Text), MDAGSubs.ValDbl(txtHiValue.Text), (int)nudNumerOfTickMarks.Value, "Scale 1"))
                {
                    return;
                }
            }

            if (chkUserSetScale2.Checked)
            {
                if (!ChkScale(MDAGSubs.ValDbl(txtLowValue2.Text), MDAGSubs.ValDbl(txtHiValue2.Text), (int)nudNumerOfTickMarks2.Value, "Scale 2"))
                {
                    return;
                }
            }
         
            if (rbSingleScale.Checked)
            {
                PS.IScale = 1;
            }
            else if (rbDoubleScale.Checked)
            {
                PS.IScale = 2;
            }
            else
            {
                NScale2Le = clbScale2Elements.CheckedItems.Count;

                if (NScale2Le == 0)
                {
                    if (MessageBox.Show("Scale type is Biscale, but no Elements are assocaited with the 2nd Scale.\n\nDo you want to select some Biscale Elements?", "No Biscale Elements selected.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The dialog stays open with the scale settings unchanged.
                        return;
                    }
                }

                // If every element of the dimension is checked, none are left for Scale 1; for
                // example, 4 of 4 checked. Answering No to either question goes on and stores
                // biscale as it stands.
                if (NScale2Le == PS.MD.Nse(IScale2Dim))
                {
                    if (MessageBox.Show("Scale type is Biscale, but no Elements are assocaited with the 1st Scale.\n\nDo you want associate some Elements with the 1st scale?", "No Biscale, 1st scale Elements selected.", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }

                PS.IScale = 3;

                // All flags are cleared, then set only for checked items. List position se-1
                // matches element se because LoadScale2Elements adds the items in order 1..Nse.
                PS.ISeF_ScaleTwo.SetAll(false);

                for (int se = 1; se <= PS.MD.Nse(IScale2Dim); se++)
                {
                    if (clbScale2Elements.GetItemChecked(se-1))
                    {
                        ITmp = CP.IseDBP(se, IScale2Dim);
                        PS.ISeF_ScaleTwo.Set(ITmp, true);
                    }
                }
                
            }
            
            // These are stored whatever the scale type, including values from Scale 2 boxes that
            // are disabled.
            PS.IncludeZero1 = chkIncludeZero1.Checked ? 1 : 0;
            PS.IncludeZero2 = chkIncludeZero2.Checked ? 1 : 0;

            PS.IMinorTicks = chkMinorTickMarks.Checked ? 1: 0;
            PS.IMinorTicks2 = chkMinorTickMarks2.Checked ? 1: 0;

            PS.IScaleGridLines = chkScaleGridLines.Checked ? 1 : 0;
            PS.IScaleGridLines2 = chkScaleGridLines2.Checked ? 1 : 0;

            PS.IScaleAcrossAllPlots = chkScaleAcrossAllPlots.Checked ? 1 : 0;
            PS.ISuppressFirstScale = chkSuppressFirstScale.Checked ? 1 : 0;
            
            PS.ISuppressBiscaleLabels = chkSuppressBiscaleLabels.Checked ? 1 : 0;
            PS.bMarkScale2PlotGroups =chkMarkScale2PGs.Checked ;

            PS.IUserSetScale1 = chkUserSetScale.Checked ? 1 : 0;
            // The values are stored even when the user set box is unchecked, in which case
            // ChkScale was not applied to them.
            PS.UserSetLowValue1 = MDAGSubs.ValDbl(txtLowValue.Text);
            PS.UserSetHiValue1 = MDAGSubs.ValDbl(txtHiValue.Text);
            PS.IUserSetNTicks1 = (int)nudNumerOfTickMarks.Value;

            PS.IUserSetScale2 = chkUserSetScale2.Checked ? 1 : 0;
            PS.UserSetLowValue2 = MDAGSubs.ValDbl(txtLowValue2.Text);
            PS.UserSetHiValue2 = MDAGSubs.ValDbl(txtHiValue2.Text);
            PS.IUserSetNTicks2 = (int)nudNumerOfTickMarks2.Value;

            // On false the dialog stays open with PS already updated, and the Scale 2 flags may
            // have been rewritten.
            if (ChkRequiredValues())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns false after a message if low ≥ high, if there are fewer than 2 ticks, or if a
        /// range spanning zero has no tick at zero. Ticks are evenly spaced with step
        /// (Hi-Low)/(NTicks-1), and a tick counts as zero within a thousandth of the larger end
        /// magnitude. For example, -10 to 20 with 4 ticks gives step 10 and ticks -10, 0, 10, 20,
        /// which passes; with 3 ticks the step is 15 and the ticks are -10, 5, 20, which fails.
        /// </summary>
        public bool ChkScale(double LowValue, double HiValue, int NTicks, string strScale)
        {
            if (LowValue >= HiValue)
            {
                MessageBox.Show("Low Value must be Lower than Hi Value for " + strScale, "Problem with User set " + strScale);
                return false;
            }

            if (NTicks <= 1)
            {
                MessageBox.Show(strScale + " must have at least 2 tick marks. ", "Problem with User set " + strScale);
                return false;
            }

            double DiffBwValues = (HiValue - LowValue) / (NTicks-1);
            bool FoundZero = false;
            // Only ranges with Low < 0 < Hi are tested; a range ending at zero passes.
            if (LowValue < 0 && HiValue > 0)
            {
                for (int i = 1; i < NTicks; i++)
                {
                    if (Math.Abs(LowValue + i * DiffBwValues) < Math.Max(Math.Abs(LowValue), Math.Abs(HiValue)) / 1000)
                    {
                        FoundZero = true;
                    }
                }

                if (!FoundZero)
                {
                    MessageBox.Show("Scales with Negative and Positive values must have 0 as one of it's tick marks.  This scale does not seem to.", "Problem with User set " + strScale);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only biscale by plot pieces on VSBwLine is restricted. The loop stops before the last
        /// piece, so flagging only the last one passes. If any earlier piece is flagged, the flags
        /// are replaced by the last piece alone, the list is reloaded to show this, and false is
        /// returned. For example, with 5 pieces and piece 2 checked, only piece 5 stays flagged.
        /// </summary>
        public bool ChkRequiredValues()
        {
            bool FoundScale2 = false;

            if (PS.IScale == 3 && PM.IPTy == PlotTypeCode.VSBwLine)
            {
                if (PS.IScale2Axis == 1)
                {
                    // Trying to Biscale by Plot Pieces;
                    for (int se = 1; se < CP.Nse(IScale2Dim); se++)
                    {
                        if (PS.ISeF_ScaleTwo.Get(CP.IseDBP(se, IScale2Dim)))
                        {
                            FoundScale2 = true;
                        }
                    }

                    if (FoundScale2)
                    {
                        PS.ISeF_ScaleTwo.SetAll(false);
                        PS.ISeF_ScaleTwo.Set(PS.MD.IseDBP(CP.Nse(PS.IAxisDim[1]), PS.IAxisDim[1]), true);
                        MessageBox.Show("'" + fMain.PlotTypeTit[(int)PM.IPTy] + "' allows Biscaling by:\n\n Plot_Group or\n Plot_Piece (with last Plot_Piece selected for 2nd Scale).", "Biscale restriction for Plot Type: " + fMain.PlotTypeTit[(int)PM.IPTy]);
                        LoadScale2Elements();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Brings a biscale setting to what the plot type allows, without asking: Layers falls back
        /// to double scale, VSB and HSB use the plot group axis, and VSBwLine by plot pieces keeps
        /// only the last piece flagged.
        /// </summary>
        public void SetRequiredValues2()
        {
            if (PS.IScale == 3)
            {
                if (PM.IPTy == PlotTypeCode.Layers)
                {
                    PS.IScale = 2;
                }
                else if (PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.HSB)
                {
                    PS.IScale2Axis = 2;
                }
                else if (PM.IPTy == PlotTypeCode.VSBwLine && PS.IScale2Axis == 1)
                {
                    // Trying to Biscale by Plot Pieces;
                    PS.ISeF_ScaleTwo.SetAll(false);
                    PS.ISeF_ScaleTwo.Set(PS.MD.IseDBP(CP.Nse(PS.IAxisDim[1]), PS.IAxisDim[1]), true);
                }
            }
        }

        /// <summary>
        /// These handlers also run for the button being unchecked, so the enabled state is settled
        /// once both have run. Double Scale disables the Scale 2 boxes and is the only type that
        /// enables Suppress First Scale.
        /// </summary>
        private void rbDoubleScale_CheckedChanged(object sender, EventArgs e)
        {
            gbUserSetScale2.Enabled = (rbDoubleScale.Checked ? false : true);
            gbScale2Options.Enabled = (rbDoubleScale.Checked ? false : true);

            chkSuppressFirstScale.Enabled = rbDoubleScale.Checked;
        }

        /// <summary>
        /// Biscale enables the Scale 2 boxes, the element selection and the Suppress Biscale Labels
        /// option.
        /// </summary>
        private void rbSplitScale_CheckedChanged(object sender, EventArgs e)
        {
            gbUserSetScale2.Enabled = rbSplitScale.Checked;
            gbSplitScale.Enabled = rbSplitScale.Checked;
            gbScale2Options.Enabled = rbSplitScale.Checked;

            chkSuppressBiscaleLabels.Enabled = rbSplitScale.Checked;
        }

        /// <summary>
        /// Single Scale disables the Scale 2 boxes.
        /// </summary>
        private void rbSingleScale_CheckedChanged(object sender, EventArgs e)
        {
            gbUserSetScale2.Enabled = (rbSingleScale.Checked ? false : true);
            gbScale2Options.Enabled = (rbSingleScale.Checked ? false : true);
        }

        private void chkMinorTickMarks_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the list from scratch with one item per element 1..Nse of IScale2Dim. Each item
        /// takes its title from CP.EtitSel and its check from PS.ISeF_ScaleTwo at the database
        /// index.
        /// </summary>
        private void LoadScale2Elements()
        {
            string Tmp;
            bool SeFlag;

            clbScale2Elements.Items.Clear();

            for (int se = 1; se <= PS.MD.Nse(this.IScale2Dim); se++)
            {
                Tmp = CP.EtitSel(se, this.IScale2Dim);
                ITmp=CP.IseDBP(se, IScale2Dim); 
                SeFlag=PS.ISeF_ScaleTwo.Get(ITmp);

                clbScale2Elements.Items.Add(Tmp, SeFlag);
            } 
        }

        /// <summary>
        /// Runs on uncheck as well, and writes IScale2Dim and PS.IScale2Axis then too; only the
        /// checked case reloads the list. PS changes at once, not on OK.
        /// </summary>
        private void rbScale2PlotGroups_CheckedChanged(object sender, EventArgs e)
        {
            IScale2Dim = PS.IAxisDim[2]; // Plot_Group;
            PS.IScale2Axis = 2;
            
            if (rbScale2PlotGroups.Checked)
            {
                LoadScale2Elements();
            }
        }

        /// <summary>
        /// Counterpart for plot pieces: it sets axis 1 and also writes PS immediately.
        /// </summary>
        private void rbScale2PlotPieces_CheckedChanged(object sender, EventArgs e)
        {
            IScale2Dim = PS.IAxisDim[1]; // Plot_Pieces;
            PS.IScale2Axis = 1;

            if (rbScale2PlotPieces.Checked)
            {
                LoadScale2Elements();
            }
        }

        /// <summary>
        /// Points fMain.HP at fMain.Helpfile, then opens the help file's keyword index at "Scales".
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this,fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Scales");
        }
    }
}
