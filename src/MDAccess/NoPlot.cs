/*
 * Plot type with no chart body: it runs the shared database and selection setup, then draws only
 * the legend, and reports any exception through a message box and fMain.bDrawPlotErr.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ChartItDB;
using MDAccess;

namespace MDAccess
{
    public class NoPlot : BasePlot
    {
        public NoPlot(frmMain fMainI, frmPlot fPlotI)
          :base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.NoPlot;
        }
        /// <summary>
        /// Sets fMain.CP before setup so that the main form holds this plot. Returns false only
        /// when SetupDatabase_Selections fails, and true otherwise, even after a caught error.
        /// </summary>
        public override bool DrawPlot()
        {
            int AxisNm = 0;

            Cursor.Current = Cursors.WaitCursor;

            // Fill the global plot object
            fMain.CP = this;

            try
            {
                if (!SetupDatabase_Selections())
                    return false;
                GetPlotNumber(ref AxisNm);
                GetSelections();
                if (DrawInit())
                    DrawLegend();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("An Unexpected error occurred during the creation of this plot." +
                    "\n\nWrite a Savefile to get the current plot definition.", "Problem creating plot.");
                fMain.bDrawPlotErr = true;
            }

            Cursor.Current = Cursors.Default;
            return true;
        }
    }
}
