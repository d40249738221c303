/*
 * Draws a scatter plot in which each item's two plot-group values become one point: the value on
 * scale 1 is read up the left axis and the value on scale 2 along the bottom axis, with optional
 * average, deviation and least-squares trend lines. SetRequiredValuesPreDrop first forces two
 * selected plot groups and assigns them to the two scales. SetupLegend and SetupFrame_PlotAreaBox
 * then size the legend and frame and derive the values per pixel and the zero-axis positions
 * IZAxis and IZAxis2, which all drawing and GetActValuefromCood rely on. DrawFrame and
 * ReDrawFrameFront draw both scales and the grid, DrawPieces plots the points into Pts, and
 * DrawTabular reads Pts for labels and tooltips before clearing it. StatLinesByScale groups values
 * by scale and passes trend sums to TrendLineScat, which clips the line to the frame and converts
 * its ends back to values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using MDGenSubs;

namespace MDAccess
    {/// <summary>
    /// Class for basic scatter plot
    /// </summary>
    public class Scatter : BasePlot
        {
        /// <summary>
        /// Screen positions of the plotted markers, indexed 1 to NBars with slot 0 unused;
        /// DrawPieces fills it and DrawTabular reads it and then sets it to null, so DrawTabular
        /// must follow DrawPieces in each drawing pass.
        /// </summary>
        public Point[] Pts;

        /// <summary>
        /// Marks the plot model as a scatter plot that is not series-based and has a detail menu;
        /// both forms go unchanged to BasePlot.
        /// </summary>
        public Scatter(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI)
            {PM.IPTy = PlotTypeCode.Scatter;  PM.bPlotTypeSeries = false; PM.bHasDetailMenu = true;
            }

        /// <summary>
        /// Splits both data columns of every item by the scale each value belongs to, sums and
        /// counts each group, and hands them to AverageLine, StdDevLine and TrendLineScat. The sums
        /// are passed by ref to AverageLine together with the integer pixel averages, and the later
        /// deviation and trend steps subtract Y1LLSum and Y1LLHSum from each value, so they read
        /// whatever AverageLine left in those variables.
        /// </summary>
        public override void StatLinesByScale()
            {
            double Y1LLSum = 0, Y1LLHSum = 0, Y1LLStdDev = 0, Y2LLHSum = 0;
            int Y1LLAverL = 0, Y1LLAverH = 0, NumDataSetW2 = 0, NumDataSetW1 = 0;
            // PrevItemsFrScale and HighPreItemsFrScale remember which data column last fell on
            // scale 1 and on scale 2; the trend step uses them as the y and x columns.
            int Item1, Scale; int PrevItemsFrScale = 0, HighPreItemsFrScale = 0;

            mPen = new Pen(PS.FrameBox.boxOutlineColor);
            if (PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines)
                {
                // Both columns of every item are visited, so with NBars = 3 the two group counts
                // add up to 6 whatever the split between scales.
                for (Scale = 1; Scale <= 2; Scale++)
                    {
                    for (Item1 = 1; Item1 <= NBars; Item1++)
                        {
                        if (IsScale2(Item1, Scale))
                            {
                            Y1LLHSum += vData[Item1, Scale];
                            NumDataSetW2++;//for averaging for scale 2
                            HighPreItemsFrScale = Scale;
                            }
                        else//for scale 1
                            {
                            PrevItemsFrScale = Scale;
                            Y1LLSum += vData[Item1, Scale];
                            NumDataSetW1++;
                            }
                        }
                    }
                // The "Scale 1" title is used only when some values sit on scale 2; with a single
                // scale the line carries no scale name.
                if (NumDataSetW1 > 0)
                    AverageLine(ref Y1LLSum, ref Y1LLAverL, NumDataSetW1, NumDataSetW2, 1, IZAxis, (NumDataSetW2 > 0) ? "Scale 1" : "");
                //NumDataSetW2 == 0 for non scale-2 groups
                if (NumDataSetW2 > 0)
                    AverageLine(ref Y1LLHSum, ref Y1LLAverH, NumDataSetW2, NumDataSetW2, 2, IZAxis2, "Scale 2");
                }
            // Squared deviations from Y1LLSum and Y1LLHSum are summed per scale, and StdDevLine
            // receives each total with its count.
            if (PS.bStdDevLines)
                {
                for (Scale = 1; Scale <= 2; Scale++)
                    {
                    for (Item1 = 1; Item1 <= NBars; Item1++)
                        {
                        if (IsScale2(Item1, Scale))
                            {
                            Y2LLHSum += ((vData[Item1, Scale] - Y1LLHSum) * (vData[Item1, Scale] - Y1LLHSum));
                            }
                        else
                            {
                            Y1LLStdDev += ((vData[Item1, Scale] - Y1LLSum) * (vData[Item1, Scale] - Y1LLSum));
                            }
                        }
                    }
                if (NumDataSetW1 > 0)
                    StdDevLine(1, NumDataSetW2, Y1LLStdDev, NumDataSetW1, Y1LLSum, (NumDataSetW2 > 0) ? "Scale 1" : "");
                if (NumDataSetW2 > 0)
                    StdDevLine(2, NumDataSetW2, Y2LLHSum, NumDataSetW2, Y1LLHSum, "Scale 2");
                }
            mPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            if (PS.bTrendLines)
                {
                // Least-squares sums: SumXY and SumXX use IDataU pixel offsets around the pixel
                // averages, for drawing the line, while FX and SumX use data values around
                // Y1LLHSum and Y1LLSum, for the labelled slope. The scale-2 column is x and the
                // scale-1 column is y.
                double SumXX = 0, SumXY = 0, SumX = 0;
                double FX = 0;
                double Slope;

                for (Item1 = 1; Item1 <= NBars; Item1++)
                    {
                    SumXY += (IDataU[Item1, HighPreItemsFrScale] - Y1LLAverH) * (IDataU[Item1, PrevItemsFrScale] - Y1LLAverL);
                    FX += (vData[Item1, HighPreItemsFrScale] - Y1LLHSum) * (vData[Item1, PrevItemsFrScale] - Y1LLSum);
                    SumXX += (IDataU[Item1, HighPreItemsFrScale] - Y1LLAverH) * (IDataU[Item1, HighPreItemsFrScale] - Y1LLAverH);
                    SumX += (vData[Item1, HighPreItemsFrScale] - Y1LLHSum) * (vData[Item1, HighPreItemsFrScale] - Y1LLHSum);
                    }
                // Slope is FX / SumX. Example with means 2 and 4: x = 1, 2, 3 and y = 2, 4, 6 give
                // FX = 2 + 0 + 2 = 4 and SumX = 1 + 0 + 1 = 2, so Slope = 2. When SumX is below
                // fMain.MinDiv (all x equal), 0 is used instead of dividing.
                Slope = (Math.Abs(SumX) < fMain.MinDiv) ? 0 : FX / SumX;
                // Argument order matters: the scale-1 mean and its pixel mean go in as the Y
                // values, and the scale-2 mean and its pixel mean as the X values.
                TrendLineScat(SumXY, Slope, SumXX, Y1LLSum, Y1LLAverL, Y1LLAverH, Y1LLHSum, "");
                }
            }

        /// <summary>
        /// Draws the least-squares line across the frame in pixel space, clipped to the frame top
        /// and bottom, with marks and tooltip boxes at both ends and at the mean point; its labels
        /// show data values recovered through GetActValuefromCood. Positions here are offsets from
        /// the zero axes, x to the right of IZAxis2 and y up from IZAxis, and become screen
        /// coordinates only just before drawing.
        /// </summary>
        public virtual void TrendLineScat(double SumXY, double Slope, double SumXX,
           double AverageY, int IAverageY, int IAverageX, double AverageX, string LineTitle)
            {
            double LineSlope, Intcp, bx1, bx2, bval1, bval2;
            string strAverage;
            string strTrendStart = "";
            string strTrendEnd = "";
            string strLineTitle = "";

            mPen = new Pen(PS.FrameBox.boxOutlineColor);

            // Pixel slope, which differs from the Slope argument whenever the two axes have
            // different values per pixel; it falls back to 0 when SumXX is below fMain.MinDiv.
            LineSlope = (Math.Abs(SumXX) < fMain.MinDiv) ? 0 : SumXY / SumXX;
            // The fitted line passes through the mean point, so the intercept follows from it.
            // Example: IAverageX = 100, IAverageY = 50 and LineSlope = 0.5 give Intcp = 0.
            Intcp = IAverageY - LineSlope * IAverageX;
            // The mean point is marked in screen coordinates; y is subtracted from IZAxis because
            // screen y grows downward.
            Mark(IZAxis2 + IAverageX, IZAxis - IAverageY, 1, mPen);
            MBx avgTTipBox = new MBx(this, IZAxis2 + IAverageX - 5, IZAxis - IAverageY - 5, 10, 10);
            // The line ends start at the frame's left and right edges, expressed as offsets from
            // the horizontal zero axis IZAxis2.
            int currx = PS.FrameBox.ILeft - IZAxis2;
            int nextx = PS.FrameBox.IRight - IZAxis2;
            int currY = (int)(LineSlope * currx + Intcp);
            int nextY = (int)(LineSlope * nextx + Intcp);

            // An end above the frame top (offset IZAxis - ITop) or below its bottom (IZAxis -
            // IBottom) is pulled onto that edge and its x is solved back from the line equation,
            // keeping the segment inside the frame vertically. Example: Intcp = 0, LineSlope = 2,
            // top offset 300 and nextx = 200 give nextY = 400, which becomes 300 with nextx = 150.
            if (currY > IZAxis - PS.FrameBox.ITop)            //开始超出绘图区域，模糊化的做法
                {
                currY = IZAxis - PS.FrameBox.ITop;
                currx = (int)((currY - Intcp) / LineSlope);
                }
            else if (currY < (IZAxis - PS.FrameBox.IBottom))
                {
                currY = IZAxis - PS.FrameBox.IBottom;
                currx = (int)((currY - Intcp) / LineSlope);
                }
            if (nextY > IZAxis - PS.FrameBox.ITop)
                {
                nextY = IZAxis - PS.FrameBox.ITop;
                nextx = (int)((nextY - Intcp) / LineSlope);
                }
            else if (nextY < (IZAxis - PS.FrameBox.IBottom))
                {
                nextY = IZAxis - PS.FrameBox.IBottom;
                nextx = (int)((nextY - Intcp) / LineSlope);
                }

            // Reads the ends back as data values while they are still offsets: x through scale 2
            // along the horizontal, y through scale 1 along the vertical.
            bx1 = GetActValuefromCood(currx, 2, 2);
            bx2 = GetActValuefromCood(nextx, 2, 2);
            bval1 = GetActValuefromCood(currY, 1, 1);
            bval2 = GetActValuefromCood(nextY, 1, 1);

            // From here on the ends are screen coordinates.
            currx += IZAxis2; nextx += IZAxis2; currY = IZAxis - currY; nextY = IZAxis - nextY;

            // The title shows the data-space Slope that was passed in, not the pixel slope.
            strLineTitle = LineTitle + " Slope = " + StrD(Slope, 2);

            // The line is drawn only when both ends fall strictly inside the plot box height;
            // otherwise only an "off page" note is written at position 0, 0.
            if (currY > 0 && currY < PS.PlotBox.IHeight && nextY > 0 && nextY < PS.PlotBox.IHeight
                && Math.Abs(nextY - currY) <= PS.PlotBox.IHeight)
                {
                // MLine takes a start point and an x and y extent, hence the differences.
                MLine(currx, currY, nextx - currx, nextY - currY, mPen);
                Mark(currx, currY, 1, mPen);
                Mark(nextx, nextY, 1, mPen);
                MBx trendsTTipBox1 = new MBx(this, currx - 5, currY - 5, 10, 10);
                MBx trendsTTipBox2 = new MBx(this, nextx - 5, nextY - 5, 10, 10);
                // End labels read "vertical value; horizontal value", each with decimals chosen
                // for its own scale.
                strTrendStart = StrD(bval1, GetNumDecPlaces(bval1, 1, 0, 0)) + "; "
                    + StrD(bx1, GetNumDecPlaces(bx1, 2, 0, 0));
                strTrendEnd = StrD(bval2, GetNumDecPlaces(bval2, 1, 0, 0)) + "; "
                    + StrD(bx2, GetNumDecPlaces(bx2, 2, 0, 0));
                trendsTTipBox1.strToolTip = "Trend Line Start\n" + strTrendStart;
                trendsTTipBox2.strToolTip = "Trend Line End\n" + strTrendEnd;
                // Registered in PS.StatLineBoxes so the end tooltips stay reachable after drawing.
                PS.StatLineBoxes.Add(trendsTTipBox1);
                PS.StatLineBoxes.Add(trendsTTipBox2);
                if (PS.bDisplayStatLineValues)
                    {
                    MLabl(strTrendStart, currx, currY, 3, PS.fntTabular);
                    MLabl(strTrendEnd, nextx, nextY, 3, PS.fntTabular);
                    }
                int wide = (int)(PS.PlotObj.MeasureString(strLineTitle, PS.fntTabular.font).Width);
                if (PS.bDisplayStatLineLabels)
                    {
                    // The line title is placed at the frame's right edge, at the height of the
                    // line's right end.
                    MLabl(strLineTitle, PS.FrameBox.IRight, nextY, 7, PS.fntTabular);
                    }
                }
            else
                {
                strLineTitle = strLineTitle + " is off page.";
                int wide = (int)(PS.PlotObj.MeasureString(strLineTitle, PS.fntTabular.font).Width);
                MLabl(strLineTitle, 0, 0, 0, PS.fntTabular);
                }
            // The mean-point label is written whether or not the line itself was drawn, and its
            // tooltip box is registered last.
            strAverage = StrD(AverageY, GetNumDecPlaces(AverageY, 1, 0, 0)) + "; "
                + StrD(AverageX, GetNumDecPlaces(AverageX, 2, 0, 0));
            if (PS.bDisplayStatLineValues)
                MLabl(strAverage, IZAxis2 + IAverageX, IZAxis - IAverageY, 3, PS.fntTabular);
            avgTTipBox.strToolTip = "Average Lines/Trend Line Intercept\n" + strAverage;
            PS.StatLineBoxes.Add(avgTTipBox);
            }

        /// <summary>
        /// Converts a pixel offset from a zero axis into a data value on scale 1 or 2. IVH = 1
        /// reads the offset as vertical (up from the zero axis) and any other value as horizontal
        /// (right of it). Offsets at or past a frame edge return the scale's first or last tick
        /// value, and an IScale other than 1 or 2 returns 0.
        /// </summary>
        public double GetActValuefromCood(int IXY, int IScale, int IVH)
            {
            double Result = 0;

            if (IVH == 1)
                {
                if (IScale == 1)
                    {
                    // Offsets at or beyond the frame bottom and top are clamped to ScalStr and
                    // ScalStr + NTicks * ScalIncr.
                    if (IXY <= IZAxis - PS.FrameBox.IBottom)
                        { Result = ScalStr; }
                    else if (IXY >= (IZAxis - PS.FrameBox.ITop))
                        { Result = ScalStr + NTicks * ScalIncr; }
                    else
                        {
                        // Rebases the offset to pixels above the frame bottom. Example: IZAxis =
                        // 400, IBottom = 500 and IXY = 100 give 200 pixels; with ValuPerUnit = 0.2
                        // the result is ScalStr + 40.
                        IXY = PS.FrameBox.IBottom - IZAxis + IXY;
                        Result = ScalStr + IXY * ValuPerUnit;
                        }
                    }
                else if (IScale == 2)
                    {
                    if (IXY <= IZAxis2 - PS.FrameBox.IBottom)
                        { Result = ScalStr2; }
                    else if (IXY >= (IZAxis2 - PS.FrameBox.ITop))
                        { Result = ScalStr2 + NTicks2 * ScalIncr2; }
                    else
                        {
                        IXY = PS.FrameBox.IBottom - IZAxis2 + IXY;
                        Result = ScalStr2 + IXY * ValuPerUnit2;
                        }
                    }
                }
            else
                {
                if (IScale == 1)
                    {
                    if (IXY <= (PS.FrameBox.ILeft - IZAxis))
                        { Result = ScalStr; }
                    else if (IXY >= (PS.FrameBox.IRight - IZAxis))
                        { Result = ScalStr + NTicks * ScalIncr; }
                    else
                        {
                        // Rebases the offset to pixels right of the frame's left edge, then scales
                        // it by ValuPerUnit.
                        IXY = IZAxis - PS.FrameBox.ILeft + IXY;
                        Result = ScalStr + IXY * ValuPerUnit;
                        }
                    }
                else if (IScale == 2)
                    {
                    if (IXY <= (PS.FrameBox.ILeft - IZAxis2))
                        { Result = ScalStr2; }
                    else if (IXY >= (PS.FrameBox.IRight - IZAxis2))
                        { Result = ScalStr2 + NTicks2 * ScalIncr2; }
                    else
                        {
                        // Example: ILeft = 50, IZAxis2 = 150 and IXY = 100 give 200 pixels from
                        // the left edge, which is then multiplied by ValuPerUnit2.
                        IXY = IZAxis2 - PS.FrameBox.ILeft + IXY;
                        Result = ScalStr2 + IXY * ValuPerUnit2;
                        }
                    }
                }
            return Result;
            }

        /// <summary>
        /// Prepares settings before the plot is built. It turns on the horizontal second scale and
        /// makes the plot-group dimension on axis 2 end up with two selected elements: it first
        /// offers to switch to another dimension that already has two selected, then trims or
        /// extends the selection. It returns false only when no dimension has at least two
        /// elements, and true otherwise, even after the user declines a switch.
        /// </summary>
        public override bool SetRequiredValuesPreDrop()
            {
            int I;
            bool isok = false;
            string tltAxis3 = MD.DimTit[PS.IAxisDim[2]];

            // The frame setup and drawing code treat IScale == 3 as the case with a horizontal
            // second scale; IScale2Axis = 2 ties scale 2 to axis 2.
            PS.IScale = 3;
            PS.IScale2Axis = 2;
            if (PM.IPTy == PlotTypeCode.CET)
                {
                PS.IScaleGridLines = 1; PS.IScaleGridLines2 = 1;
                }
            // Clears the scale-2 flag of every element; the flags are set again at the end when
            // the bi-scale count calls for it.
            PS.ISeF_ScaleTwo.SetAll(false);

           // Nse gives the number of selected elements of a dimension; exactly two are needed.
           if (Nse(PS.IAxisDim[2]) == 2)
                {
                isok = true;
                }
            else
                {
                // Looks through every dimension for one with exactly two selected and asks before
                // moving it onto axis 2. The first accepted candidate ends the search, and a No
                // answer moves on to the next candidate.
                for (I = 1; I <= NDim(); I++)
                    {
                    if (!isok)
                        {
                        if (Nse(PS.IAxisDim[I]) == 2)
                            {
                            string DimTitle = MD.DimTit[PS.IAxisDim[I]];
                            if (MessageBox.Show("Change the Plot Group Database Dimension to "
                                + MDGenSubs.GSubs.Plrl(ref DimTitle) + "?" + "\n" + "(Scatter Plot must have 2 Plot Groups)",
                                        "Change Axis Association?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                AxisDimAssign(2, PS.IAxisDim[I]);
                                tltAxis3 = DimTitle;
                                isok = true;
                                break;
                                }
                            }
                        }
                    }
                if (!isok)
                    {
                    // When the current dimension has at least two elements, the user is only told;
                    // the selection itself is adjusted further down.
                    if (NElmt(PS.IAxisDim[2]) >= 2)
                        {
                        MessageBox.Show("Number of selected " + MDGenSubs.GSubs.Plrl(ref (tltAxis3))
                                + " will be set to 2." + "\n" + "(Scatter Plot must have 2 Plot Groups)",
                                "Changing Selected " + MDGenSubs.GSubs.Plrl(ref (tltAxis3)), MessageBoxButtons.OK);
                        }
                    else
                        {
                        string tmpstr = MDGenSubs.GSubs.SingPlrl(tltAxis3, NElmt(PS.IAxisDim[2]));
                        MessageBox.Show("For Scatter Plot, Dimension on Plot Groups should have 2 Elements selected." +
                                        "Only " + NElmt(PS.IAxisDim[2]).ToString() + " " + tmpstr + " available.",
                            "Only " + NElmt(PS.IAxisDim[2]).ToString() + " " + tmpstr + " available.", MessageBoxButtons.OK);
                        // With too few elements, axis 2 is switched without asking to the first
                        // dimension that has at least two elements; if none exists, the method
                        // gives up.
                        for (I = 1; I <= NDim(); I++)
                            {
                            if (NElmt(PS.IAxisDim[I]) >= 2)
                                {
                                AxisDimAssign(2, PS.IAxisDim[I]);
                                tltAxis3 = MD.DimTit[PS.IAxisDim[I]];
                                isok = true;
                                break;
                                }
                            }
                        if (!isok) return false;
                        }
                    // A larger selection is trimmed to its first two positions, clearing the flags
                    // of the rest, and a smaller one gains one unselected element. Example: three
                    // selected become two, and one selected gains the first element whose flag is
                    // 0. Each pass adds at most one element.
                    if (Nse(PS.IAxisDim[2]) != 2)
                        {
                        //open 2 selected elements
                        if (Nse(PS.IAxisDim[2]) > 2)
                            {
                            for (I = 3; I <= Nse(PS.IAxisDim[2]); I++)
                                {
                                IsefSet(Ise(I, PS.IAxisDim[2]), PS.IAxisDim[2], 0);
                                }
                            NSESet(PS.IAxisDim[2], 2);
                            SetSelections(); isok = true;
                            }
                        else if (NElmt(PS.IAxisDim[2]) >= 2)
                            {
                            // Picks the lowest-numbered unselected element, appends it at the next
                            // selection position and marks it selected.
                            for (I = 1; I <= NElmt(PS.IAxisDim[2]); I++)
                                {
                                if (IseF(I, PS.IAxisDim[2]) == 0)
                                    {
                                    NSESet(PS.IAxisDim[2], Nse(PS.IAxisDim[2]) + 1);
                                    IseSet(Nse(PS.IAxisDim[2]), PS.IAxisDim[2], I);
                                    IsefSet(I, PS.IAxisDim[2], 1);
                                    SetSelections(); break;
                                    }
                                }
                            }
                        }
                    }
                }
            isok = true;

            PS.ISuppressBiscaleLabels = 0;

            // Unless CountBiScaleElements reports exactly one scale-1 element, the first selected
            // element goes to scale 1 and the second to scale 2.
            if (CountBiScaleElements(1) != 1 && Nse(PS.IAxisDim[2]) == 2)
                {
                I = IseDBP(1, PS.IAxisDim[2]);
                PS.ISeF_ScaleTwo.Set(I, false);
                I = IseDBP(2, PS.IAxisDim[2]);
                PS.ISeF_ScaleTwo.Set(I, true);
                }

            return true;
            }

        /// <summary>
        /// Sizes the one-line legend (a marker plus the title of the axis 1 dimension) and, unless
        /// the user placed the frame, fits the frame around it. ILegendLocation 1 and 2 put the
        /// legend above or below the frame; every other value goes to the side branch, where 5 and
        /// 6 anchor the legend at the top and 7 and 8 at the bottom.
        /// </summary>
        public override void SetupLegend()
            {
            int LegLineLen2;
            int LegendWid0 = 0;
            int BiLeftWid, BiRightWid;

            LegPieceWid = PS.fntLegend.AvgWidth;
            LegPieceHgt = PS.fntLegend.Height;
            LegPieceFntAvgWid = PS.fntLegend.AvgWidth;

            // The wider of the first and last scale-1 labels, kept in BiRightWid, is the room
            // reserved left of the frame for the vertical scale.
            BiLeftWid = (int)(PS.PlotObj.MeasureString(StrD_Scale(ScalStr, GetNumDecPlaces(ScalStr, 1, 0, 0), 1), PS.fntScale.font).Width);
            BiRightWid = Math.Abs((int)PS.PlotObj.MeasureString
                (StrD_Scale(ScalStr + VSpan, GetNumDecPlaces(ScalStr + VSpan, 1, 0, 0), 1), PS.fntScale.font).Width);

            if (BiLeftWid > BiRightWid)
                BiRightWid = BiLeftWid;

            PS.FrameBox.IDepthUp = PS.IDepthUp;
            PS.FrameBox.IDepthRight = PS.IDepthRight;
            NLegLines = 1;
            NLegTitPerLine = 1;

            // The legend width is one marker width plus the text, with one more average character
            // added as padding, and the legend is centred horizontally by default.
            LegLineLen2 = LegendWid0 = LegPieceWid + (int)PS.PlotObj.MeasureString(" - " + MD.DimTit[PS.IAxisDim[1]], PS.fntLegend.font).Width;

            PS.LegendBox.IWid = LegendWid0;
            PS.LegendBox.IWid += PS.fntLegend.AvgWidth;

            PS.LegendBox.ILeft = (PS.PlotBox.IWid - PS.LegendBox.IWid) / 2;
            PS.LegendBox.IHeight = 2 * PS.fntLegend.Height;

            // The frame starts right after the left margin plus the scale-label room and spans to
            // the right margin.
            if (!PS.FrameBox.bUserPositioned)
                {
                PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + BiRightWid;
                PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + Margin("R"));
                }
            if (PS.ILegendLocation == 1 || PS.ILegendLocation == 2)
                {
                // With a user-positioned frame only the legend's top is set; the frame keeps its
                // size.
                if (PS.FrameBox.bUserPositioned)
                    {
                    if (PS.ILegendLocation == 1)
                        {
                        SetupPlotTop(ref PS.LegendBox.ITop);
                        }
                    else // must have ILegendLocation == 2
                        {
                        // A bottom legend sits just above the tabular box and moves down by the
                        // main title height when a title is shown.
                        PS.LegendBox.ITop = PS.TabularUnderBox.ITop - PS.LegendBox.IHeight;

                        if (PS.bMainTitle)
                            PS.LegendBox.ITop += PS.AnnMain.Box.IHeight;
                        }
                    }
                else // keep top within plot box if not well set
                    {
                    // 3D depth takes room on the right, so the frame narrows by IDepthRight.
                    if (PS.I3D == 1)
                        PS.FrameBox.IWid -= PS.IDepthRight;

                    if (PS.ILegendLocation == 1)
                        {
                        SetupPlotTop(ref PS.LegendBox.ITop);

                        // The frame starts one legend font height below the legend, and its height
                        // takes what remains after the x-axis labels, bottom margin, footnote and
                        // tabular box.
                        PS.FrameBox.ITop = PS.LegendBox.ITop + PS.LegendBox.IHeight + PS.fntLegend.Height;
                        if (PS.I3D == 1)
                            PS.FrameBox.ITop += PS.IDepthUp;
                        PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.fntXAxis.Height + Margin("B"));
                        if (PS.bFootnote)
                            PS.FrameBox.IHeight -= (PS.AnnFootnote.Box.IHeight + PS.fntBase.Height);
                        if (PS.TabularUnderBox.IHeight > 0)
                            PS.FrameBox.IHeight -= ICH;
                        }

                    else // legend on bottom rather than on top
                        {
                        // The frame takes the top position and leaves room below it for the x-axis
                        // labels and the legend, which is then placed right under those labels.
                        SetupPlotTop(ref PS.FrameBox.ITop);

                        if (PS.I3D == 1)
                            PS.FrameBox.ITop += PS.IDepthUp;
                        PS.FrameBox.IHeight = PS.PlotBox.IHeight - (Margin("B") + PS.FrameBox.ITop + PS.fntXAxis.Height + PS.LegendBox.IHeight);
                        if (PS.bFootnote)
                            PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;

                        if (PS.TabularUnderBox.IHeight > 0)
                            PS.FrameBox.IHeight -= ICH;

                        PS.LegendBox.ITop = PS.FrameBox.ITop + PS.FrameBox.IHeight + PS.fntXAxis.Height;
                        }
                    }
                }

            else // locate legend on side  if not well set
                {
                // Side legends default to vertical centring within the internal margin, above the
                // tabular box. Example: margin top 10, height 500, tabular 60 and legend 40 give
                // ITop = 10 + 200 = 210.
                PS.LegendBox.ITop = PS.InternalMarginBox.ITop + (PS.InternalMarginBox.IHeight - (PS.TabularUnderBox.IHeight + PS.LegendBox.IHeight)) / 2;
                PS.LegendBox.ILeft = PS.InternalMarginBox.ILeft;

                // Locations 5 and 6 anchor the legend to the top and 7 and 8 to the bottom; 4, 6
                // and 8 move it to the right edge.
                if (PS.ILegendLocation == 5)
                    PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
                else if (PS.ILegendLocation == 7)
                    PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);

                if (PS.ILegendLocation == 4)
                    PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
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
                        PS.FrameBox.ITop += PS.IDepthUp;
                    // if legend on the side, determine space for the left of legend
                    if (PS.ILegendLocation == 3 || PS.ILegendLocation == 4)
                        {
                        // Only locations 3 and 4 narrow the frame by the legend width and a
                        // one-character gap.
                        PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + PS.fntLegend.AvgWidth + PS.LegendBox.IWid + Margin("R"));
                        }
                    if (PS.I3D == 1)
                        PS.FrameBox.IWid -= PS.IDepthRight;

                    // locate frame plot coordinates

                    if (PS.ILegendLocation == 3) // legend on left
                        {
                        // A left legend pushes the frame right past the legend, a one-character
                        // gap and the scale labels.
                        PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + PS.LegendBox.IWid +
                            PS.fntLegend.AvgWidth + BiRightWid;
                        }

                    // Corner legends at the top push the frame down below them, and bottom ones
                    // cut the frame off at the legend's top.
                    if (PS.ILegendLocation == 5 || PS.ILegendLocation == 6)
                        {
                        if (PS.LegendBox.IBottom > PS.FrameBox.ITop)
                            PS.FrameBox.ITop = PS.LegendBox.IBottom + ICH;
                        }

                    PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.fntXAxis.Height + Margin("B"));

                    if (PS.bFootnote)
                        PS.FrameBox.IHeight -= (PS.AnnFootnote.Box.IHeight + PS.fntBase.Height);

                    if (PS.ILegendLocation == 7 || PS.ILegendLocation == 8)
                        {
                        if (PS.LegendBox.ITop < PS.FrameBox.IBottom)
                            PS.FrameBox.IHeight = PS.LegendBox.ITop - PS.FrameBox.ITop;
                        }
                    } // end of (!PS.FrameBox.bUserPositioned)
                } // end of legend on side
            }

        /// <summary>
        /// Fixes the final frame geometry. It trims the width and height to whole multiples of the
        /// tick counts, derives the values per pixel and the pixel positions of both zero axes, and
        /// then places the plot area and x-axis boxes. It returns false, after writing a message,
        /// when the frame is no taller than three scale-font lines.
        /// </summary>
        public override bool SetupFrame_PlotAreaBox()
            {
            int NGapPerUnit2 = 0;

            // part on frame front that contains scale

            if (PS.IScale == 3)
                {
                if (!PS.FrameBox.bUserPositioned)
                    {
                    // Reserves room for the titles drawn by DrawHorzBiScaleLabels: two text
                    // heights on the left for a scale-1 title and three below the frame for a
                    // scale-2 title. The legend font is used when scale 2 is on axis 1, and the
                    // x-axis font otherwise.
                    int height = (PS.IScale2Axis == 1 ? PS.fntLegend.Height : PS.fntXAxis.Height);
                    if (NBiScaleElements[1] == 1) // setup spacer for side text
                        {
                        PS.FrameBox.ILeft += height * 2;
                        PS.FrameBox.IWid -= height * 2;
                        }
                    if (NBiScaleElements[2] == 1)
                        {
                        PS.FrameBox.IHeight -= height * 3;
                        // A bottom legend moves up by ICH to stay clear of the lowered title.
                        if (PS.ILegendLocation == 2)
                            PS.LegendBox.ITop -= ICH;
                        }
                    }

                // The width is rounded down to a multiple of NTicks2 so every tick gap is a whole
                // number of pixels; IWid 503 with NTicks2 = 5 becomes 500 with 100-pixel gaps.
                // FrameBox2 carries the result and is copied back so both boxes agree.
                PS.FrameBox.CopyTo(PS.FrameBox2);
                if (NTicks2 > 0)
                    PS.FrameBox2.IWid = (PS.FrameBox2.IWid / NTicks2) * NTicks2;
                if (NTicks2 > 0)
                    NGapPerUnit2 = PS.FrameBox2.IWid / NTicks2;

                PS.FrameBox2.CopyTo(PS.FrameBox);

                // Data value per horizontal pixel of scale 2. The horizontal zero axis sits
                // NTicksNeg2 gaps from the left edge; for example, ILeft 60 with two negative
                // ticks of 100 pixels gives IZAxis2 = 260.
                ValuPerUnit2 = VSpan2 / PS.FrameBox2.IWid;
                IZAxis2 = PS.FrameBox.ILeft + NTicksNeg2 * NGapPerUnit2;
                } // end of (IScale == 3)

            // The height gets the same rounding with NTicks, and NGapPerUnit2 is reused here for
            // the vertical gap.
            if (NTicks > 0)
                PS.FrameBox.IHeight = (PS.FrameBox.IHeight / NTicks) * NTicks;
            if (NTicks > 0)
                NGapPerUnit2 = PS.FrameBox.IHeight / NTicks;

            ValuPerUnit = VSpan / PS.FrameBox.IHeight;

            // The vertical zero axis is counted NTicksNeg gaps up from the frame bottom. Example:
            // ITop 100, IHeight 400, NTicks 4 and NTicksNeg 1 give a 100-pixel gap and IZAxis =
            // 400.
            IZAxis = PS.FrameBox.ITop + PS.FrameBox.IHeight - NTicksNeg * NGapPerUnit2;

            if (PS.FrameBox.IHeight <= 3 * PS.fntScale.Height)
                {
                MLabl("Plot does not fit with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2, 6, PS.fntBase);
                return false;
                }

            // Nothing is changed about frame or legend after Plot_Area_Box is determined
            IBGrpSpc = PS.IDepthRight + PS.fntXAxis.AvgWidth;
            // The plot area is inset from the frame by the 3D depth plus one x-axis character, and
            // the x-axis box sits two x-axis font lines below the frame.
            PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft + IBGrpSpc;
            PS.PlotAreaBox.IWid = PS.FrameBox.IWid - IBGrpSpc;
            PS.PlotAreaBox.ITop = PS.FrameBox.ITop;
            PS.PlotAreaBox.IHeight = PS.FrameBox.IHeight;
            PS.XAxisBox.ITop = PS.FrameBox.IBottom + (2 * PS.fntXAxis.Height);
            PS.XAxisBox.ILeft = PS.PlotAreaBox.ILeft;
            PS.XAxisBox.IWid = PS.PlotAreaBox.IWid;
            PS.XAxisBox.IHeight = PS.fntXAxis.Height;
            return true;
            }

        /// <summary>
        /// Draws the frame, the vertical line at the horizontal zero IZAxis2, and both scales:
        /// scale-1 ticks and labels up the left edge, scale 2 along the bottom when IScale is 2 or
        /// 3, and then the bi-scale titles. Tick positions follow the whole-pixel gaps fixed in
        /// SetupFrame_PlotAreaBox.
        /// </summary>
        public override void DrawFrame()
            {
            int I, Z;
            int gap1 = 0, gap2, gap3 = 0, TickPos;
            double ScaleVal;
            string str1;
            PS.FrameBox.Draw();
            mPen = new Pen(PS.FrameBox.boxOutlineColor);
            if (!PS.FrameBox.bOff)
                DrawVertFrameGridLine(IZAxis2);
            // With IScale 3 the zero line is also drawn through MBar as a zero-width bar, passing
            // the frame's depth, fill and shade settings.
            if (!PS.FrameBox.bOff && PS.IScale == 3)
                MBar(IZAxis2, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight,
                    PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D,
                    PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor,
                                    PS.FrameBox.bBox, mPen);
            if (NTicks > 0)
                gap1 = (PS.FrameBox.IHeight / NTicks);
            // A first pass measures every scale-1 label, so Scale1Box is as wide as the widest one
            // and reaches half a font height past the frame top and bottom.
            int MaxScale1LabelWidth = 0;
            for (I = 0; I <= NTicks; I++)
                {
                ScaleVal = ScalStr + I * ScalIncr;
                str1 = StrD_Scale(ScaleVal, GetNumDecPlaces(ScaleVal, 1, 0, 0), 1);
                MaxScale1LabelWidth = Math.Max(
                        MaxScale1LabelWidth, (int)PS.PlotObj.MeasureString(str1 + " ", PS.fntScale.font).Width);
                }
            PS.Scale1Box.ITop = PS.FrameBox.ITop - PS.fntScale.Height / 2;
            PS.Scale1Box.IHeight = PS.FrameBox.IHeight + PS.fntScale.Height;
            PS.Scale1Box.ILeft = PS.FrameBox.ILeft - MaxScale1LabelWidth;
            PS.Scale1Box.IWid = MaxScale1LabelWidth;
            PS.Scale1Box.Draw();
            for (Z = 0; Z <= NTicks; Z++)
                {
                ScaleVal = ScalStr + Z * ScalIncr;
                str1 = StrD_Scale(ScaleVal, GetNumDecPlaces(ScaleVal, 1, 0, 0), 1);
                // Ticks count up from the frame bottom, and the minor tick at gap2 sits half a gap
                // below each major tick.
                TickPos = PS.FrameBox.ITop + PS.FrameBox.IHeight - Z * gap1;
                gap2 = TickPos + gap1 / 2;
                // Only ticks above the bottom get tick marks. The bottom label is written only
                // when ScalStr2 differs from ScalStr; otherwise the scale-2 label drawn at the
                // same bottom-left corner stands for both.
                if (Z > 0)
                    {
                    if (PS.IMinorTicks == 1 && !PS.FrameBox.bOff)
                        MLine(PS.FrameBox.ILeft, gap2, ICW / 2, 0, mPen);
                    if (!PS.FrameBox.bOff)
                        MLine(PS.FrameBox.ILeft, TickPos, ICW, 0, mPen);

                    // Right-edge ticks apply only with IScale 2.
                    if (PS.IScale == 2 && !PS.FrameBox.bOff)
                        {
                        if (PS.IMinorTicks2 == 1)
                            MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - (ICW / 2), gap2, ICW / 2, 0, mPen);
                        MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - ICW, TickPos, ICW, 0, mPen);
                        }
                    // Labels are skipped only for IScale 2 with ISuppressFirstScale set to 1.
                    if ((PS.IScale != 2) || (PS.ISuppressFirstScale != 1))
                        MLabl(str1 + " ", PS.FrameBox.ILeft, TickPos, 4, PS.fntScale);
                    }
                else if (ScalStr2 != ScalStr)
                    {
                    if ((PS.IScale != 2) || (PS.ISuppressFirstScale != 1))
                        MLabl(str1 + " ", PS.FrameBox.ILeft, TickPos, 4, PS.fntScale);
                    }
                }

            if ((PS.IScale == 2 || PS.IScale == 3))
                {
                PS.Scale2Box.ITop = PS.FrameBox.IBottom;
                PS.Scale2Box.IHeight = PS.fntScale.Height;
                PS.Scale2Box.ILeft = PS.FrameBox.ILeft;
                PS.Scale2Box.IWid = PS.FrameBox.IWid;
                }

            if (PS.IScale == 3 || PS.IScale == 2)
                {
                if (NTicks2 > 0)
                    gap1 = PS.FrameBox2.IWid / NTicks2;
                // Scale2Box is widened to the left by the width of the first scale-2 label, which
                // is drawn at the frame's left corner.
                str1 = StrD_Scale(ScalStr2, GetNumDecPlaces(ScalStr2, 2, 0, 0), 2);
                gap3 = Math.Abs((int)PS.PlotObj.MeasureString(str1, PS.fntScale.font).Width);
                PS.Scale2Box.ILeft = PS.FrameBox.ILeft - gap3;
                PS.Scale2Box.IWid = PS.FrameBox.IWid + gap3;
                PS.Scale2Box.Draw();

                for (Z = 0; Z <= NTicks2; Z++)
                    {
                    ScaleVal = ScalStr2 + Z * ScalIncr2;
                    str1 = StrD_Scale(ScaleVal, GetNumDecPlaces(ScaleVal, 2, 0, 0), 2);

                    // Scale-2 ticks run left to right from FrameBox2.ILeft, with minor ticks half
                    // a gap to the left of each major one; every tick, including Z = 0, gets a
                    // label below the frame.
                    TickPos = PS.FrameBox2.ILeft + Z * gap1;
                    gap2 = TickPos - gap1 / 2;
                    if (Z > 0 && !PS.FrameBox.bOff)
                        {
                        if (PS.IMinorTicks2 == 1)
                            MLine(gap2, PS.FrameBox.IBottom - ICW / 2, 0, ICW / 2, mPen);
                        MLine(TickPos, PS.FrameBox.IBottom - ICW, 0, ICW, mPen);
                        }
                    MLabl(str1 + " ", TickPos, PS.FrameBox.IBottom, 8, PS.fntScale);
                    }
                } // end of (IScale == 2 || IScale == 3)
            if (PS.IScale == 2 || PS.IScale == 3)
                DrawHorzBiScaleLabels(MaxScale1LabelWidth);  //time for bi scale side and bottom labels
            } // end of DrawFrame

        /// <summary>
        /// Writes the element titles of the bi-scale dimension. The first selected element not
        /// flagged for scale 2 is drawn as vertical text left of the scale-1 labels, and the second
        /// selected element is centred under the scale-2 labels. Each title is drawn only when
        /// NBiScaleElements for its scale is 1. When bLegTitColor is set and scale 2 is on axis 1,
        /// the legend font colour is tinted per element and restored at the end.
        /// </summary>
        public virtual void DrawHorzBiScaleLabels(int MaxScale1LabelWidth)
            {
            int I, IDim;
            int ISe;
            int Ipos, Jpos, Kwide, Ipos2, Jpos2;
            string TextBarBase = "", TextBarScale = "";
            Color legColor = PS.fntLegend.foreColor;

            IDim = PS.IAxisDim[PS.IScale2Axis];
            fontClass font = PS.IScale2Axis == 1 ? PS.fntLegend : PS.fntXAxis;
            IDim = PS.IAxisDim[PS.IScale2Axis];
            if (NBiScaleElements[1] == 1)
                {
                for (I = 1; I <= Nse(IDim); I++)
                    {
                    ISe = IseDBP(I, IDim);
                    if (!PS.ISeF_ScaleTwo.Get(ISe))
                        {
                        TextBarBase = MD.EtitDBP(ISe, IDim);
                        if (PS.bLegTitColor && PS.IScale2Axis == 1)
                            PS.fntLegend.foreColor = GetColor(IGetColorNumber(I));
                        Kwide = TextBarBase.Length;
                        // Vertical text needs one font height per character, so a title that would
                        // overrun the frame is abbreviated. Example: a frame height of 300 and a
                        // font height of 15 allow 20 characters, so the abbreviation aims at 20
                        // average character widths.
                        if (Kwide * font.Height > PS.FrameBox.IHeight)
                            {
                            Kwide = PS.FrameBox.IHeight / font.Height;
                            TextBarBase = Abrev(TextBarBase, Kwide * font.AvgWidth, "", PS.IAxisDim[PS.IScale2Axis], font.font);
                            Kwide = TextBarBase.Length;
                            }
                        // The title is centred vertically on the frame and placed left of the
                        // widest scale-1 label.
                        Ipos = PS.FrameBox.ILeft - (MaxScale1LabelWidth + 3 * font.AvgWidth);    //3 * font.avgWidth is completely arbitary
                        Jpos = PS.FrameBox.ITop + ((PS.FrameBox.IHeight - (Kwide * font.Height)) / 2);
                        MLablVertical(TextBarBase, Ipos, Jpos, 0, font);
                        break;// only first element                 
                        }
                    }
                }
            if (NBiScaleElements[2] == 1)
                {
                for (I = 1; I <= Nse(IDim); I++)
                    {
                    ISe = IseDBP(I, IDim);
                    if (I == 2)
                        {
                        TextBarScale = MD.EtitDBP(ISe, IDim);
                        if (PS.bLegTitColor && PS.IScale2Axis == 1)
                            PS.fntLegend.foreColor = GetColor(IGetColorNumber(I));
                        // The measured width centres the title under the frame, one scale-font
                        // line plus one font line below its bottom.
                        Kwide = (int)(PS.PlotObj.MeasureString(TextBarScale, font.font).Width);
                        Ipos2 = PS.FrameBox.ILeft + ((PS.FrameBox.IWid - Kwide) / 2);
                        Jpos2 = PS.FrameBox.IBottom + (PS.fntScale.Height + font.Height);
                        MLabl(TextBarScale, Ipos2, Jpos2, 0, font);
                        break;// only second element
                        }
                    }
                }
            if (PS.bLegTitColor && PS.IScale2Axis == 1)
                PS.fntLegend.foreColor = legColor;
            }

        /// <summary>
        /// Draws a vertical line spanning the full frame height at the given x.
        /// </summary>
        public void DrawVertFrameGridLine(int IGridLineLocation)
            {
            MLine(IGridLineLocation, PS.FrameBox.ITop,
            0, PS.FrameBox.IHeight, mPen);
            }

        /// <summary>
        /// Redraws the parts that must lie over the plotted marks: the frame's front outline, the
        /// grid line at IZAxis, and grid lines at each scale-1 tick above the bottom when
        /// IScaleGridLines is 1. With IScale 3 it also draws the vertical line at IZAxis2 and, when
        /// IScaleGridLines2 is 1, vertical lines at each scale-2 tick.
        /// </summary>
        public override void ReDrawFrameFront()
            {
            int I;
            int gap1 = 0, gap2 = 0;
            mPen = new Pen(PS.FrameBox.boxOutlineColor);
            PS.FrameBox.DrawFrontOutline();// view over the bars
            DrawFrameGridLine(IZAxis);
            if (NTicks > 0)
                gap1 = (PS.FrameBox.IHeight / NTicks);
            for (I = 0; I <= NTicks; I++)
                {
                gap2 = PS.FrameBox.ITop + PS.FrameBox.IHeight - I * gap1;
                if (I > 0 && PS.IScaleGridLines == 1)
                    DrawFrameGridLine(gap2);
                }
            if (PS.IScale == 3)
                {
                DrawVertFrameGridLine(IZAxis2);
                // Uses FrameBox.IWid, which SetupFrame_PlotAreaBox made equal to FrameBox2.IWid,
                // so these lines meet the scale-2 ticks.
                if (NTicks2 > 0)
                    gap1 = (PS.FrameBox.IWid / NTicks2);
                for (I = 0; I <= NTicks2; I++)
                    {
                    gap2 = PS.FrameBox.ILeft + I * gap1;
                    if (I > 0 && PS.IScaleGridLines2 == 1)
                        DrawVertFrameGridLine(gap2);
                    }
                }
            }

        /// <summary>
        /// Draws the single legend entry: a marker in the first colour, one character in and one
        /// line down, followed by the title of the axis 1 dimension. Location 9 first derives the
        /// box position from percentage offsets within PS.PlotBox.
        /// </summary>
        public override void DrawLegend()
            {
            int ILegendL, ILegendT;
            Color legColor = PS.fntLegend.foreColor;
            if (PS.ILegendLocation == 9)
                PS.LegendBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
            PS.LegendBox.Draw();
            ILegendL = PS.LegendBox.ILeft + PS.fntLegend.AvgWidth;
            ILegendT = PS.LegendBox.ITop + PS.fntLegend.Height;
            mPen = new Pen(GetColor(IGetColorNumber(1)));
            Mark(ILegendL, ILegendT, 1, mPen);
            MLabl(" - " + MD.DimTit[PS.IAxisDim[1]], ILegendL + PS.fntLegend.AvgWidth, ILegendT, 5, PS.fntLegend);
            PS.fntLegend.foreColor = legColor;
            } //end of DrawLegend

        /// <summary>
        /// Left empty, so a scatter plot draws no titles at this step.
        /// </summary>
        public override void DrawTitles()
            {
            } //end of DrawTitles

        /// <summary>
        /// Sets a tooltip box on every point stored in Pts and, depending on ITabular, writes the
        /// item name and its two values next to it; it then drops Pts. Values follow the same
        /// vertical-first order as DrawPieces, so a tooltip reads the name, then "vertical value;
        /// horizontal value".
        /// </summary>
        public override void DrawTabular()
            {
            int XPos, YPos;
            // draw for the scale to which data is attached
            for (int I = 1; I <= NBars; I++)
                {
                int ScaleDimFirst, ScaleDimLast;
                if (IsScale2(I, 1))
                    {
                    ScaleDimFirst = 2; ScaleDimLast = 1;
                    }
                else
                    {
                    ScaleDimFirst = 1; ScaleDimLast = 2;
                    }

                XPos = Pts[I].X; YPos = Pts[I].Y;
                string tToolTipStr = EtitDispSel(I, PS.IAxisDim[1]);

                PS.PlotPieceBoxes[I, 1].SetLocation(XPos - 5, YPos - 5, 10, 10);
                PS.PlotPieceBoxes[I, 1].strToolTip = tToolTipStr + "\n" + Str_vData(I, ScaleDimFirst) + "; " + Str_vData(I, ScaleDimLast);

                // Values 1 and 4 stack the three lines above the point, 2 places them to its right
                // and 3 below it; any other value leaves only the tooltips.
                if (PS.ITabular == 1 || PS.ITabular == 4)
                    {
                    MLabl(tToolTipStr, XPos, YPos - (ICTW + 2 * PS.fntTabular.Height), 3, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimFirst), XPos, YPos - (ICTW + PS.fntTabular.Height), 3, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimLast), XPos, YPos - ICTW, 3, PS.fntTabular);
                    }
                else if (PS.ITabular == 2)
                    {
                    MLabl(tToolTipStr, XPos + ICTW, YPos, 1, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimFirst), XPos + ICTW, YPos + PS.fntTabular.Height, 1, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimLast), XPos + ICTW, YPos + 2 * PS.fntTabular.Height, 1, PS.fntTabular);
                    }
                else if (PS.ITabular == 3)
                    {
                    MLabl(tToolTipStr, XPos, YPos + ICTW, 2, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimFirst), XPos, YPos + ICTW + PS.fntTabular.Height, 2, PS.fntTabular);
                    MLabl(Str_vData(I, ScaleDimLast), XPos, YPos + ICTW + 2 * PS.fntTabular.Height, 2, PS.fntTabular);
                    }
                } // end of for (I = 1; I <= NBars; I++)
            Pts = null;
            } //end of DrawTabular

        /// <summary>
        /// Marks one point per item, with the value on scale 1 as the vertical position and the
        /// value on scale 2 as the horizontal one, and stores the points for DrawTabular. With any
        /// count of selected plot groups other than two, it writes a message in the frame centre
        /// and returns before Pts is created.
        /// </summary>
        public override void DrawPieces()
            {
            bool bIsScale2, bIsScale2Second;
            int Item, XCoord, YCoord;

            if (Nse(PS.IAxisDim[2]) != 2)
                {
                MLabl("2 Plot Groups needed for Scatter Plot", PS.FrameBox.ILeft + PS.FrameBox.IWid / 2, PS.FrameBox.ITop + PS.FrameBox.IHeight / 2,
                    6, PS.fntBase);
                return;
                }

            SetPlotPieceUnitValues();
            mPen = new Pen(GetColor(IGetColorNumber(1)));
            // One slot per item plus the unused slot 0, matching the 1-based item loop.
            Pts = new Point[NBars + 1];
            for (Item = 1; Item <= NBars; Item++)
                {
                bIsScale2 = IsScale2(Item, 1);
                // With user-set scales, both of the item's columns are trimmed through
                // UserScaleTrim, each with its own scale flag.
                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim(Item, 1, bIsScale2);

                int ScaleDimFirst, ScaleDimLast;
                bIsScale2Second = IsScale2(Item, 2);
                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim(Item, 2, bIsScale2Second);

                // When the item's first column is on scale 2 the columns swap roles, so the
                // scale-2 column drives x.
                if (bIsScale2)
                    {
                    ScaleDimFirst = 2; ScaleDimLast = 1;
                    }
                else
                    {
                    ScaleDimFirst = 1; ScaleDimLast = 2;
                    }

                // IDataU values are used as pixel offsets from the zero axes, with y taken up from
                // IZAxis and x right from IZAxis2. Example: IZAxis = 400 with offset 150 and
                // IZAxis2 = 260 with offset 80 give the point (340, 250).
                YCoord = IZAxis - IDataU[Item, ScaleDimFirst];
                XCoord = IZAxis2 + IDataU[Item, ScaleDimLast];
                Pts[Item] = new Point(XCoord, YCoord);
                Mark(XCoord, YCoord, 1, mPen);
                } // end of for()
            }//end of drawpieces
        } //end of class
    } //end of namespace
