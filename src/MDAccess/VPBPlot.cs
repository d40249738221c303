/*
 * BasePlot subclass whose constructor sets the plot type to VPB and marks it a series type.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MDAccess
{
   public class VPBPlot : BasePlot
   {

      public VPBPlot(frmMain fMainI,
             frmPlot fPlotI) : base(fMainI, fPlotI)
      {

         PM.IPTy = PlotTypeCode.VPB;
         PM.bPlotTypeSeries = true;

      }

   }
}
