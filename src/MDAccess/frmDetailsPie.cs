/*
 * A modal dialog that edits the pie-explode settings of the current plot. On load it shows
 * PS.IPieExplode (0 unexploded, 1 all, 2 selected) and PS.IExplodeAxis (1 wedges, 2 whole pies) as
 * radio buttons, and fills a checked list with the elements of the chosen dimension. OK writes the
 * mode and the per-element exploded flags back to PS, but the axis handlers write PS.IExplodeAxis
 * as soon as they fire.
 */
using System;
using System.Windows.Forms;

namespace MDAccess
{
    public partial class frmDetailsPie : Form
    {
        public frmMain fMain;
        public PlotSettings PS;
        public PermPlotSettings PM;
        public BasePlot CP;
        /// <summary>
        /// IExplodeDim is the dimension whose elements fill the list; ITmp holds an element's flag
        /// index.
        /// </summary>
        public int IExplodeDim, ITmp;

        public frmDetailsPie(frmMain fMainI)
        {
            InitializeComponent();
            fMain = fMainI;
            // The dialog works directly on the plot objects held by fMain.CP.
            PS = fMain.CP.PS;
            PM = fMain.CP.PM;
            CP = fMain.CP;
        }

        private void frmPiesDetail_Load(object sender, EventArgs e)
        {
            // For any other IPieExplode value no branch runs, and the designer default of
            // Unexploded stays checked.
            if (PS.IPieExplode == 0)
            {
                rbUnexploded.Checked = true;
                gbExplodeSelected.Enabled = false;
            }
            else if (PS.IPieExplode == 1)
            {
                rbExplodeAll.Checked = true;
                gbExplodeSelected.Enabled = false;
            }
            else if (PS.IPieExplode == 2)
            {
                rbExplodeSelected.Checked = true;
                gbExplodeSelected.Enabled = true;
            }
            if (PS.IExplodeAxis == 1)
            {
                rbPieWedges.Checked = true;
            }
            else
            {
                rbWholePies.Checked = true;
            }
            IExplodeDim = PS.IAxisDim[PS.IExplodeAxis];
            rbPieWedges.Text = PS.MD.DimTit[PS.IAxisDim[1]];
            rbWholePies.Text = PS.MD.DimTit[PS.IAxisDim[2]];
            LoadScale2Elements();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int j = 0;
            if (rbUnexploded.Checked)
            {
                PS.IPieExplode = 0;
            }
            else if (rbExplodeAll.Checked)
            {
                PS.IPieExplode = 1;
            }
            else
            {
                // rbExplode Selected
                PS.IPieExplode = 2;
                // Every flag is cleared first, then only checked rows are set; row k-1 is element
                // k, mapped to its flag index by IseDBP.
                PS.ISeF_ExplodedPie.SetAll(false);
                for (int k = 1; k <= PS.MD.Nse(IExplodeDim); k++)
                    if(clbExplodedElements.GetItemChecked(k-1))
                    {
						ITmp = CP.IseDBP(k, IExplodeDim);
						PS.ISeF_ExplodedPie.Set(ITmp,true);
                        j++;
					}
				// With nothing checked, Yes keeps the dialog open; No closes it with mode 2 and no
				// flags set.
				if (j==0 && MessageBox.Show(" Explode Selected Pies / Wedges is selected, but no Elements are selected.\n\nDo you want to select some Elements?", "No Elements selected.", MessageBoxButtons.YesNo)==DialogResult.Yes)
                {
					return;
				}

			}

			// CHECK IF NEW REQUIRED OPTIONS ARE SPECIFIED
			if (ChkRequiredValues())
			{
	            DialogResult = DialogResult.OK;
	            Close();
	        }
        }

        /// <summary>
        /// This always returns true, so OK always closes once it gets here.
        /// </summary>
        public bool ChkRequiredValues()
        {
            return true;
        }

        private void rbExplodeAll_CheckedChanged(object sender, EventArgs e)
        {
            // All three mode handlers keep one rule: the selection group is enabled only in the
            // selected mode.
            gbExplodeSelected.Enabled = rbExplodeSelected.Checked;
        }

        private void rbExlodeSelected_CheckedChanged(object sender, EventArgs e)
        {
            gbExplodeSelected.Enabled = rbExplodeSelected.Checked;
        }

        private void rbUnexploded_CheckedChanged(object sender, EventArgs e)
        {
            gbExplodeSelected.Enabled = rbExplodeSelected.Checked;
        }

        private void LoadScale2Elements() {
	        bool isChecked;
	        String LisItem;
            // Each row takes its check state from its element's current flag.
            clbExplodedElements.Items.Clear();

        	for(int j=1; j<= PS.MD.Nse(IExplodeDim); j++)
        	{
        		LisItem = CP.EtitSel(j,IExplodeDim);
				ITmp = CP.IseDBP(j, IExplodeDim);
				isChecked = PS.ISeF_ExplodedPie.Get(ITmp);
                clbExplodedElements.Items.Add(LisItem, isChecked);
            }
		}

        private void rbWholePies_CheckedChanged(object sender, EventArgs e)
        {
	        // This runs for both checking and unchecking, so it sets the axis either way but
	        // reloads only when checked.
	        IExplodeDim = PS.IAxisDim[2];
	        PS.IExplodeAxis = 2;
	        if (rbWholePies.Checked) { LoadScale2Elements(); }
        }

        private void rbPieWedges_CheckedChanged(object sender, EventArgs e)
        {
	        IExplodeDim = PS.IAxisDim[1];
	        PS.IExplodeAxis = 1;
	        if (rbPieWedges.Checked) {LoadScale2Elements();}
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            fMain.HP.HelpNamespace = fMain.Helpfile;
            Help.ShowHelp(this, fMain.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Explode Pies");
        }

        /// <summary>
        /// The designer sets DialogResult.Cancel on this button, which closes the dialog without
        /// this handler doing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

    }
}
