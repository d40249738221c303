/*
 * Builds a tabular plot on the base plot, with row titles from the first axis dimension and one
 * column per selected element of the second, drawing values only as text. DrawPlot reads data and,
 * when zero data is dropped, steps through plots until it finds one with data. It then fixes
 * scales and decimal places and tries to draw, shrinking fonts and margin for one more try if the
 * layout fails and the preference allows. SetupFrame_PlotAreaBox sizes the row-title column,
 * places the frame, x-axis box and tabular box, and fails when the table won't fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using MDGenSubs;

namespace MDAccess
{
    public class TabularPlot : BasePlot {

        /// <summary>
        /// Registers the plot as the tabular type with a detail menu.
        /// </summary>
        public TabularPlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI) {
            PM.IPTy = PlotTypeCode.Tabular;
            PM.bHasDetailMenu = true;
        }

        public override bool DrawPlot() {
            // The scale is fixed to 1 and any non-zero tabular mode is forced to 3 before anything
            // is read.
            PS.IScale = 1;
            if (PS.ITabular != 0) PS.ITabular = 3;
            PS.ILegendLocation = 10;
            int iInd;
            int iPlot = 0;
            bool bAllZeros = false;
            bool bSetNoFit = false;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Makes this plot the current one on the main form for any code that reads fMain.CP
            // during the draw.
            fMain.CP = this;

            try {

                if (!SetupDatabase_Selections()) return false;
                if (!SetRequiredValuesPreDrop()) return false;

                // iInd remembers the starting plot number so the search below can tell when it has
                // wrapped round.
                iInd = GetPlotNumber(ref iPlot);
                while (true) {
                    ReadData();
                    if (!SetRequiredValuesPostDrop()) return false;

                    if (PS.ISortPieces > 0 || PS.ISortGroups > 0) {
                        SortData();
                    } // ISortPieces > 0 Or ISortGroups > 0

                    if (PS.IScaleAcrossAllPlots == 1) {
                        GetMaxMinForAllPlots();
                    }//IScaleAcrossAllPlots == 1

                    if (PS.IDropData == 1) {
                        DropZeroColRow();
                    }//IDropData == 1

                    if (PS.IScaleAcrossAllPlots == 0) {
                        GetMaxMinForPlot();
                    }//IScaleAcrossAllPlots == 0
                    // The search stops on the first plot with non-zero totals, whenever Drop Data
                    // is off, or once every plot has been found all-zero; otherwise it advances to
                    // the next plot.
                    if (bAllZeros || PS.IDropData != 1 || dblDataMaxValuTotal != 0 || dblDataMinValuTotal != 0) break;
                    GetSelections();
                    NxtPlot();
                    // Arriving back at the starting plot means every plot was all zeros: Drop Data
                    // is turned off, and one more pass reads the data and breaks on bAllZeros.
                    if (GetPlotNumber(ref iPlot) == iInd) {
                        bAllZeros = true;
                        PS.IDropData = 0;
                        MessageBox.Show("All Plots have Zero Data and were Dropped because the Drop Data option was on.\n" +
                        "The option has been turned off.", "All Plots have Zero Data.");
                    }//GetPlotNumber == iInd
                } // while (true)

                SetDataScales();
                SetNumDecPlaces();

                while (true) {
                    if (DrawInit()) {
                        if (!PS.bSuppressPlot) DrawTitles();
                        DrawHeadingLegend();
                        DrawTabular();
                        DrawAnnotations();
                        break;
                    }

                    // Without the preference, or after the one shrunken retry, a failed layout
                    // ends the loop without drawing the plot body.
                    if (!fMain.Pref.bSetNoFit || bSetNoFit) break;

                    // Retry setup: zero internal margin and 8 point fonts, keeping the heading
                    // font when IHeadingLocation is 4 and the legend font when ILegendLocation is
                    // 9.
                    PS.InternalMargin = 0;
                    if (PS.IHeadingLocation != 4) {
                        PS.fntPageHeading.font = new Font(PS.fntPageHeading.font.FontFamily, 8);
                    } //IHeadingLocation != 4

                    if (PS.ILegendLocation != 9) {
                        PS.fntLegend.font = new Font(PS.fntLegend.font.FontFamily, 8);
                    } //ILegendLocation != 9

                    PS.fntScale.font = new Font(PS.fntScale.font.FontFamily, 8);
                    PS.fntTabular.font = new Font(PS.fntTabular.font.FontFamily, 8);
                    PS.fntXAxis.font = new Font(PS.fntXAxis.font.FontFamily, 8);
                    bSetNoFit = true;

                }//while(true)
                GetSelections();
            } catch {
                // Any exception lands here: the user is told and fMain.bDrawPlotErr is set, yet
                // the method still returns true below.
                MessageBox.Show("An Unexpected error occurred during the creation of this plot.\n\nWrite a Savefile to get " +
                "the current plot definition.", "Problem creating plot.");
                fMain.bDrawPlotErr = true;
            }

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return true;
        }

        public override bool SetupFrame_PlotAreaBox() {
            int iRowTabColWid;
            int iWidOfTabRegion;
            int iMaxrowlbl;
            string vInString;
            int IEndPlotPageRow;

            // Row-title column width in pixels. With user sizes it is characters times AvgWidth,
            // for example 12 x 7 = 84; otherwise it is the widest label among the first axis
            // dimension's selections.
            if (PS.bTabularUserSizes) { //if tabular user defined sizes are on
                iRowTabColWid = PS.ITabRowTitleWidth * PS.fntTabular.AvgWidth;
                ITabUnderGrpW = PS.ITabColumnWidth * PS.fntTabular.AvgWidth;
            } else {
                iRowTabColWid = 0;
                for (int i=1; i <= Nse(PS.IAxisDim[1]); i++) {
                    vInString = EtitDispSel(i, PS.IAxisDim[1]);
                    iMaxrowlbl = (int)PS.PlotObj.MeasureString(vInString, PS.fntTabular.font).Width;
                    if (iMaxrowlbl > iRowTabColWid) iRowTabColWid = iMaxrowlbl;
                } //i
            } //if tabular user defined sizes are on

            PS.FrameBox.IHeight = PS.fntXAxis.Height;
            PS.FrameBox.ITop = PS.HeadingBox.IBottom;
            // The frame starts right of the row-title column inside the tabular box and is clipped
            // at the internal margin's right edge.
            PS.FrameBox.ILeft = PS.TabularUnderBox.ILeft + iRowTabColWid;
            PS.FrameBox.IWid = PS.TabularUnderBox.IRight - PS.FrameBox.ILeft;

            if (PS.FrameBox.IRight > PS.InternalMarginBox.IRight) {
                PS.FrameBox.IWid = PS.InternalMarginBox.IRight - PS.FrameBox.ILeft;
            }

            SetIBGW();
            // With user sizes, a user column width narrower than the computed group width replaces
            // it, with one average character of spacing.
            if (PS.bTabularUserSizes && ITabUnderGrpW < IBGrpW) {
                IBGrpW = ITabUnderGrpW;
                IBGrpSpc = PS.fntTabular.AvgWidth;
            }

            ITabUnderGrpW = IBGrpW;
            // Width taken by the columns: one group width each plus one spacing.
            iWidOfTabRegion = IBGrpW * Nse(PS.IAxisDim[2]) + IBGrpSpc;

            // This fit check runs before the layout shift below.
            if (PS.FrameBox.IWid <= NBGrps || IBarW <= 0) {
                MLabl("Plot does not fit with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2, 6, PS.fntBase);
                return false;
            }

            // Layout 1 centres the columns in the frame and layout 2 pushes them right; other
            // values keep them left. Example: a 500 px frame and 300 px of columns move the left
            // edge by 100 for layout 1 and by 200 for layout 2.
            if (PS.ITabPlotLayout == 1) {
                PS.FrameBox.ILeft = PS.FrameBox.ILeft + (PS.FrameBox.IWid - iWidOfTabRegion) / 2;
            } else if (PS.ITabPlotLayout == 2) {
                PS.FrameBox.ILeft = PS.FrameBox.ILeft + (PS.FrameBox.IWid - iWidOfTabRegion);
            }

            // After the shift, the frame reaches again to the tabular box's right edge.
            PS.FrameBox.IWid = PS.TabularUnderBox.IRight - PS.FrameBox.ILeft;

            PS.XAxisBox.ITop = PS.FrameBox.IBottom;
            PS.XAxisBox.ILeft = PS.FrameBox.ILeft;
            PS.XAxisBox.IWid = iWidOfTabRegion;

            PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft + IBGrpSpc;
            PS.PlotAreaBox.IWid = PS.FrameBox.IWid - IBGrpSpc;

            if (PS.IPlotGroupDirection == 0) {
                if (PS.IXAxisLines == 0) {
                    ChkXAxisTitLines();
                } else {
                    NumXAxisLines = PS.IXAxisLines;
                } //End if
                if (NumXAxisLines == 2) {
                    PS.XAxisBox.ITop = PS.FrameBox.IBottom;
                    PS.XAxisBox.IHeight = 2 * PS.fntXAxis.Height;
                } //NumXAxisLines == 2
            } //IPLotGroupDirection == 0

            // The tabular box starts one ICH below the x-axis box. The lowest row allowed is the
            // internal margin's bottom, raised by the footnote's height plus one base-font line
            // when a footnote is shown.
            PS.TabularUnderBox.ITop = PS.XAxisBox.IBottom + ICH;
            IEndPlotPageRow = PS.InternalMarginBox.IBottom;
            if (PS.bFootnote) {
                IEndPlotPageRow = IEndPlotPageRow - (PS.AnnFootnote.Box.IHeight + PS.fntBase.Height);
            }

            if ((PS.TabularUnderBox.ITop + PS.TabularUnderBox.IHeight) > IEndPlotPageRow) {
                MLabl("Tabular Lines do not fit in Plot Space with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2, 6, PS.fntBase);
                return false;
            }

            if (!PS.TabularUnderBox.bOff && PS.ITabular == 3) {
                PS.TabularUnderBox.Draw();
            } //Tabular under box

            // Title boxes are set for every group, each IBGrpW apart from the plot area's left
            // edge.
            for (int i = 1; i <= NBGrps; i++) {
                PS.PlotGroupTitleBoxes[i].SetLocation(PS.PlotAreaBox.ILeft + (i - 1) * IBGrpW, PS.XAxisBox.ITop, PS.XAxisBox.IHeight, IBGrpW - IBGrpSpc);
            } //i

            PS.TabularUnderBox.CopyTo(PS.FrameBox);
            return true;
        }
    }
}
