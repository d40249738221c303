/*
 * Draws statistical overlay lines on a chart for each value scale: an average line, dashed lines
 * one standard deviation above and below it, and a least-squares trend line. StatLinesByScale
 * splits the vData cells between two scales with IsScale2 and sums them. AverageLine turns each
 * sum into a mean in place and returns its pixel offset; the standard deviation and trend passes
 * then reuse both. Each drawing method also adds hover boxes with tooltip text to
 * PS.StatLineBoxes. The shared mPen is created at the start, set to dashed by StdDevLine, reset to
 * solid, and replaced again inside TrendLine.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using ChartItDB;
using System.Windows.Forms;
using System.Drawing;

namespace MDAccess
{
    public partial class BasePlot
    {
        /// <summary>
        /// Makes up to three 1-based passes over NBGrps groups and NBars bars. The first sums
        /// values by scale, the second sums squared deviations, and the third builds regression
        /// sums. They must run in this order, because each later pass reads the means that
        /// AverageLine writes back through ref.
        /// </summary>
        public virtual void StatLinesByScale()
        {
            // AverageY and AverageY2 start as running sums and become means only once AverageLine
            // divides them. IAverageY and IAverageY2 receive the matching pixel offsets from the
            // zero axis.
            double AverageY = 0.0, StdDevY = 0.0, AverageY2 = 0.0, StdDevY2 = 0.0;
            int IAverageY = 0, IAverageY2 = 0;
            int NAverage = 0, NAverage2 = 0;

            // StdDevLine switches this pen to dashed, so it is set back to solid before the trend
            // pass.
            mPen = new System.Drawing.Pen(PS.FrameBox.boxOutlineColor);

            // This block runs when any stat line is wanted, not only average lines, because the
            // later passes need the means. AverageLine itself draws only when bAverageLines is
            // set.
            if (PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines)
            {
                for (int IGrp = 1; IGrp <= NBGrps; ++IGrp)
                {
                    for (int IBar = 1; IBar <= NBars; ++IBar)
                    {
                        // IsScale2 picks the scale for each cell, so a single group can feed both
                        // sums.
                        if (IsScale2(IBar, IGrp))
                        {
                            AverageY2 += vData[IBar, IGrp];
                            ++NAverage2;
                        }
                        else
                        {
                            AverageY += vData[IBar, IGrp];
                            ++NAverage;
                        }
                    }
                }
                // The counts guard the division inside AverageLine, and a scale with no cells
                // keeps its mean at 0. The "Scale 1" title is added only when a second scale
                // exists, so single-scale charts get untitled labels.
                if (NAverage > 0)
                {
                    AverageLine(ref AverageY, ref IAverageY, NAverage, NAverage2, 1, IZAxis, NAverage2 > 0 ? "Scale 1" : "");
                }
                if (NAverage2 > 0)
                {
                    AverageLine(ref AverageY2, ref IAverageY2, NAverage2, NAverage2, 2, IZAxis2, "Scale 2");
                }
            }

            // bStdDevLines also opens the first block, so AverageY and AverageY2 here are already
            // means rather than sums.
            if (PS.bStdDevLines)
            {
                for (int IGrp = 1; IGrp <= NBGrps; ++IGrp)
                {
                    for (int IBar = 1; IBar <= NBars; ++IBar)
                    {
                        if (IsScale2(IBar, IGrp))
                        {
                            StdDevY2 += (vData[IBar, IGrp] - AverageY2) * (vData[IBar, IGrp] - AverageY2);
                        }
                        else
                        {
                            StdDevY += (vData[IBar, IGrp] - AverageY) * (vData[IBar, IGrp] - AverageY);
                        }
                    }
                }
                // StdDevLine divides the squared deviations by the cell count for that scale.
                if (NAverage > 0)
                {
                    StdDevLine(1, NAverage2, StdDevY, NAverage, AverageY, NAverage2 > 0 ? "Scale 1" : "");
                }
                if (NAverage2 > 0)
                {
                    StdDevLine(2, NAverage2, StdDevY2, NAverage2, AverageY2, "Scale 2");
                }
            }

            mPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            
            if (PS.bTrendLines)
            {
                // Each scale has three sums. SumXY pairs x with pixel heights (IDataU against
                // IAverageY), SumXYA pairs x with raw values, and SumXX is the x spread. TrendLine
                // turns these into a pixel slope and a value slope.
                double SumXY = 0.0, SumXYA = 0.0, SumXX = 0.0;
                double SumXY2 = 0.0, SumXYA2 = 0.0, SumXX2 = 0.0;

                double AverageX = 0.0, AverageX2 = 0.0;
                int IGrpX = 0, IGrpX2 = 0;
                int X, XPos;
                // XPos is one group width to the left of the first group's centre, measured from
                // the frame's left edge, so adding IBGrpW at the top of each loop lands X on each
                // group's centre. Example: PlotArea.ILeft 60, FrameBox.ILeft 50, IBGrpW 40 and
                // IBGrpSpc 10 give XPos = 10 + 15 - 40 = -15, then X = 25, 65, 105.
                XPos = PS.PlotAreaBox.ILeft - (int)PS.FrameBox.ILeft + (IBGrpW - IBGrpSpc) / 2 - IBGrpW;
                X = XPos;

                // This pass finds the mean x per scale from group centres, with one entry per
                // group rather than per bar.
                for (int IGrp = 1; IGrp <= NBGrps; ++IGrp)
                {
                    X += IBGrpW;
                    // When IScale is 3 and IScale2Axis is 2, the first bar assigns a whole group
                    // to one scale, so each scale gets its own mean x. Otherwise every group
                    // counts toward both means, and AverageX equals AverageX2.
                    if ((PS.IScale == 3 && PS.IScale2Axis == 2))
                    {
                        if (IsScale2(1, IGrp))
                        {
                            AverageX2 += X;
                            ++IGrpX2;
                        }
                        else
                        {
                            AverageX += X;
                            ++IGrpX;
                        }
                    }
                    else
                    {
                        AverageX += X;
                        AverageX2 += X;
                        ++IGrpX;
                        ++IGrpX2;
                    }
                }

                // A scale with no groups keeps its mean x at 0 instead of dividing by zero.
                if (IGrpX > 0)
                {
                    AverageX /= IGrpX;
                }
                if (IGrpX2 > 0)
                {
                    AverageX2 /= IGrpX2;
                }

                // X is rewound so the second pass sees the same group centres as the first.
                X = XPos;

                for (int IGrp = 1; IGrp <= NBGrps; ++IGrp)
                {
                    X += IBGrpW;
                    // Every bar in a group uses the group's centre x, so its bars contribute
                    // several y values at one x.
                    for (int IBar = 1; IBar <= NBars; ++IBar)
                    {

                        if (IsScale2(IBar, IGrp))
                        {
                            SumXY2 += (X - AverageX2) * (IDataU[IBar, IGrp] - IAverageY2);
                            SumXYA2 += (X - AverageX2) * (vData[IBar, IGrp] - AverageY2);
                            SumXX2 += (X - AverageX2) * (X - AverageX2);
                        }
                        else
                        {
                            SumXY += (X - AverageX) * (IDataU[IBar, IGrp] - IAverageY);
                            SumXYA += (X - AverageX) * (vData[IBar, IGrp] - AverageY);
                            SumXX += (X - AverageX) * (X - AverageX);
                        }
                    }
                }

                // After the loop, X holds the last group's centre, which becomes the right end of
                // the trend line. Scale 2's trend is drawn only when it has cells.
                TrendLine(SumXY, SumXYA, SumXX, AverageY, IAverageY, AverageX, IZAxis, X, ValuPerUnit, 1, NAverage2, NAverage2 > 0 ? "Scale 1" : "");
                if (NAverage2 > 0)
                {
                    TrendLine(SumXY2, SumXYA2, SumXX2, AverageY2, IAverageY2, AverageX2, IZAxis2, X, ValuPerUnit2, 2, NAverage2, "Scale 2");
                }
            }
        }
        /// <summary>
        /// Replaces the caller's sum in AverageY with the mean and stores its pixel offset in
        /// IAverageY. StatLinesByScale reuses both for the standard deviation and trend passes, so
        /// this division is needed even when average lines are hidden. The line, label and hover
        /// box are produced only when bAverageLines is set.
        /// </summary>
        public virtual void AverageLine(ref double AverageY, ref int IAverageY, int NAverage, int NAverage2, int IScale, int IZAxis, string LineTitle)
        {
            double YPos;
            int Nw;
            string TV = "";

            // Example: a sum of 12 over NAverage 3 gives a mean of 4, which overwrites the
            // caller's sum.
            AverageY = AverageY / NAverage;
            TV = LineTitle + " Avg. = " + StrD(AverageY, GetNumDecPlaces(AverageY, 1, 0, 0)); 
            Nw = (int)PS.PlotObj.MeasureString(TV, PS.fntTabular.font).Width;

            // YPos is a separate copy, so ClipZeroExcluded can change only the pixel position.
            // AverageY keeps the true mean for labels and later passes.
            YPos = AverageY;
            if (IScale == 1)
            {
                // ClipZeroExcluded runs only when IncludeZero1 is 0 or IUserSetScale1 is 1.
                // GetUnitValue then converts the value into a pixel offset using scale 1's
                // ValuPerUnit.
                if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) { ClipZeroExcluded(IScale, ref YPos, 0); }
                IAverageY = GetUnitValue(YPos, ValuPerUnit);
            }
            else
            {
                if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) { ClipZeroExcluded(IScale, ref YPos, 0); }
                IAverageY = GetUnitValue(YPos, ValuPerUnit2);
            }

            if (PS.bAverageLines) // draw average line
            {

                // For HSB and HPB, and for scale 2 of Scatter or Bubble, values run horizontally,
                // so the average is a vertical line at IZAxis plus the offset. In other cases it
                // is a horizontal line at IZAxis minus the offset, because screen y grows
                // downward.
                if ((PM.IPTy == PlotTypeCode.HSB) || (PM.IPTy == PlotTypeCode.HPB) || (IScale == 2 && (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.Bubble)))
                {

                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TV, (int)IZAxis + IAverageY, (int)PS.FrameBox.ITop, 8, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TV, (int)IZAxis + IAverageY, (int)PS.FrameBox.IBottom, 7, PS.fntTabular);
                        }
                    }

                    MLine((int)IZAxis + IAverageY, (int)PS.FrameBox.ITop, 0, (int)PS.FrameBox.IHeight, mPen);
                    // The hover box is 2 pixels thick and starts one pixel before the line, so the
                    // line sits inside it.
                    MBx asMBx =  new MBx(this, (int)IZAxis + IAverageY - 1, (int)PS.FrameBox.ITop, (int)PS.FrameBox.IHeight, 2);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average Line" + "\n" + StrD(AverageY, GetNumDecPlaces(AverageY, 1, 0, 0));
                    PS.StatLineBoxes.Add(asMBx);
                }
                else
                {
                    // The label is right-aligned to the frame by subtracting its measured width Nw
                    // from the right edge.
                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        MLabl(TV, (int)PS.FrameBox.IRight - Nw, (int)IZAxis - IAverageY, 1, PS.fntTabular);
                    }

                    MLine(PS.FrameBox.ILeft, (int)IZAxis - IAverageY, PS.FrameBox.IWid, 0, mPen);
                    MBx asMBx = new MBx(this, (int)PS.FrameBox.ILeft, (int)IZAxis - IAverageY - 1, 2, (int)PS.FrameBox.IWid);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average Line" + "\n" + StrD(AverageY, GetNumDecPlaces(AverageY, 1, 0, 0));
                    PS.StatLineBoxes.Add(asMBx);
                }
            }
        }
        /// <summary>
        /// Draws dashed lines at the mean plus and minus one standard deviation for one scale. Each
        /// line is positioned on its own, and one whose pixel position falls outside the frame is
        /// skipped. Unlike AverageLine, this method picks IZAxis or IZAxis2 and ValuPerUnit or
        /// ValuPerUnit2 itself from IScale.
        /// </summary>
        public virtual void StdDevLine(int IScale, int NAverage2, double SumSqrDif, int NAverage, double AverageY, string LineTitle)
        {

            double StdDevY;
            double TempVal;
            double TempVal2;
            int IUnitLimit;
            int ILeft;
            string TV = "";
            string TempStr;
            string TempStr2;

            // Divides by the count, not count minus one. Example: values 2, 4 and 6 have mean 4
            // and SumSqrDif 8, so StdDevY = sqrt(8 / 3) ≈ 1.633, giving limits of about 5.633 and
            // 2.367.
            StdDevY = Math.Sqrt(SumSqrDif / NAverage);
            
            TempVal = AverageY + StdDevY;
            // Both limit strings are formatted before any clipping, so the text shows the true
            // limit even if its pixel position is adjusted.
            TempStr = StrD(TempVal, GetNumDecPlaces(TempVal, IScale, 0, 0));

            TempVal2 = AverageY - StdDevY;
            TempStr2 = StrD(TempVal2, GetNumDecPlaces(TempVal2, IScale, 0, 0));

            // Uses the same orientation test as AverageLine. Horizontal value axes add the offset
            // to the zero axis; vertical ones subtract it.
            if ((PM.IPTy == PlotTypeCode.HSB) || (PM.IPTy == PlotTypeCode.HPB) || (IScale == 2 && (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.Bubble)))
            {
                if (IScale == 1)
                {
                    if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) 
                    {
                        ClipZeroExcluded(IScale, ref TempVal, 0);
                    }
                    // IUnitLimit holds the absolute pixel coordinate of the upper limit and ILeft
                    // that of the lower one, on whichever axis the values run.
                    IUnitLimit = IZAxis + GetUnitValue(TempVal, ValuPerUnit);

                    if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal2, 0); 
                    }
                    ILeft = IZAxis + GetUnitValue(TempVal2, ValuPerUnit);
                }
                else
                {
                    if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal, 0); 
                    }
                    IUnitLimit = IZAxis2 + GetUnitValue(TempVal, ValuPerUnit2);

                    if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal2, 0); 
                    }
                    ILeft = IZAxis2 + GetUnitValue(TempVal2, ValuPerUnit2);
                }
            }
            else
            {
                if (IScale == 1)
                {
                    if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal, 0); 
                    }
                    IUnitLimit = IZAxis - GetUnitValue(TempVal, ValuPerUnit);

                    if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal2, 0); 
                    }
                    ILeft = IZAxis - GetUnitValue(TempVal2, ValuPerUnit);
                }
                else
                {
                    if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal, 0); 
                    }
                    IUnitLimit = IZAxis2 - GetUnitValue(TempVal, ValuPerUnit2);

                    if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) 
                    { 
                        ClipZeroExcluded(IScale, ref TempVal2, 0); 
                    }
                    ILeft = IZAxis2 - GetUnitValue(TempVal2, ValuPerUnit2);
                }
            }

            TV = LineTitle;
            TV += "+ Std.. Dev. = " + StrD(StdDevY, GetNumDecPlaces(StdDevY, IScale, 0, 0));
            // Nw0 and Nw1 are the widths of the label and of the value text, used to right-align
            // them against the frame's right edge.
            int Nw0 = (int)PS.PlotObj.MeasureString(TV, PS.fntTabular.font).Width;
            int Nw1 = (int)PS.PlotObj.MeasureString(TempStr, PS.fntTabular.font).Width;
            
            // plus std. dev line
            if ((PM.IPTy == PlotTypeCode.HSB) || (PM.IPTy == PlotTypeCode.HPB) || (IScale == 2 && (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.Bubble)))
            {
                // A limit outside the frame gets no line, hover box or text. The minus line below
                // is tested on its own.
                if (IUnitLimit <= PS.FrameBox.IRight && IUnitLimit >= PS.FrameBox.ILeft)
                {
                    // The pen stays dashed after this method returns, which is why the caller
                    // resets it.
                    mPen.DashStyle = DashStyle.Dash;
                    MLine(IUnitLimit, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight, mPen);
                    MBx asMBx = new MBx(this, IUnitLimit - 1, PS.FrameBox.ITop, PS.FrameBox.IHeight, 2);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average+Std. Dev. Line" + "\n" + TempStr;
                    PS.StatLineBoxes.Add(asMBx);

                    if (PS.bDisplayStatLineValues)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TempStr, IUnitLimit, (int)PS.FrameBox.ITop, 2, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TempStr, IUnitLimit, (int)PS.FrameBox.IBottom, 3, PS.fntTabular);
                        }
                    }

                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TV, IUnitLimit, (int)PS.FrameBox.ITop, 8, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TV, IUnitLimit, (int)PS.FrameBox.IBottom, 7, PS.fntTabular);
                        }
                    }
                }
            }
            else
            {
                if (IUnitLimit <= PS.FrameBox.IBottom && IUnitLimit >= PS.FrameBox.ITop)
                {
                    mPen.DashStyle = DashStyle.Dash;
                    MLine(PS.FrameBox.ILeft, IUnitLimit, PS.FrameBox.IWid, 0, mPen);
                    MBx asMBx = new MBx(this, PS.FrameBox.ILeft, IUnitLimit - 1, 2, PS.FrameBox.IWid);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average+Std. Dev. Line" + "\n" + TempStr;
                    PS.StatLineBoxes.Add(asMBx);

                    if (PS.bDisplayStatLineValues)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            // Scale 1 values are drawn at the frame's left edge and scale 2 values
                            // are right-aligned, so the two scales' texts do not overlap.
                            MLabl(TempStr, PS.FrameBox.ILeft, IUnitLimit, 1, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TempStr, PS.FrameBox.IRight - Nw1, IUnitLimit, 1, PS.fntTabular);
                        }
                    }

                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        MLabl(TV, (int)PS.FrameBox.IRight - Nw0, IUnitLimit, 1, PS.fntTabular);
                    }

                }
            }

            // The label is rebuilt and remeasured for the minus line, because both its text and
            // the value width differ.
            TV = LineTitle;
            TV += "- Std. Dev. = " + StrD(StdDevY, GetNumDecPlaces(StdDevY, IScale, 0, 0));
            Nw0 = (int)PS.PlotObj.MeasureString(TV, PS.fntTabular.font).Width;
            Nw1 = (int)PS.PlotObj.MeasureString(TempStr2, PS.fntTabular.font).Width;

            // minus std. dev line
            if ((PM.IPTy == PlotTypeCode.HSB) || (PM.IPTy == PlotTypeCode.HPB) || (IScale == 2 && (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.Bubble)))
            {
                if (ILeft <= PS.FrameBox.IRight && ILeft >= PS.FrameBox.ILeft)
                {
                    mPen.DashStyle = DashStyle.Dash;
                    MLine(ILeft, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight, mPen);
                    MBx asMBx = new MBx(this, ILeft - 1, PS.FrameBox.ITop, PS.FrameBox.IHeight, 2);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average-Std. Dev. Line" + "\n" + TempStr2;
                    PS.StatLineBoxes.Add(asMBx);

                    if (PS.bDisplayStatLineValues)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TempStr2, ILeft, PS.FrameBox.ITop, 2, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TempStr2, ILeft, PS.FrameBox.IBottom, 3, PS.fntTabular);
                        }
                    }

                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TV, ILeft, PS.FrameBox.ITop, 8, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TV, ILeft, PS.FrameBox.IBottom, 7, PS.fntTabular);
                        }
                    }
                }
            }
            else
            {
                // On these horizontal lines, ILeft is a y coordinate, so it is tested against the
                // frame's top and bottom.
                if (ILeft <= PS.FrameBox.IBottom && ILeft >= PS.FrameBox.ITop)
                {
                    mPen.DashStyle = DashStyle.Dash;
                    MLine(PS.FrameBox.ILeft, ILeft, PS.FrameBox.IWid, 0, mPen);
                    MBx asMBx = new MBx(this, PS.FrameBox.ILeft, ILeft - 1, 2, PS.FrameBox.IWid);
                    asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average-Std. Dev. Line" + "\n" + TempStr2;
                    PS.StatLineBoxes.Add(asMBx);

                    if (PS.bDisplayStatLineValues)
                    {
                        // draw the text
                        if (IScale == 1)
                        {
                            MLabl(TempStr2, PS.FrameBox.ILeft, ILeft, 1, PS.fntTabular);
                        }
                        else
                        {
                            MLabl(TempStr2, PS.FrameBox.IRight - Nw1, ILeft, 1, PS.fntTabular);
                        }
                    }

                    if (PS.bDisplayStatLineLabels)
                    {
                        // draw the text
                        MLabl(TV, (int)PS.FrameBox.IRight - Nw0, ILeft, 1, PS.fntTabular);
                    }
                }
            }
        }
        /// <summary>
        /// Fits a least-squares line from the centred sums. B is pixels per pixel and places the
        /// line; m is value per pixel and drives the slope text and end values. The method marks
        /// the mean point, draws the line from the first group's centre to XPos when both ends fit,
        /// and always registers the mean point's hover box.
        /// </summary>
        public virtual void TrendLine(double SumXY, double SumXYA, double SumXX, double AverageY, int IAverageY, double AverageX, int IZAxis, int XPos, double ValuPerUnit, int IScale, int NAverage2, string LineTitle)
        {
            double B, m, YPos1, YPos2;
            string TV = "";
            string TVStrt = "";
            string TVFnsh = "";

            // A new solid pen replaces mPen, so the scale 2 call starts with the same pen state as
            // scale 1.
            mPen = new System.Drawing.Pen(PS.FrameBox.boxOutlineColor);
            // If SumXX is near zero, both slopes fall back to 0 and the line is flat at the mean.
            // This happens, for example, with a single group, where every x equals the mean x.
            B = (Math.Abs(SumXX) < fMain.MinDiv) ? 0 : SumXY / SumXX;
            m = (Math.Abs(SumXX) < fMain.MinDiv) ? 0 : SumXYA / SumXX;

            // find punch through
            double IRBar = IAverageY - (B * AverageX);

            // average plot
            Mark(
                (int)PS.FrameBox.ILeft + (int)AverageX,
                (int)IZAxis - IAverageY,
                1,
                mPen);
            // The mean point's hover box is built here, but it gets its tooltip and is registered
            // only at the end, after either branch.
            MBx asMBx = new MBx(this, (int)PS.FrameBox.ILeft + (int)AverageX - PlotPointSize/2, (int)IZAxis - IAverageY - PlotPointSize/2, PlotPointSize, PlotPointSize);

            int XAxA, XAxB;
            // XAxA recomputes the first group's centre from the same offsets StatLinesByScale
            // used, relative to the frame's left edge; with the earlier numbers it is 25.
            XAxA = PS.PlotAreaBox.ILeft - PS.FrameBox.ILeft + (IBGrpW - IBGrpSpc) / 2;
            XAxB = XPos;

            // The ends are placed in pixels on the fitted line. Example: B 0.5, IRBar 10 and XAxA
            // 25 give 12.5 + 10, truncated to 22.
            int YAxA = (int)(B * XAxA + IRBar);
            int YAxB = (int)(B * XAxB + IRBar);

            // The value ends follow the line through the mean. Example: AverageY 4, AverageX 65,
            // XAxA 25 and m 0.05 give YPos1 = 4 - 40 * 0.05 = 2.
            YPos1 = AverageY - (AverageX - XAxA) * m;
            YPos2 = AverageY + (XAxB - AverageX) * m;

            // The offsets become absolute only after the end values are computed, because the
            // regression used x relative to the frame.
            XAxA += (int)PS.FrameBox.ILeft;
            XAxB += (int)PS.FrameBox.ILeft;

            // This uses the IZAxis parameter, so the ends are placed from the same axis as the
            // mean marker.
            YAxA = IZAxis - YAxA;
            // Subtracting from the zero axis flips each offset into screen y, which grows
            // downward.
            YAxB = IZAxis - YAxB;

            // Multiplying by IBGrpW turns value per pixel into value per group. Example: 0.05 per
            // pixel with 40-pixel groups shows as a slope of 2.
            m = m * IBGrpW;

            // dont attempt to plot if it will be off-screen or will cause a crash
            if (YAxA > 0 && YAxA < (int)PS.PlotBox.IHeight + 0 && YAxB > 0 && YAxB < (int)PS.PlotBox.IHeight + 0 && Math.Abs(YAxB - YAxA) <= PS.PlotBox.IHeight)
            {
                // Both ends must lie strictly between 0 and PlotBox.IHeight, and their vertical
                // gap can be at most that height. Only inside this branch are the line, its end
                // marks and their hover boxes produced.
                MLine(XAxA, YAxA, XAxB - XAxA, YAxB - YAxA, mPen);

                Mark(
                    (int)XAxA,
                    (int)YAxA,
                    1,
                    mPen);
                Mark(
                    (int)XAxB,
                    (int)YAxB,
                    1,
                    mPen);

                MBx asMBx1 = new MBx(this, XAxA - PlotPointSize/2, YAxA - PlotPointSize/2, PlotPointSize, PlotPointSize);
                MBx asMBx2 = new MBx(this, XAxB - PlotPointSize/2, YAxB - PlotPointSize/2, PlotPointSize, PlotPointSize);

                // GetNumDecPlaces chooses the decimal places for each end value separately.
                TVStrt = StrD(YPos1, GetNumDecPlaces(YPos1, IScale, 0, 0));
                TVFnsh = StrD(YPos2, GetNumDecPlaces(YPos2, IScale, 0, 0));

                asMBx1.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Trend Line Start" + "\n" + TVStrt;
                asMBx2.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Trend Line End" + "\n" + TVFnsh;
                PS.StatLineBoxes.Add(asMBx1);
                PS.StatLineBoxes.Add(asMBx2);

                if (PS.bDisplayStatLineValues)
                {
                    MLabl(TVStrt, (int)XAxA, (int)YAxA, 3, PS.fntTabular);
                    MLabl(TVFnsh, (int)XAxB, (int)YAxB, 3, PS.fntTabular);
                }

                TV = LineTitle + " Slope = " + StrD(m, GetNumDecPlaces(m, IScale, 0, 0));
                int Nw = (int)PS.PlotObj.MeasureString(TV, PS.fntTabular.font).Width;
                if (PS.bDisplayStatLineLabels)
                {
                    // The slope label is placed at the frame's right edge, at the height of the
                    // line's right end.
                    MLabl(TV, PS.FrameBox.IRight, YAxB, 7, PS.fntTabular);
                }
            }
            else
            {
                TV += " is off page.";  // it is only here to draw the label for size calcs
                int Nw = (int)PS.PlotObj.MeasureString(TV, PS.fntTabular.font).Width;
                // TV is still empty at this point, so the measured and drawn text is just " is off
                // page." placed at the origin.
                MLabl(TV, 0, 0, 0, PS.fntTabular);
            }

            // TV is reused for the mean value, which is shown beside the mean mark and in its
            // tooltip whether or not the line was drawn.
            TV = StrD(AverageY, GetNumDecPlaces(AverageY, IScale, 0, 0));
            if (PS.bDisplayStatLineValues)
            {
                MLabl(TV, (int)PS.FrameBox.ILeft + (int)AverageX, IZAxis - IAverageY, 3, PS.fntTabular);
            }

            asMBx.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average Line/Trend Line Intercept" + "\n" + TV; 
            PS.StatLineBoxes.Add(asMBx);
        }
    }
}
