/*
 * Two chart types that draw every series except the last as bars and the last series (index NBars)
 * as one connected line across the groups. VPBwLinePlot places the bar series side by side within
 * each group; VSBwLinePlot stacks them in one column per group, with negatives below the zero axis
 * and positives above it. Both lay out bars from the per-group scaled values in IDataU and pick
 * the baseline IZAxis or IZAxis2 through IsScale2. They record each piece's box in
 * PS.PlotPieceBoxes and each group's label box in PS.PlotGroupTitleBoxes. The stacked class also
 * computes average, deviation and trend lines from each group's stack total plus its line value,
 * and trims stacked values to user-set scale limits.
 */
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using ChartItDB;
using MDAccess;

namespace MDAccess
{
    /// <summary>
    /// Side-by-side variant: series 1 to NBars-1 are bars in each group and series NBars is the
    /// line; PM.bPlotTypeSeries is set true here, unlike the stacked variant.
    /// </summary>
    public class VPBwLinePlot : VPBPlot
    {
        public VPBwLinePlot(frmMain fMainI, frmPlot fPlotI)
          :base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.VPBwLine;
            PM.bPlotTypeSeries = true;
        }
        /// <summary>
        /// Arrays are 1-based and indexed [series, group]. The line pass below reads IDataU for
        /// series NBars, so it depends on SetPlotPieceUnitValues having filled every series first.
        /// </summary>
        public override void DrawPieces()
        {
            int I_Stack;
            SetPlotPieceUnitValues();
            for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
            {
                for (I_Stack = 1; I_Stack <= NBars - 1; I_Stack++)
                {
                    // Each bar sits IBarW further right than the previous one in its group; e.g.
                    // IBGrpW 100, IBarW 20, group 2, series 3 gives PlotAreaBox.ILeft + 140.
                    int Pc_L = PS.PlotAreaBox.ILeft + ((J_Grp - 1) * IBGrpW + (I_Stack - 1) * IBarW);
                    bool bScale2 = IsScale2(I_Stack, J_Grp);
                    // Pc_R is the screen y of the zero axis for this series' scale; the bar's top
                    // is that value minus its scaled height.
                    int Pc_R = bScale2 ? IZAxis2 : IZAxis;

                    // Trimming runs before drawing so that the bar and the box recorded after it
                    // both use the trimmed IDataU value.
                    if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                        UserScaleTrim(I_Stack, J_Grp, bScale2);
                    if (PS.bUseFillTypes)
                    {
                        // Fill styles cycle by series index modulo frmMain.MaxFillTypes, so series
                        // beyond that count reuse patterns; without fill types mBrush is left as
                        // it was.
                        mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(I_Stack - 1) % frmMain.MaxFillTypes],
                            PS.IFillStyleGroup], GetColor(IGetColorNumber(I_Stack)), Color.White);
                    }
                    PlotPieceBar(Pc_L, Pc_R - IDataU[I_Stack, J_Grp], IBarW, IDataU[I_Stack, J_Grp], PS.IDepthUp,
                        PS.IDepthRight, 1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, I_Stack);
                    PS.PlotPieceBoxes[I_Stack, J_Grp].SetLocation(Pc_L, Pc_R - IDataU[I_Stack, J_Grp], IDataU[I_Stack, J_Grp], IBarW);
                }

                PS.PlotGroupTitleBoxes[J_Grp].SetLocation((PS.PlotAreaBox.ILeft + (J_Grp - 1) * IBGrpW), PS.XAxisBox.ITop,
                    (PS.XAxisBox.IHeight), (IBGrpW - IBGrpSpc));
            }
            // I_Stack is set explicitly so that the line pass reads the last series.
            I_Stack = NBars;
            // PtL is 0-based with one point per group, so point J_Grp - 1 belongs to group J_Grp.
            Point[] PtL = new Point[NBGrps];
            for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
            {
                // The point is centred over the group's bar area, excluding the spacing; e.g.
                // IBGrpW 100 and IBGrpSpc 20 put it 40 pixels into the group.
                int Pc_L = PS.PlotAreaBox.ILeft + (((J_Grp - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2));
                bool bScale2 = IsScale2(I_Stack, J_Grp);
                int Pc_R = bScale2 ? IZAxis2 : IZAxis;

                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim(I_Stack, J_Grp, bScale2);
                // The drawn point is shifted by the LocBox origin, while the 20 by 20 hit box
                // below stays in unshifted plot coordinates, centred on the same spot.
                PtL[J_Grp - 1] = new Point(PS.LocBox.ILeft + Pc_L, (PS.LocBox.ITop + (Pc_R - IDataU[I_Stack, J_Grp])));
                PS.PlotPieceBoxes[I_Stack, J_Grp].SetLocation((Pc_L - 10), (Pc_R - IDataU[I_Stack, J_Grp] - 10), 20, 20);
            }

            mPen = new Pen(GetColor(IGetColorNumber(I_Stack)));
            // All group points are passed at once, in group order, so the series is drawn as one
            // line.
            PlotPieceWholeLine(PtL, mPen, I_Stack, PS.bUseLineTypes, PS.bUseLineMarks);
        }
    }
    /// <summary>
    /// Stacked variant: series 1 to NBars-1 share one column per group and series NBars is the
    /// line.
    /// </summary>
    public class VSBwLinePlot : VSBPlot
    {
        public VSBwLinePlot(frmMain fMainI, frmPlot fPlotI)
          :base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.VSBwLine;
            PM.bPlotTypeSeries = false;
        }
        /// <summary>
        /// Statistics use two values per group: the stack total of series 1 to NBars-1 (iteration
        /// NBars-1) and the line value (iteration NBars), each counted on the scale IsScale2 gives
        /// for that series index. E.g. NBars 3 with group values 4, 6 and 7 adds 10 and 7 to the
        /// scale sums and 2 to the count.
        /// </summary>
        public override void StatLinesByScale()
        {
            double Sum = 0;
            double SqSum = 0;
            double SumT = 0;
            double SqSumT = 0;
            int AvgYs = 0;
            int AvgYsT = 0;
            int ConY = 0;
            int ConYT = 0;
            double Temp;

            // mPen is shared by the average, deviation and trend lines; its dash style is reset to
            // solid before the trend line is drawn.
            mPen = new Pen(PS.FrameBox.boxOutlineColor);
            // Sums and counts are gathered whenever any statistic is requested, because the
            // deviation and trend passes below reuse Sum, SumT, AvgYs and AvgYsT.
            if (PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines)
            {
                for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
                {
                    for (int I_Series = NBars; I_Series >= NBars - 1; I_Series--)
                    {
                        Temp = 0;

                        if (I_Series == NBars)
                            Temp = vData[I_Series, J_Grp];
                        else
                        {
                            for (int I_Stack = 1; I_Stack <= NBars - 1; I_Stack++)
                                Temp += vData[I_Stack, J_Grp];
                        }

                        if (IsScale2(I_Series, J_Grp))
                        {
                            SumT += Temp;
                            ConYT++;
                        }
                        else
                        {
                            Sum += Temp;
                            ConY++;
                        }
                    }
                }
                // Sum and AvgYs are passed by ref so AverageLine can update them; the label names
                // the scale only when scale 2 also has values.
                if (ConY > 0)
                    AverageLine(ref Sum, ref AvgYs, ConY, ConYT, 1, IZAxis, ConYT > 0 ? "Scale 1" : "");
                if (ConYT > 0)
                    AverageLine(ref SumT, ref AvgYsT, ConYT, ConYT, 2, IZAxis2, "Scale 2");
            }
            if (PS.bStdDevLines)
            {
                for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
                {
                    for (int I_Series = NBars; I_Series >= NBars - 1; I_Series--)
                    {
                        Temp = 0;

                        if (I_Series == NBars)
                            Temp = vData[I_Series, J_Grp];
                        else
                        {
                            for (int I_Stack = 1; I_Stack <= NBars - 1; I_Stack++)
                                Temp += vData[I_Stack, J_Grp];
                        }

                        // Deviations are measured from Sum and SumT as AverageLine left them, over
                        // the same per-group values as the average pass.
                        if (IsScale2(I_Series, J_Grp))
                            SqSumT += ((Temp - SumT) * (Temp - SumT));
                        else
                            SqSum += ((Temp - Sum) * (Temp - Sum));
                    }
                }
                if (ConY > 0)
                    StdDevLine(1, ConYT, SqSum, ConY, Sum, ConYT > 0 ? "Scale 1" : "");
                if (ConYT > 0)
                    StdDevLine(2, ConYT, SqSumT, ConYT, SumT, "Scale 2");
            } // End of Std Dev Only

            // Now draw trendline.
            mPen.DashStyle = DashStyle.Solid;
            if (PS.bTrendLines)
            {
                double sumTY = 0;
                double sumXY = 0;
                double sumXX = 0;
                double sumX = 0;
                double sumY = 0;
                double sumTYT = 0;
                double sumXYT = 0;
                double sumXXT = 0;
                double Temp2;
                double Temp3;
                int Pos;
                int PosI;
                int Grps = 0;
                int GrpsT = 0;

                // PosI lies one group width left of group 1's centre, relative to the frame, so
                // adding IBGrpW at the top of each iteration gives each group's centre x.
                PosI = PS.PlotAreaBox.ILeft - PS.FrameBox.ILeft + ((IBGrpW - IBGrpSpc) / 2) - IBGrpW;
                Pos = PosI;
                for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
                {
                    Pos += IBGrpW;
                    // sumX and sumY here become mean x positions for scale 1 and scale 2. Groups
                    // are split between them by IsScale2(1, J_Grp) only when IScale is 3 and
                    // IScale2Axis is 2; otherwise every group counts for both.
                    if (PS.IScale == 3 && PS.IScale2Axis == 2)
                    {
                        if (IsScale2(1, J_Grp))
                        {
                            sumY += Pos;
                            GrpsT++;
                        }
                        else
                        {
                            sumX += Pos;
                            Grps++;
                        }
                    }
                    else
                    {
                        sumX += Pos;
                        sumY += Pos;
                        Grps++;
                        GrpsT++;
                    }
                }
                if (Grps > 0)
                    sumX /= Grps;
                if (GrpsT > 0)
                    sumY /= GrpsT;

                Pos = PosI;
                for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
                {
                    Pos += IBGrpW;
                    // The stack total and the line value share the group's x, so each group adds
                    // two terms to every sum, including the x variance sum.
                    for (int I_Series = NBars; I_Series >= NBars - 1; I_Series--)
                    {
                        Temp2 = 0;
                        Temp3 = 0;

                        if (I_Series == NBars)
                        {
                            Temp2 = IDataU[I_Series, J_Grp]; // Scaled values here
                            Temp3 = vData[I_Series, J_Grp]; // Real values here
                        }
                        else
                        {
                            for (int I_Stack = 1; I_Stack <= NBars - 1; I_Stack++)
                            {
                                Temp2 += IDataU[I_Stack, J_Grp];
                                Temp3 += vData[I_Stack, J_Grp];
                            }
                        }

                        // sumTY pairs x offsets with scaled heights centred on AvgYs, and sumXY
                        // pairs them with real values centred on Sum; sumXX sums squared x
                        // offsets.
                        if (IsScale2(I_Series, J_Grp))
                        {
                            sumTYT += (Pos - sumY) * (Temp2 - AvgYsT);
                            sumXYT += (Pos - sumY) * (Temp3 - SumT);
                            sumXXT += (Pos - sumY) * (Pos - sumY);
                        }
                        else
                        {
                            sumTY += ((Pos - sumX) * (Temp2 - AvgYs));
                            sumXY += ((Pos - sumX) * (Temp3 - Sum));
                            sumXX += ((Pos - sumX) * (Pos - sumX));
                        }
                    }
                }
                // Pos now holds the last group's centre x. The scale 1 line is drawn in every
                // case; the scale 2 line only when some value is on scale 2.
                TrendLine(sumTY, sumXY, sumXX, Sum, AvgYs, sumX, IZAxis, Pos, ValuPerUnit, 1, ConYT, ConYT > 0 ? "Scale 1" : "");
                if (ConYT > 0)
                    TrendLine(sumTYT, sumXYT, sumXXT, SumT, AvgYsT, sumY, IZAxis2, Pos, ValuPerUnit2, 2, ConYT, "Scale 2");
            } // End of Trendline.
        }
        /// <summary>
        /// Each group's whole stack uses the scale of series 1. Negatives are drawn first, hanging
        /// below the axis, then zeros and positives above it, all in one column at the group's left
        /// edge.
        /// </summary>
        public override void DrawPieces()
        {
            int I_Stack;
            int Pc_L;
            int Pc_R;
            int Lower = 0;
            SetPlotPieceUnitValuesStacked();

            for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
            {
                bool bScale2 = IsScale2(1, J_Grp);
                Pc_R = bScale2 ? IZAxis2 : IZAxis;

                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim2(0, J_Grp, bScale2);
                // Lower is the total scaled height of the negative pieces, zero or less, and fixes
                // the bottom of the negative stack.
                Lower = 0;
                for (int I_Series = 1; I_Series <= NBars - 1; I_Series++)
                    if (IDataU[I_Series, J_Grp] < 0)
                        Lower += IDataU[I_Series, J_Grp];

                int Height = 0;
                // Negatives are drawn from the top series down, starting at the stack's bottom, so
                // series 1 ends next to the axis. E.g. -3 and -5 give Lower -8: series 2 spans
                // Pc_R+3 to Pc_R+8, then series 1 spans Pc_R to Pc_R+3.
                for (int I_Series = NBars - 1; I_Series >= 1; I_Series--)
                {
                    if (vData[I_Series, J_Grp] < 0)
                    {
                        Pc_L = PS.PlotAreaBox.ILeft + ((J_Grp - 1) * IBGrpW);

                        if (PS.bUseFillTypes)
                        {
                            mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(I_Series - 1) % frmMain.MaxFillTypes],
                                PS.IFillStyleGroup], GetColor(IGetColorNumber(I_Series)), Color.White);
                        }
                        PlotPieceBar(Pc_L, Pc_R - (Lower + Height), IBarW, IDataU[I_Series, J_Grp], PS.IDepthUp,
                            PS.IDepthRight, 1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, I_Series);
                        // Height grows by the piece's magnitude, so the box set next has its top
                        // at the upper edge of the piece just drawn.
                        Height -= IDataU[I_Series, J_Grp];
                        PS.PlotPieceBoxes[I_Series, J_Grp].SetLocation(Pc_L, (Pc_R - (Lower + Height)), -IDataU[I_Series, J_Grp], IBarW);
                    }
                    PS.PlotGroupTitleBoxes[J_Grp].SetLocation((PS.PlotAreaBox.ILeft + (J_Grp - 1) * IBGrpW),
                        PS.XAxisBox.ITop, (PS.XAxisBox.IHeight), (IBGrpW - IBGrpSpc));
                }

                //'Positive and Zeroes
                Height = 0;
                // Positives stack upward from the axis in series order; e.g. 4 then 6 give boxes
                // with tops at Pc_R-4 and Pc_R-10.
                for (int I_Series = 1; I_Series <= NBars - 1; I_Series++)
                {
                    if (vData[I_Series, J_Grp] >= 0)
                    {
                        Pc_L = PS.PlotAreaBox.ILeft + ((J_Grp - 1) * IBGrpW);

                        if (PS.bUseFillTypes)
                        {
                            mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(I_Series - 1) % frmMain.MaxFillTypes],
                                PS.IFillStyleGroup], GetColor(IGetColorNumber(I_Series)), Color.White);
                        }
                        // The piece starts at the current stack top and gets the negated height,
                        // the opposite sign convention from the negative pass.
                        PlotPieceBar(Pc_L, Pc_R - Height, IBarW, -IDataU[I_Series, J_Grp], PS.IDepthUp, PS.IDepthRight,
                            1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, I_Series);
                        Height += IDataU[I_Series, J_Grp];
                        PS.PlotPieceBoxes[I_Series, J_Grp].SetLocation(Pc_L, (Pc_R - Height), IDataU[I_Series, J_Grp], IBarW);
                    }
                }
            }
            //'Change from Plot Pieces to Plot Points
            I_Stack = NBars;
            // The line pass matches the side-by-side variant: one point per group, centred over
            // the group, with 20 by 20 hit boxes.
            Point[] PtL = new Point[NBGrps];
            for (int J_Grp = 1; J_Grp <= NBGrps; J_Grp++)
            {
                Pc_L = PS.PlotAreaBox.ILeft + ((J_Grp - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2);
                bool bScale2 = IsScale2(I_Stack, J_Grp);
                Pc_R = bScale2 ? IZAxis2 : IZAxis;

                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim(I_Stack, J_Grp, bScale2);
                PtL[J_Grp - 1] = new Point(PS.LocBox.ILeft + Pc_L, (PS.LocBox.ITop + (Pc_R - IDataU[I_Stack, J_Grp])));
                PS.PlotPieceBoxes[I_Stack, J_Grp].SetLocation(Pc_L - 10, (Pc_R - IDataU[I_Stack, J_Grp]) - 10, 20, 20);
            }

            mPen = new Pen(GetColor(IGetColorNumber(I_Stack)));
            PlotPieceWholeLine(PtL, mPen, I_Stack, PS.bUseLineTypes, PS.bUseLineMarks);
        }
        /// <summary>
        /// J_PP is the series index and I_Stack the group, as read in vData[I, I_Stack]. The line
        /// series goes to ClipZeroExcluded. Other series are clipped only when they are series 1 or
        /// their scale is user-set; otherwise Value stays unchanged.
        /// </summary>
        public override void ClipZeroExcludedStacked(int intScale, double ScalStr, double ScalEnd, ref double Value, int J_PP, int I_Stack)
        {
            int I;
            double SumMaxNeg = 0;
            double SumMaxPos = 0;

            if (J_PP == NBars)      // Summary category not stacked, but may take negative values
            {
                ClipZeroExcluded(intScale, ref Value, J_PP);
                return;
            }

            if (J_PP == 1 || (PS.IUserSetScale1 == 1 && intScale == 1) || (PS.IUserSetScale2 == 1 && intScale == 2))
            {
                // Sums the positive and negative parts of the series below J_PP in this group,
                // which is where this piece starts on the stack.
                for (I = 1; I<J_PP; I++)
                {
                    if (vData[I, I_Stack] >= 0)
                        SumMaxPos += vData[I, I_Stack];
                    else
                        SumMaxNeg += vData[I, I_Stack];
                }

                // When the scale starts above zero and the stack below hasn't reached it, only the
                // part above ScalStr is kept; e.g. ScalStr 10, stack 6 and Value 7 leave 3, while
                // Value 3 becomes 0.
                if (ScalStr > 0 && SumMaxPos < ScalStr)
                {
                    if (SumMaxPos + Value > ScalStr)
                    {
                        Value -= (ScalStr - SumMaxPos);
                        return;
                    }
                    else
                    {
                        Value = 0;
                        return;
                    }
                }
                else if (ScalEnd < 0 && SumMaxNeg > ScalEnd)
                {
                    // Mirror case for a scale ending below zero: e.g. ScalEnd -10, stack -6 and
                    // Value -7 leave -3.
                    if (SumMaxNeg + Value < ScalEnd)
                    {
                        Value -= (ScalEnd - SumMaxNeg);
                        return;
                    }
                    else
                    {
                        Value = 0;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Clamps group I's scaled pieces so the stacked column stays between ScalStrUnits and
        /// ScalEndUnits, with negatives and non-negatives accumulated separately from zero. The
        /// (int) casts truncate the limits toward zero.
        /// </summary>
        public override void UserScaleTrimStack(int I, double ScalStrUnits, double ScalEndUnits)
        {

            int Lower = 0;
            for (int J = 1; J<NBars; J++)
            {
                if (IDataU[J, I] < 0)
                {
                    int Temp = IDataU[J, I];
                    // E.g. ScalStrUnits -20 with pieces -15 and -10: the second is cut to -5 and
                    // Lower reaches -20.
                    if (IDataU[J, I] + Lower < ScalStrUnits)
                    {
                        IDataU[J, I] = (int)(ScalStrUnits) -Lower;
                        Lower += IDataU[J, I];
                    }
                    else if (IDataU[J, I] + Lower > ScalEndUnits)
                    {
                        IDataU[J, I] = (int)(ScalEndUnits) -Lower;
                        Lower += Temp;
                    }
                    else
                    {
                        Lower += Temp;
                    }
                }
            }

            Lower = 0;
            for (int J = 1; J<NBars; J++)
            {
                if (IDataU[J, I] >= 0)
                {
                    int Temp = IDataU[J, I];
                    // E.g. ScalEndUnits 50 with pieces 30 and 40: the second is cut to 20 and
                    // Lower becomes 50, so any later positive piece is cut to 0.
                    if (IDataU[J, I] + Lower < ScalStrUnits)
                    {
                        IDataU[J, I] = (int)(ScalStrUnits) -Lower;
                        Lower += Temp;
                    }
                    else if (IDataU[J, I] + Lower > ScalEndUnits)
                    {
                        IDataU[J, I] = (int)(ScalEndUnits) -Lower;
                        Lower += IDataU[J, I];
                    }
                    else
                    {
                        Lower += Temp;
                    }
                }
            }
        }
    }
}
