/*
 * Draws a bubble plot on top of Scatter. Each of the NBars items, titled from the axis-1
 * dimension, becomes one point: two selected plot-group values give its position and the absolute
 * value in vData column 3 sets the circle area. SetRequiredValuesPreDrop first leaves exactly
 * three selected elements on the plot-group dimension and flags the second of them for scale two.
 * DrawPieces then converts values to pixels, stores each point in the shared Pts array and draws
 * the circles through MakeCircle. DrawTabular reads Pts for labels and tooltip boxes and then
 * clears it, so it must run after DrawPieces.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using VB = Microsoft.VisualBasic;
using MDGenSubs;
namespace MDAccess
{
    public class Bubble : Scatter
    {
        public Bubble(frmMain fMainI, frmPlot fPlotI)
            : base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.Bubble;
            PM.bPlotTypeSeries = false;
            PM.bHasDetailMenu = true;
        }
        /// <summary>
        /// Sizes the one-line legend and, unless the user has placed the frame, fits the frame
        /// around it according to ILegendLocation. Locations 1 and 2 stack legend and frame
        /// vertically, 3 to 8 put the legend against the left or right margin, and 9 is positioned
        /// later by DrawLegend.
        /// </summary>
        public override void SetupLegend()
        {
            int IScaleWidth, IScaleWidth2;
            int IMaxWidth = 0;
            LegPieceWid = PS.fntLegend.AvgWidth;
            LegPieceHgt = PS.fntLegend.Height;
            LegPieceFntAvgWid = PS.fntLegend.AvgWidth;
            // Scale labels for the axis start and end are both measured, and the wider one is kept
            // as room to the left of the frame for value labels.
            IScaleWidth = (int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr, GetNumDecPlaces(ScalStr, 1, 0, 0), 1), PS.fntScale.font).Width;
            IScaleWidth2 = Math.Abs((int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr + VSpan, GetNumDecPlaces(ScalStr + VSpan, 1, 0, 0), 1), PS.fntScale.font).Width);
            int ItemWidthMax = Math.Max(IScaleWidth, IScaleWidth2);
            PS.FrameBox.IDepthUp = PS.IDepthUp;
            PS.FrameBox.IDepthRight = PS.IDepthRight;
            NLegLines = 1;
            NLegTitPerLine = 1;
            // Box width is one average character for the sample bubble, plus the measured text,
            // plus one more average character of padding. The box is then centred: a plot 600 wide
            // and a legend 200 wide give ILeft 200.
            IMaxWidth = LegPieceWid + (int)PS.PlotObj.MeasureString(" - " + MD.DimTit[PS.IAxisDim[1]] + " / " + EtitSel(3, PS.IAxisDim[2]), PS.fntLegend.font).Width;
            PS.LegendBox.IWid = IMaxWidth;
            PS.LegendBox.IWid = PS.LegendBox.IWid + PS.fntLegend.AvgWidth;
            PS.LegendBox.ILeft = (PS.PlotBox.IWid - PS.LegendBox.IWid) / 2;
            PS.LegendBox.IHeight = 2 * PS.fntLegend.Height;
            // The frame starts after the widest scale label and ends at the right margin.
            if (!PS.FrameBox.bUserPositioned)
            {
                PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + ItemWidthMax;
                PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + Margin("R"));
            }
            if (PS.ILegendLocation == 1 | PS.ILegendLocation == 2)
            {
                // With a user-placed frame only the legend moves. Location 1 puts it at the plot
                // top; location 2 puts it just above the tabular box, pushed down by the main
                // title's height when that title is shown.
                if (PS.FrameBox.bUserPositioned)
                {
                    if (PS.ILegendLocation == 1)
                    {
                        SetupPlotTop(ref PS.LegendBox.ITop);
                    }
                    else
                    {
                        PS.LegendBox.ITop = PS.TabularUnderBox.ITop - PS.LegendBox.IHeight;
                        if (PS.bMainTitle) PS.LegendBox.ITop = PS.LegendBox.ITop + PS.AnnMain.Box.IHeight;
                    }
                }
                else
                {
                    // In 3D the frame gives up the depth offsets at the right and top, so the
                    // extruded sides stay inside the plot area.
                    if (PS.I3D == 1)
                    {
                        PS.FrameBox.IWid -= PS.IDepthRight;
                    }
                    if (PS.ILegendLocation == 1)
                    {
                        SetupPlotTop(ref PS.LegendBox.ITop);
                        // The frame starts one legend line below the legend. Its height is what
                        // remains after the x-axis label row, the bottom margin, any footnote and,
                        // when the tabular area has height, one ICH.
                        PS.FrameBox.ITop = PS.LegendBox.ITop + PS.LegendBox.IHeight + PS.fntLegend.Height;
                        if (PS.I3D == 1)
                        {
                            PS.FrameBox.ITop = PS.FrameBox.ITop + PS.IDepthUp;
                        }
                        PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.fntXAxis.Height + Margin("B"));
                        if (PS.bFootnote) PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
                        if (PS.TabularUnderBox.IHeight > 0) PS.FrameBox.IHeight -= ICH;
                    }
                    else
                    {
                        SetupPlotTop(ref PS.FrameBox.ITop);
                        if (PS.I3D == 1)
                        {
                            PS.FrameBox.ITop = PS.FrameBox.ITop + PS.IDepthUp;
                        }
                        PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.fntXAxis.Height + PS.LegendBox.IHeight + Margin("B"));
                        if (PS.bFootnote) PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
                        if (PS.TabularUnderBox.IHeight > 0) PS.FrameBox.IHeight -= ICH;
                        PS.LegendBox.ITop = PS.FrameBox.ITop + PS.FrameBox.IHeight + PS.fntXAxis.Height;
                    }
                }
            }
            else
            {
                // Default for locations 3 to 8: the legend sits at the left margin, vertically
                // centred above the tabular area. The branches below move it to the top (5, 6),
                // bottom (7, 8) or right (4, 6, 8), one ICH from those edges.
                PS.LegendBox.ITop = PS.InternalMarginBox.ITop + (PS.InternalMarginBox.IHeight - (PS.TabularUnderBox.IHeight + PS.LegendBox.IHeight)) / 2;
                PS.LegendBox.ILeft = PS.InternalMarginBox.ILeft;
                if (PS.ILegendLocation == 5)
                {
                    PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
                }
                else if (PS.ILegendLocation == 7)
                {
                    PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);
                }
                else if (PS.ILegendLocation == 4)
                {
                    PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
                }
                else if (PS.ILegendLocation == 6)
                {
                    PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
                    PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
                }
                else if (PS.ILegendLocation == 8)
                {
                    PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
                    PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);
                }
                if (!PS.FrameBox.bUserPositioned)
                {
                    SetupPlotTop(ref PS.FrameBox.ITop);
                    if (PS.I3D == 1)
                    {
                        PS.FrameBox.ITop = PS.FrameBox.ITop + PS.IDepthUp;
                    }
                    // Side legends (3 left, 4 right) narrow the frame by the legend width plus one
                    // character. For location 3 the frame also shifts right past the legend and
                    // the scale labels.
                    if (PS.ILegendLocation == 3 | PS.ILegendLocation == 4)
                    {
                        PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + PS.fntLegend.AvgWidth + PS.LegendBox.IWid + Margin("R"));
                    }
                    if (PS.I3D == 1)
                    {
                        PS.FrameBox.IWid -= PS.IDepthUp;
                    }
                    if (PS.ILegendLocation == 3)
                    {
                        PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + PS.LegendBox.IWid + PS.fntLegend.AvgWidth + ItemWidthMax;
                    }
                    // Top legends (5, 6) push the frame down to one ICH under the legend, but only
                    // when the two would overlap.
                    if (PS.ILegendLocation == 5 | PS.ILegendLocation == 6)
                    {
                        if (PS.LegendBox.IBottom > PS.FrameBox.ITop)
                        {
                            PS.FrameBox.ITop = PS.LegendBox.IBottom + ICH;
                        }
                    }
                    PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.fntXAxis.Height + Margin("B"));
                    if (PS.bFootnote) PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
                    // Bottom legends (7, 8) cut the frame so it ends at the legend top, again only
                    // on overlap.
                    if (PS.ILegendLocation == 7 | PS.ILegendLocation == 8)
                    {
                        if ((PS.LegendBox.ITop < PS.FrameBox.IBottom))
                        {
                            PS.FrameBox.IHeight = PS.LegendBox.ITop - PS.FrameBox.ITop;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For location 9 the box position comes from stored percentage offsets within PlotBox. A
        /// radius-5 sample bubble in colour 1 is drawn one character in and one line down, with the
        /// legend text beside it; the legend font's fore colour is saved and restored around the
        /// drawing.
        /// </summary>
        public override void DrawLegend()
        {
            if (PS.ILegendLocation == 9) PS.LegendBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
            PS.LegendBox.Draw();

            int XX, YY;
            Color BackColorT = PS.fntLegend.foreColor;
            XX = PS.LegendBox.ILeft + PS.fntLegend.AvgWidth;
            YY = PS.LegendBox.ITop + PS.fntLegend.Height;
            mPen = new Pen(GetColor(IGetColorNumber(1)));
            // MakeCircle draws onto PlotObj at the coordinates it is given, so the LocBox offset
            // is added here; MLabl is passed the position without it.
            MakeCircle(XX + PS.LocBox.ILeft, YY + PS.LocBox.ITop, 5, mPen);
            MLabl(" - " + MD.DimTit[PS.IAxisDim[1]] + " / " + EtitSel(3, PS.IAxisDim[2]), XX + PS.fntLegend.AvgWidth, YY, 5, PS.fntLegend);
            PS.fntLegend.foreColor = BackColorT;
        }
        /// <summary>
        /// Enforces exactly three selected elements (Nse) on the plot-group dimension IAxisDim[2]
        /// and turns on two-scale mode. First it offers to swap in another dimension that already
        /// has three selected. Failing that, it trims or extends the selection, first moving to any
        /// dimension with at least three elements if the current one has fewer. It returns false,
        /// after drawing a message in the frame, only when no dimension has three elements.
        /// </summary>
        public override bool SetRequiredValuesPreDrop()
        {
            int i, II;
            bool bScale2ReadyToPlot = false;
            string S = MD.DimTit[PS.IAxisDim[2]];
            PS.IScale = 3;
            PS.IScale2Axis = 2;
            PS.ISeF_ScaleTwo.SetAll(false);
            if (Nse(PS.IAxisDim[2]) == 3)
            {
                bScale2ReadyToPlot = true;
            }
            else
            {
                // The first dimension with three selected that the user accepts is moved onto plot
                // groups. Declining every offer falls through to adjusting the selection.
                for (i = 1; i <= NDim(); i++)
                {
                    if (!bScale2ReadyToPlot)
                        if (Nse(PS.IAxisDim[i]) == 3)
                        {
                            string SS = MD.DimTit[PS.IAxisDim[i]];
                            if (MessageBox.Show("Change the Plot Group Database Dimension to " + GSubs.Plrl(ref SS) + "?\n(Bubble Plot must have 3 Plot Groups)", "Change Axis Association?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                AxisDimAssign(2, PS.IAxisDim[i]);
                                S = SS;
                                bScale2ReadyToPlot = true;
                                break;
                            }
                        }
                }

                if (!bScale2ReadyToPlot)
                {
                    if (NElmt(PS.IAxisDim[2]) >= 3)
                        MessageBox.Show("Number of selected " + GSubs.Plrl(ref S) + " will be set to 3.\n(Bubble Plot must have 3 Plot Groups)", "Changing Selected " + GSubs.Plrl(ref S), MessageBoxButtons.OK);
                    else
                    {
                        MessageBox.Show(
                            "For Bubble Plot, Dimension on Plot Groups should have 3 Elements selected.\nOnly " + NElmt(PS.IAxisDim[2]).ToString() + " " + GSubs.SingPlrl(S, NElmt(PS.IAxisDim[2])) + " available.", "Only " + NElmt(PS.IAxisDim[2]).ToString() + " " + GSubs.SingPlrl(S, NElmt(PS.IAxisDim[2])) + " available.",
                            MessageBoxButtons.OK);
                        for (i = 1; i <= NDim(); i++)
                        {
                            if (NElmt(PS.IAxisDim[i]) >= 3)
                            {
                                AxisDimAssign(2, PS.IAxisDim[i]);
                                S = MD.DimTit[PS.IAxisDim[i]];
                                bScale2ReadyToPlot = true;
                                break;
                            }
                        }
                        if (!bScale2ReadyToPlot)
                        {
                            MLabl("3 Plot Groups needed for Bubble Plot",
                          PS.FrameBox.ILeft + PS.FrameBox.IWid / 2,
                          PS.FrameBox.ITop + PS.FrameBox.IHeight / 2, 6, PS.fntBase);
                            return false;
                        }
                    }
                    if (Nse(PS.IAxisDim[2]) != 3)
                    {
                        if (Nse(PS.IAxisDim[2]) > 3)
                        {
                            // With more than three selected, selection slots 4 onward are
                            // deselected and the count is set to 3; five selected loses the fourth
                            // and fifth.
                            for (i = 4; i <= Nse(PS.IAxisDim[2]); i++)
                            {
                                IsefSet(Ise(i, PS.IAxisDim[2]), PS.IAxisDim[2], 0);
                            }
                            NSESet(PS.IAxisDim[2], 3);
                            SetSelections();
                            bScale2ReadyToPlot = true;
                        }
                        else if (NElmt(PS.IAxisDim[2]) >= 3)
                        {
                            // With fewer than three, unselected elements are added in element
                            // order. If only element 2 of five is selected, elements 1 and 3 are
                            // added.
                            for (i = 1; i <= NElmt(PS.IAxisDim[2]); i++)
                            {
                                if (IseF(i, PS.IAxisDim[2]) == 0)
                                {
                                    NSESet(PS.IAxisDim[2], Nse(PS.IAxisDim[2]) + 1);
                                    IseSet(Nse(PS.IAxisDim[2]), PS.IAxisDim[2], i);
                                    IsefSet(i, PS.IAxisDim[2], 1);
                                    SetSelections();
                                    if (Nse(PS.IAxisDim[2]) == 3)
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            bScale2ReadyToPlot = true;
            PS.ISuppressBiscaleLabels = 0;
            // Of the three selected, the first, by database position, stays on scale one and the
            // second goes to scale two; the third stays unflagged.
            if (Nse(PS.IAxisDim[2]) == 3)
            {
                II = IseDBP(1, PS.IAxisDim[2]);
                PS.ISeF_ScaleTwo.Set(II, false);
                II = IseDBP(2, PS.IAxisDim[2]);
                PS.ISeF_ScaleTwo.Set(II, true);
            }
            return true;
        }
        /// <summary>
        /// Each point's y is measured from IZAxis and its x from IZAxis2, in pixel units set by
        /// SetPlotPieceUnitValues. Circle area is proportional to the absolute column-3 value
        /// relative to the largest such value.
        /// </summary>
        public override void DrawPieces()
        {
            int j, JX, JY;
            bool UseScale2Data, MissingData1;

            NBiScaleElements[1] = 1; NBiScaleElements[2] = 1;

            if (Nse(PS.IAxisDim[2]) != 3)
            {
                MLabl("3 Plot Groups needed for Bubble Plot",
              PS.FrameBox.ILeft + PS.FrameBox.IWid / 2,
              PS.FrameBox.ITop + PS.FrameBox.IHeight / 2, 6, PS.fntBase);
                return;
            }

            SetPlotPieceUnitValues();

            double MaximumAbsoluteColorCoordinate = 0.0;
            for (j = 1; j <= NBars; j++)
            {
                if (Math.Abs(vData[j, 3]) > MaximumAbsoluteColorCoordinate) MaximumAbsoluteColorCoordinate = Math.Abs(vData[j, 3]);
            }

            mPen = new Pen(GetColor(IGetColorNumber(1)));
            // Sized NBars + 1 because points are indexed from 1.
            Pts = new Point[NBars + 1];
            for (j = 1; j <= NBars; j++)
            {
                // When column 1 is on scale two the columns swap, so the vertical position uses
                // column 2.
                UseScale2Data = IsScale2(j, 1);
                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1) UserScaleTrim(j, 1, UseScale2Data);

                MissingData1 = IsScale2(j, 2);
                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1) UserScaleTrim(j, 2, MissingData1);
                int IV1, IV2;
                if (UseScale2Data)
                {
                    IV1 = 2; IV2 = 1;
                }
                else
                {
                    IV1 = 1; IV2 = 2;
                }
                // Screen y grows downward, so the value is subtracted from the zero line, while x
                // is added.
                JY = IZAxis - IDataU[j, IV1];
                JX = IZAxis2 + IDataU[j, IV2];
                Pts[j] = new Point(JX, JY);
                // If every column-3 value is within 0.001 of zero, no bubbles are drawn and no
                // division by the maximum occurs.
                if (MaximumAbsoluteColorCoordinate > 0.001) // non-empty bubbles
                {
                    // The largest bubble covers 2000 square pixels, giving radius sqrt(2000/π) ≈
                    // 25. A value half the maximum gives 1000 and radius ≈ 17.8, truncated to 17.
                    // A radius of 0 is skipped.
                    int ColorExpression = Math.Abs((int)((double)vData[j, 3] / MaximumAbsoluteColorCoordinate * 2000));
                    int IRadius = (int)Math.Sqrt(Math.Abs(ColorExpression) / Math.PI);
                    if (IRadius > 0) MakeCircle(JX + PS.LocBox.ILeft, JY + PS.LocBox.ITop, IRadius, mPen);
                }
            }
        }
        /// <summary>
        /// Fills, then outlines, the circle in the square from centre minus radius to centre plus
        /// radius. With fill types on, the fill is a hatch pattern from frmMain.FillStyles.
        /// Otherwise it is a vertical gradient from white at the top to the pen colour when
        /// IShadeFront is 1, or else the solid pen colour. The brush is left in mBrush.
        /// </summary>
        public void MakeCircle(int IXCenter, int IYCenter, int IRadius, Pen mPen)
        {
            int IClrTLCorner = 1;
            Color TheColorWin = mPen.Color;
            Color WhiteColor = Color.White;
            if (IClrTLCorner == 1)
            {
                if (!PS.bUseFillTypes)
                {
                    if (PS.IShadeFront == 1)
                    {
                        Point PtEdge = new Point(IXCenter, IYCenter);
                        Point PtCenter = new Point(IXCenter, IYCenter - IRadius);
                        mBrush = new LinearGradientBrush(new Rectangle(IXCenter - IRadius, IYCenter - IRadius, IRadius * 2, IRadius * 2),
                            WhiteColor, TheColorWin, LinearGradientMode.Vertical);
                    }
                    else
                    {
                        mBrush = new SolidBrush(TheColorWin);
                    }
                }
                else
                    mBrush = new HatchBrush((HatchStyle)frmMain.FillStyles[PS.FillTypeOrd[0], PS.IFillStyleGroup], GetColor(IGetColorNumber(1)), WhiteColor);
                PS.PlotObj.FillPie(mBrush, (float)(IXCenter - IRadius), (float)(IYCenter - IRadius), (float)(2 * IRadius), (float)(2 * IRadius), 0, 360);
            }
            PS.PlotObj.DrawEllipse(mPen, (float)(IXCenter - IRadius), (float)(IYCenter - IRadius), (float)(2 * IRadius), (float)(2 * IRadius));
        }
        /// <summary>
        /// For each point, sets a 10×10 tooltip box centred on it, showing the title and the
        /// vertical, horizontal and column-3 values. It also writes those four lines per ITabular:
        /// toward smaller y (1, 4), to the right (2) or toward larger y (3), starting ICTW away.
        /// </summary>
        public override void DrawTabular()
        {
            int XX, YY;
            for (int j = 1; j <= NBars; j++)
            {
                int A, B;
                if (IsScale2(j, 1)) { A = 2; B = 1; }
                else { A = 1; B = 2; }
                XX = Pts[j].X;
                YY = Pts[j].Y;
                string oStr = EtitDispSel(j, PS.IAxisDim[1]);
                PS.PlotPieceBoxes[j, 1].SetLocation(XX - 5, YY - 5, 10, 10);
                PS.PlotPieceBoxes[j, 1].strToolTip = oStr + "\n" + Str_vData(j, A) + "; " + Str_vData(j, B) + "; " + Str_vData(j, 3);
                // Here the column-3 value sits ICTW from the point and the title three font
                // heights further.
                if (PS.ITabular == 1 || PS.ITabular == 4) // under
                {
                    MLabl(oStr, XX, YY - (ICTW + 3 * PS.fntTabular.Height), 3, PS.fntTabular);
                    MLabl(Str_vData(j, A), XX, YY - (ICTW + 2 * PS.fntTabular.Height), 3, PS.fntTabular);
                    MLabl(Str_vData(j, B), XX, YY - (ICTW + PS.fntTabular.Height), 3, PS.fntTabular);
                    MLabl(Str_vData(j, 3), XX, YY - ICTW, 3, PS.fntTabular);
                }
                else if (PS.ITabular == 2) // right
                {
                    MLabl(oStr, XX + ICTW, YY, 1, PS.fntTabular);
                    MLabl(Str_vData(j, A), XX + ICTW, YY + PS.fntTabular.Height, 1, PS.fntTabular);
                    MLabl(Str_vData(j, B), XX + ICTW, YY + 2 * PS.fntTabular.Height, 1, PS.fntTabular);
                    MLabl(Str_vData(j, 3), XX + ICTW, YY + 3 * PS.fntTabular.Height, 1, PS.fntTabular);
                }
                else if (PS.ITabular == 3) // over
                {
                    MLabl(oStr, XX, YY + ICTW, 2, PS.fntTabular);
                    MLabl(Str_vData(j, A), XX, YY + ICTW + PS.fntTabular.Height, 2, PS.fntTabular);
                    MLabl(Str_vData(j, B), XX, YY + ICTW + 2 * PS.fntTabular.Height, 2, PS.fntTabular);
                    MLabl(Str_vData(j, 3), XX, YY + ICTW + 3 * PS.fntTabular.Height, 2, PS.fntTabular);
                }
            }

            Pts = null;
        }
    }
}
