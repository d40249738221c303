/*
 * Draws a line chart with one polyline per series J. Each point sits at the centre of its group's
 * slot, at the series' zero axis minus its scaled height IDataU. The points and the series colour
 * are then handed to PlotPieceWholeLine.
 */
using System.Drawing;

using MDGenSubs;

namespace MDAccess
{
    public class LinePlot : BasePlot {

        public LinePlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI) {
            PM.IPTy = PlotTypeCode.Lines;
            PM.bPlotTypeSeries = true;
        }

        public override void DrawPieces() {
            int I;
            int J;
            int iZAxisI;
            bool bOK2;
            int iPtCnt = -1;

            SetPlotPieceUnitValues();

            for (J = 1; J <= NBars; J++) {
                Point[] points = new Point[NBGrps];
                for (I = 1; I <= NBGrps; I++) {
                    int iLft = PS.PlotAreaBox.ILeft + ((I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2);
                    bOK2 = IsScale2(J, I);
                    // Series on the second scale measure from IZAxis2 instead of IZAxis.
                    iZAxisI = bOK2 ? IZAxis2 : IZAxis;

                    if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1) {
                        UserScaleTrim(J, I, bOK2);
                    }

                    // Points are offset by LocBox while the 20x20 piece box is not; y grows
                    // downward, so a larger IDataU moves the point up.
                    points[I - 1] = new Point(PS.LocBox.ILeft + iLft, PS.LocBox.ITop + iZAxisI - IDataU[J, I]);
                    iPtCnt += 1;
                    PS.PlotPieceBoxes[J, I].SetLocation(iLft - 10, iZAxisI - IDataU[J, I] - 10, 20, 20);
                    PS.PlotGroupTitleBoxes[I].SetLocation(PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW, PS.XAxisBox.ITop, PS.XAxisBox.IHeight, IBGrpW - IBGrpSpc);

                } //I

                mPen = new Pen(GetColor(IGetColorNumber(J)));
                PlotPieceWholeLine(points, mPen, J, PS.bUseLineTypes, PS.bUseLineMarks);
            } //J
        }

    }
}
