#region Using directives
using System;
using System.Windows.Forms;
using MDGenSubs;
using static MDGenSubs.GSubs;
using System.Collections.Generic;
using System.Linq;

#endregion
namespace MDAccess
{
	/// <summary> BasePlot is a class used to contain frequently used variables
	/// and calculations.
	/// </summary>
	public partial class BasePlot
	{
        /// <summary> This subroutine is called to save the user setting of the
        /// number of ticks in PS.IUserSetNTicks1 and sets 
        /// ScalIncr, ScalStr, ScalEnd, NTicksNeg, VSpan, and NTicks accordingly.</summary>
        /// <param name="IScaleNumber">1 when the scale is
        /// the frequency scale or the measurement unit scale; 2 for the
        /// right side of a bi-scale graph.</param>
        public void SetUserScale(int IScaleNumber)
        {
            // Scale 1 is the frequency or measurement scale. The user supplies a tick-label count,
            // so the number of intervals is one less. With 5 labels from -20 to 60, NTicks is 4
            // and ScalIncr is 20. A label count of 1 gives NTicks 0, and the division then yields
            // an infinite or NaN increment.
            if (IScaleNumber == 1)
            {
                ScalStr = PS.UserSetLowValue1;
                ScalEnd = PS.UserSetHiValue1;
                VSpan = ScalEnd - ScalStr;
                NTicks = PS.IUserSetNTicks1 - 1;
                ScalIncr = (ScalEnd - ScalStr) / (double)NTicks;
                NTicksNeg = 0;
                // if there is a zero in the middle find negative tick marks
                if (ScalStr < 0.0)
                {
                    // NTicksNeg is the number of intervals below zero, which is the index of the
                    // first tick at or above zero. With -20..60 in steps of 20, tick 1 lands on 0,
                    // so NTicksNeg is 1. The -0.0001 tolerance lets a zero that floating-point
                    // rounding leaves slightly negative count as the zero tick.
                    for (int ISC = 1; ISC <= NTicks; ISC++)
                    {
                        if (ScalStr + ISC * ScalIncr > -0.0001)
                        {
                            NTicksNeg = ISC; break;
                        }
                    }
                }
                // When the whole scale is negative, every interval lies below zero, so the zero
                // axis belongs at the top of the frame.
                if (ScalEnd < 0.0) {
                    NTicksNeg = NTicks;
                    return;
                }

            }
            else
            {
                // Right-hand scale of a bi-scale graph. It follows the same rules as scale 1 but
                // writes the "2" fields. It has no early return here, because nothing comes after
                // this branch.
                ScalStr2 = PS.UserSetLowValue2;
                ScalEnd2 = PS.UserSetHiValue2;
                VSpan2 = ScalEnd2 - ScalStr2;
                NTicks2 = PS.IUserSetNTicks2 - 1;
                ScalIncr2 = (ScalEnd2 - ScalStr2) / (double)NTicks2;
                NTicksNeg2 = 0;
                if (ScalStr2 < 0.0)
                {
                    for (int ISC = 1; ISC <= NTicks2; ISC++)
                    {
                        if (ScalStr2 + ISC * ScalIncr2 > -0.0001)
                        {
                            NTicksNeg2 = ISC; break;
                        }
                    }
                }
                if (ScalEnd2 < 0.0) { 
                    NTicksNeg2 = NTicks2;
                }
            }
        }


        /// <summary>
        /// Halves the tick count by merging adjacent intervals, keeping ScalStr fixed. An odd count
        /// is first raised by one interval, which pushes ScalEnd up. For example, 5 ticks of 10
        /// from 0 become 6 ticks to 60, then 3 ticks of 20. The legend is rebuilt because the wider
        /// end value can change the scale label width.
        /// </summary>
        public void DecreaseTickMarksByHalf(ref int NTicks, ref double VSpan, 
            ref double ScalIncr, double ScalStr, ref double ScalEnd)
        {
            // Integer division makes this true only for odd NTicks.
            if (NTicks / 2 * 2 != NTicks)
            {
                NTicks += 1;
                VSpan = NTicks * ScalIncr;
                ScalEnd = ScalStr + VSpan;
                // ScalEnd has changed, so the scale widths, and through them the frame, must be
                // measured again.
                SetupLegend();
            }
            NTicks /= 2;
            ScalIncr *= 2;
        }

            /// <summary> This subroutine decides if the generated graph will fit in the frame box.
            /// The plot area box could be less than the Frame box with bUserPositioned = True.
            /// This subroutine then sets up the plot area box.  If PS.bReduceTicks, the scale
            /// tick mark number is halved as necessary to fit in vertically.</summary>
        public virtual bool SetupFrame_PlotAreaBox()
        {
            int IStep = 0;

            bool bScaleLabelsAdded = false;

            if (PS.bReduceTicks && PM.IPTy != PlotTypeCode.Pies)
            { // only valid with bar graph
                // Halving happens at most once per call, and only for scales the user did not set
                // explicitly. It applies only when the frame cannot fit one scale-font line per
                // tick, and never when zero falls inside the scale. Halving there could move the
                // zero tick off a label.
                if (PS.IUserSetScale1 != 1 && PS.FrameBox.IHeight < NTicks * PS.fntScale.Height && NTicks > 2 &&
                    NTicksNeg == 0)
                {
                    DecreaseTickMarksByHalf(ref this.NTicks, ref this.VSpan, ref this.ScalIncr, this.ScalStr, ref this.ScalEnd);
                }
                if (PS.IUserSetScale2 != 1)
                {
                    if (PS.IScale == 3 && PS.FrameBox.IHeight < NTicks2 * PS.fntScale.Height && NTicks2 > 2 &&
                       NTicksNeg2 == 0)
                    { DecreaseTickMarksByHalf(ref this.NTicks2, ref this.VSpan2, ref this.ScalIncr2, ScalStr2, ref this.ScalEnd2); }
                }
            }

            // tabular under reset
            PS.ITabularReset = 0;  // tabular reset to original position

            // Frame adjustments below apply only to automatic layout. A user-positioned frame
            // keeps its boxes, and only the scale and bar sizes are computed.
            if (!PS.FrameBox.bUserPositioned)
            {
                if (PS.ITabular == 3) // tabular under
                {
                    // If the tabular-under table leaves the plot shorter than three scale-font
                    // lines, the table is dropped and its height goes back to the frame.
                    // ITabularReset 3 records that it was turned off here.
                    if (PS.FrameBox.IHeight < 3 * PS.fntScale.Height)
                    {
                        PS.FrameBox.IHeight += PS.TabularUnderBox.IHeight;
                        if (PS.ILegendLocation == 2 || PS.ILegendLocation == 7 || PS.ILegendLocation == 8)
                        {
                            // Legend locations 2, 7 and 8 sit against the table's top edge, so
                            // they move down with the reclaimed space.
                            PS.LegendBox.ITop += PS.TabularUnderBox.IHeight;
                        }
                        PS.ITabular = 0;
                        PS.TabularUnderBox.IHeight = 0;
                        PS.TabularUnderBox.ITop = PS.InternalMarginBox.IBottom;
                        if (PS.bFootnote)
                        {
                            PS.TabularUnderBox.ITop -= (PS.AnnFootnote.Box.IHeight + PS.fntBase.Height);
                        }
                        PS.ITabularReset = 3;
                        // A tabular legend needs the table that was just removed. It becomes a
                        // plain legend at location 9, or no legend at all (10) when misc plot
                        // elements are present.
                        if (PS.ILegendLocation == 11)
                        { // tabular legend
                            if (PS.IMPP > 0)
                            { // can't do tabular legend with Misc Plot elements
                              PS.ILegendLocation = 10; // reset for no legend
                            }
                            else
                            {
                                PS.ILegendLocation = 9;
                                SetupLegend();
                            }
                        }
                    }
                }
                if (NTicks > 0)
                {
                    // Rounds the frame height down to a multiple of NTicks so every tick step is a
                    // whole number of pixels. For example, 403 with 4 ticks becomes 400, giving
                    // steps of 100.
                    PS.FrameBox.IHeight = PS.FrameBox.IHeight / NTicks * NTicks;
                }
                if (PS.ILegendLocation == 1 || PS.ILegendLocation == 2 || PS.ILegendLocation == 9)
                { // centered above or below plot area
                    // Centers the frame horizontally for above or below legends when the plot is a
                    // pie, or when more space is free to the right than to the left.
                    if (PM.IPTy == PlotTypeCode.Pies ||
                       PS.InternalMarginBox.IRight - (PS.FrameBox.IRight + IScaleWidth2) >
                       PS.FrameBox.ILeft - IScaleWidth - PS.InternalMarginBox.ILeft)
                    {
                        PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + (PS.InternalMarginBox.IWid - PS.FrameBox.IWid) / 2;
                    }
                }
            }

            if (!Setup_Scale(ref IStep, ref bScaleLabelsAdded))
            {
                return false;
            }

            // Bar and group widths depend on the final frame width from Setup_Scale. The fit test
            // below relies on them.
            SetIBGW();

            ITabUnderGrpW = IBGrpW; // keep in case of two lines of x axis text

            // Rejects layouts with fewer pixels than groups, with bars rounded down to zero width,
            // or with a frame too short for three scale lines.
            if (PS.FrameBox.IWid <= NBGrps || IBarW <= 0 || PS.FrameBox.IHeight <= 3 * PS.fntScale.Height)
            {
                MLabl("Plot does not fit with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2,
                    6, PS.fntBase);
                return false;
            }
            PS.XAxisBox.ITop = PS.FrameBox.IBottom;
            // center xaxis on group bars
            PS.XAxisBox.ILeft = PS.FrameBox.ILeft;
            PS.XAxisBox.IWid = PS.FrameBox.IWid;

            if (PS.IPlotGroupDirection == 0)
            { // x axis goes left to right
                if (PS.IXAxisLines == 0)
                {
                    ChkXAxisTitLines();
                }
                else NumXAxisLines = PS.IXAxisLines;

                // Two lines of x-axis titles take one extra x-axis font line from the frame. The
                // height is then re-aligned to the ticks, and the scale is set up again so
                // ValuPerUnit and the zero axis match the new height.
                if (NumXAxisLines == 2)
                { // bottom angle is per line not per frame
                    PS.FrameBox.IHeight -= PS.fntXAxis.Height;
                    if (NTicks > 0)
                    {
                        PS.FrameBox.IHeight = PS.FrameBox.IHeight / NTicks * NTicks;
                    }
                    PS.FrameBox2.IHeight = PS.FrameBox.IHeight;
                    PS.XAxisBox.ITop = PS.FrameBox.IBottom;
                    PS.XAxisBox.IHeight = 2 * PS.fntXAxis.Height;
                    PS.PlotAreaBox.IHeight = PS.FrameBox.IHeight;
                    if (!Setup_Scale(ref IStep, ref bScaleLabelsAdded))
                    {
                        return false;
                    }
                }
            }

            if (PM.IPTy == PlotTypeCode.Pies)
            {
                // Each pie uses one group width minus the spacing. SetRadius then makes the radii
                // equal, or flattens them for 3D.
                IXRadius = (IBGrpW - IBGrpSpc) / 2;
                IYRadius = (PS.PlotAreaBox.IHeight / 2);
                SetRadius();

                int ICirCen = PS.PlotAreaBox.ITop + PS.PlotAreaBox.IHeight / 2;
                // In automatic layout the frame shrinks to end at the bottom of the pie plus its
                // depth. Otherwise the radius is cut so the pie and its depth fit above the frame
                // bottom.
                if (!PS.FrameBox.bUserPositioned && ICirCen + IYRadius + IZHeight < PS.FrameBox.IBottom)
                {
                    PS.FrameBox.IHeight = ICirCen + IYRadius + IZHeight - PS.FrameBox.ITop;
                    PS.XAxisBox.ITop = PS.FrameBox.IBottom;
                }
                else
                {
                    IYRadius = PS.FrameBox.IBottom - (ICirCen + IZHeight);
                    SetRadius();
                }

                if (PS.IPieExplode != 0)
                { // shrink by 0.8
                    IYRadius = (int)(IYRadius * 0.8);
                    IXRadius = (int)(IXRadius * 0.8);

                }

                if (PS.ILegendLocation == 1 || PS.ILegendLocation == 5 || PS.ILegendLocation == 6)
                { // xaxis legend on
                    // Pulls the table up to two tabular-font lines below the x-axis box when it
                    // sits lower than that.
                    if (PS.XAxisBox.IBottom + 2 * PS.fntTabular.Height < PS.TabularUnderBox.ITop)
                    {
                        PS.TabularUnderBox.ITop = PS.XAxisBox.IBottom + 2 * PS.fntTabular.Height;
                    }
                }
            }

            if (!PS.TabularUnderBox.bOff)
            {
                // The table for ITabular 3 is drawn here because its position depends on the plot
                // area that was just finalized.
                if (PS.ITabular == 3) // draw perm tabular legend here after plotarea set up
                {
                    PS.TabularUnderBox.Draw();
                }
            }
            return true;
        }

        /// <summary> This subroutine sets up a plot scale.  It calculates ValuPerUnit.  When PS.IScale is 3,
        /// ValuPerUnit2 is also calculated. </summary>
        /// <param name="IStep">IStep is the box height divided by the number of ticks.</param>
        /// <param name="bScaleLabelsAdded">ScaleLabels of the maximum length are added. </param>
        public virtual bool Setup_Scale(ref int IStep, ref bool bScaleLabelsAdded)
        {
            // ValuPerUnit is data units per pixel. For example, a span of 80 over 400 pixels gives
            // 0.2. IZAxis is the pixel row of zero, NTicksNeg steps above the frame bottom.
            if (PS.FrameBox.IHeight > 0) ValuPerUnit = VSpan / PS.FrameBox.IHeight;
            if (NTicks > 0) IStep = PS.FrameBox.IHeight / NTicks;
            IZAxis = PS.FrameBox.ITop + PS.FrameBox.IHeight - NTicksNeg * IStep;
            if (PS.IScale == 3 && PM.IPTy != PlotTypeCode.Pies)
            { // bi-scale
                // The room for the right-scale label text, five average characters of the axis
                // font, is taken from the frame only once. bScaleLabelsAdded stops a second call
                // from shrinking it again.
                if (!PS.FrameBox.bUserPositioned && !bScaleLabelsAdded)
                {
                    int ISB = (PS.IScale2Axis == 1 ? PS.fntLegend.AvgWidth : PS.fntXAxis.AvgWidth) * 5;
                    if (NBiScaleElements[1] == 1)
                    { // labels on left
                        PS.FrameBox.ILeft = PS.FrameBox.ILeft + ISB;
                        PS.FrameBox.IWid = PS.FrameBox.IWid - ISB;
                    }
                    if (NBiScaleElements[2] == 1)
                    {
                        PS.FrameBox.IWid = PS.FrameBox.IWid - ISB;
                    }
                    bScaleLabelsAdded = true;
                }

                // FrameBox2 starts as a copy of the frame. Its height is rounded to a multiple of
                // NTicks2, and it keeps to the frame's bottom edge, or to its top when scale 2 is
                // entirely negative. Its zero axis therefore lines up with scale 2's own ticks.
                PS.FrameBox.CopyTo(PS.FrameBox2);
                if (NTicks2 > 0)
                {
                    PS.FrameBox2.IHeight = PS.FrameBox2.IHeight / NTicks2 * NTicks2;
                }
                if (NTicks2 > 0)
                {
                    IStep = PS.FrameBox2.IHeight / NTicks2;
                }
                // A zero frame height makes this division yield infinity or NaN. No guard is
                // present, unlike the scale 1 case.
                ValuPerUnit2 = VSpan2 / PS.FrameBox2.IHeight;
                if (NTicks2 == NTicksNeg2)
                {
                    PS.FrameBox2.ITop = PS.FrameBox.ITop;
                }
                else
                {
                    PS.FrameBox2.ITop = PS.FrameBox.IBottom - PS.FrameBox2.IHeight;
                }

                // IStep now holds the scale-2 step. Callers passing IStep by reference receive
                // this value, not the scale-1 step.
                IZAxis2 = PS.FrameBox2.IBottom - NTicksNeg2 * IStep;
            }

            // Check Setup, now that FrameBox Adjusted
            if (PS.FrameBox.IHeight <= 3 * PS.fntScale.Height)
            {
                MLabl("Plot does not fit with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2,
                    6, PS.fntBase);
                return false;
            }

            return true;
        }


        /// <summary> 
        /// This subroutine checks if the x axis tick marks titles will fit on one line.  The
        /// spacing is about equal to IBGrpW.  The reason for checking is that having two lines
        /// of x axis text effects the height of the plot. </summary>
        protected int ChkXAxisTitLines()
        {
            // Two lines are needed as soon as any single group title is wider than a group width.
            // The check stops at the first one found.
            NumXAxisLines = 1;
            for (int IB = 1; IB <= NBGrps; IB++)
            {
                if (PS.PlotObj.MeasureString(EtitDispSel(IB, PS.IAxisDim[2]), PS.fntXAxis.font).Width > IBGrpW)
                {
                    NumXAxisLines = 2; return NumXAxisLines;
                }
            }
            return NumXAxisLines;
        }

        /// <summary> 
        /// This subroutine takes the entire Frame Box and sets the PlotAreaBox in it depending on the
        /// value of IBGrpSpc, that is the spacing between groups, a third of the group width.
        /// The height of the area is always set to that of the Frame box, but
        /// the width is set by removing IBGrpSpc.  IBGrpW, the width of one group, and IBarW,
        /// the width of a bar, are then set.
        /// </summary>
        protected void SetIBGW()
        {
            // The group spacing is a third of the first-pass group width. For example, 600 px with
            // 4 groups gives 150 px groups and 50 px spacing. The spacing is removed on the left,
            // and the group width is then recomputed from the narrower area.
            PS.FrameBox.CopyTo(PS.PlotAreaBox);
            IBGrpW = PS.PlotAreaBox.IWid / NBGrps;
            IBGrpSpc = IBGrpW / 3;
            PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft + IBGrpSpc;
            PS.PlotAreaBox.IWid = PS.FrameBox.IWid - IBGrpSpc;
            // A tabular legend draws its pieces at the right of the table. When the table does not
            // extend a piece width past the plot area, the plot area narrows to make room.
            // Horizontal bar types are excluded.
            if(ILegendWithTabular() && PS.TabularUnderBox.IRight - PS.PlotAreaBox.IRight <  LegPieceWid && 
               PM.IPTy != PlotTypeCode.HPB && PM.IPTy != PlotTypeCode.HSB)
            {
                PS.PlotAreaBox.IWid -=  LegPieceWid - (int)(PS.TabularUnderBox.IRight - PS.PlotAreaBox.IRight);
            }
            PS.PlotAreaBox.ITop = PS.FrameBox.ITop;
            PS.PlotAreaBox.IHeight = PS.FrameBox.IHeight;
            IBGrpW = PS.PlotAreaBox.IWid / NBGrps;
            // Bar width splits what is left of the group after spacing evenly among the bars. For
            // example, 137 - 50 = 87 with 3 bars gives 29. Integer division can give 0 when the
            // bars outnumber the pixels.
            IBarW = (IBGrpW - IBGrpSpc) / NBars;
            if (PM.IPTy == PlotTypeCode.VPBwLine && NBars > 1)
            { // bars then line point 
                // With bars plus a line, the last series is the line, so only NBars - 1 bars share
                // the width.
                IBarW = (IBGrpW - IBGrpSpc) / (NBars - 1);
            }
            else
            {
                if (PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.VSBwLine)
                { // old IBarW used for bar and grp spc
                    IBarW = IBGrpW - IBGrpSpc;  // bi scale not included
                }
            }
        }

        private void SetIBGW_Old()
        {
            bool bOneOnly = false;
            IBGrpSpc = PS.IDepthRight + PS.fntXAxis.AvgWidth;
            PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft + IBGrpSpc;
            PS.PlotAreaBox.IWid = PS.FrameBox.IWid - IBGrpSpc;
            PS.PlotAreaBox.ITop = PS.FrameBox.ITop;
            PS.PlotAreaBox.IHeight = PS.FrameBox.IHeight;
            IBGrpW = PS.PlotAreaBox.IWid / NBGrps;
            IBarW = (IBGrpW - IBGrpSpc) / NBars;

            if (PM.IPTy == PlotTypeCode.VPBwLine && NBars > 1)
            { // bars then line point 
                IBarW = (IBGrpW - IBGrpSpc) / (NBars - 1);
            }
            else if (PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.VSBwLine)
            { // old IBarW used for bar and grp spc
                IBarW = IBGrpW - IBGrpSpc;  // bi scale not included
            }
            //We check if it is a graph with one small bar only, 
            //then the width is lessened from the normal bar width

            if (PM.IPTy == PlotTypeCode.VPB && NBGrps == 1 && NBars == 1) bOneOnly = true;
            if (PM.IPTy == PlotTypeCode.VSB && NBGrps == 1) bOneOnly = true;
            if (PM.IPTy == PlotTypeCode.VPBwLine && NBGrps == 1 && NBars <= 2) bOneOnly = true;
            if (PM.IPTy == PlotTypeCode.VSBwLine && NBGrps == 1) bOneOnly = true;

            if (bOneOnly)
            {
                IBGrpW = IBGrpW / 2;
                PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft + (PS.FrameBox.IWid - IBGrpW) / 2;
                PS.PlotAreaBox.IHeight = IBGrpW;
                IBarW = IBGrpW;
            }
        }

        /// <summary>  Takes an x and y radius of a pie graph and checks them to see if they are appropriate for
        /// the frame box size.  It sets IZHeight, the 3D depth of a pie piece slice. </summary>
        private void SetRadius()
        {
            // Forces a round pie by clamping both radii to the smaller one. In 3D the vertical
            // radius is halved to tilt the pie, and the depth is a quarter of the width radius.
            // Otherwise the depth is one tabular-font line.
            if (IYRadius > IXRadius) IYRadius = IXRadius;
            if (IXRadius > IYRadius) IXRadius = IYRadius;
            IZHeight = PS.fntTabular.Height;
            if (PS.I3D == 1)
            {
                IYRadius = IXRadius / 2;
                IZHeight = IYRadius / 2;
            }
        }

        /// <summary>
        /// This subroutine calculates the size of the legend piece number width and height.
        /// </summary>
        public void SetLegendPieceHeightWidth()
        {
            // Legend pieces follow the tabular font when the legend is drawn inside the table.
            // Large pieces are 6 characters wide, pie pieces 3, and other pieces 2, plus 1 more
            // for 3D.
            LegPieceFntAvgWid = PS.fntLegend.AvgWidth;
            LegPieceHgt = PS.fntLegend.Height;

            if (ILegendWithTabular())
            {
                LegPieceFntAvgWid = PS.fntTabular.AvgWidth;
                LegPieceHgt = PS.fntTabular.Height;
            }
            if (PS.bLargeLegendPiece)
            {
                LegPieceWid = 6 * LegPieceFntAvgWid;
            }
            else
            {
                if (PM.IPTy == PlotTypeCode.Pies)
                {
                    LegPieceWid = 3 * LegPieceFntAvgWid;
                }
                else
                {
                    LegPieceWid = 2 * LegPieceFntAvgWid;
                    if (PS.I3D == 1) LegPieceWid += LegPieceFntAvgWid;
                }
            }
        }

        public void SetupPlotTop(ref int ITop)
        {
            // Top of the plot content, one base-font line below the margin. The main title is
            // added, and so is the heading unless it sits at locations 4 or 5. A blank line
            // separates title and heading.
            ITop = PS.InternalMarginBox.ITop + PS.fntBase.Height;
            if (PS.bMainTitle)
            {
                ITop += PS.AnnMain.Box.IHeight;
            }

            if (PS.IHeadingLocation != 4 && PS.IHeadingLocation != 5)
            {
                ITop += PS.HeadingBox.IHeight;
                if (PS.bMainTitle) ITop += PS.fntBase.Height;
            }
        }
 
       public virtual void SetupLegend()
        {
            int ISB;
            int Cnt;

            // MaxLegTit is the widest legend entry: the widest title, the piece and one character.
            // It sets the column width when entries wrap across several lines.
            MaxLegTit = 0;
            SetLegendPieceHeightWidth();
            for (Cnt = 1; Cnt <= NBars; Cnt++)
            {
                int ISDisp = (int)PS.PlotObj.MeasureString(" - " + EtitDispSel(Cnt, PS.IAxisDim[1]),
                    PS.fntLegend.font).Width;
                if (ISDisp > MaxLegTit) MaxLegTit = ISDisp;
            }
            MaxLegTit = MaxLegTit + LegPieceWid + PS.fntLegend.AvgWidth; // legend Piece

            // Set Scale Width
            int IW = (int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr, GetNumDecPlaces(ScalStr, 1, 0, 0),1), PS.fntScale.font).Width;
            int IW2 = Math.Abs((int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr + VSpan,
                GetNumDecPlaces(ScalStr + VSpan, 1, 0, 0), 1), PS.fntScale.font).Width);
            IScaleWidth = Math.Max(IW, IW2);
            if (PM.IPTy == PlotTypeCode.Pies)
            { // used to center the pie
                // For pies the scale width is just a two-character gap, used to center the pie.
                IScaleWidth = 2 * ICW;
                IScaleWidth2 = IScaleWidth;
            }
            else
            {
                if (PS.IScale == 3)
                {
                    IW = (int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr2, GetNumDecPlaces(ScalStr2, 2, 0, 0),2), PS.fntScale.font).Width;
                    IW2 = Math.Abs((int)PS.PlotObj.MeasureString(StrD_Scale(ScalStr2 + VSpan2,
                        GetNumDecPlaces(ScalStr2 + VSpan2, 2, 0, 0),2), PS.fntScale.font).Width);
                    IScaleWidth2 = Math.Max(IW, IW2);
                }
                else
                {
                    IScaleWidth2 = IScaleWidth;
                }
            }

            PS.FrameBox.IDepthUp = PS.IDepthUp;
            PS.FrameBox.IDepthRight = PS.IDepthRight;

            // Horizontal legends at locations 1 (above), 2 (below), or 11 when not drawn in the
            // table.
            if (PS.ILegendLocation == 1 || PS.ILegendLocation == 2 || 
                (PS.ILegendLocation == 11 && !ILegendWithTabular()))
            { // above, below legend, temporarily setting bOneLine
                ISB = PS.fntLegend.AvgWidth;
                for (Cnt = 1; Cnt <= NBars; Cnt++)
                {
                    ISB = ISB + LegPieceWid + (int)PS.PlotObj.MeasureString(" - " + EtitDispSel(Cnt, PS.IAxisDim[1]),
                        PS.fntLegend.font).Width + PS.fntLegend.AvgWidth;
                }
                // The legend fits on one line when all entries, each with a piece, a title and a
                // character gap, fit the margin width. Otherwise entries wrap at MaxLegTit per
                // column.
                bLegendOneLine = (ISB <= PS.InternalMarginBox.IWid);
                if (bLegendOneLine)
                {
                    NLegLines = 1; NLegTitPerLine = NBars; PS.LegendBox.IWid = ISB;
                }
                else
                {
                    NLegTitPerLine = (PS.InternalMarginBox.IWid - 2 * PS.fntLegend.AvgWidth) / MaxLegTit;
                    if (NLegTitPerLine < 1) NLegTitPerLine = 1;
                    // This is ceiling division. For example, 7 entries at 3 per line give 3 lines.
                    // With double spacing, blank lines go between rows, so 3 lines become 5.
                    NLegLines = NBars / NLegTitPerLine;
                    if (NLegLines * NLegTitPerLine < NBars) NLegLines++;
                    if (NLegLines > 1 && PS.bVerticalLegendDoubleSpace)
                    {
                        NLegLines = NLegLines * 2 - 1;
                    }
                    if (NLegTitPerLine > NBars) NLegTitPerLine = NBars;
                    PS.LegendBox.IWid = NLegTitPerLine * MaxLegTit + PS.fntLegend.AvgWidth;
                }
                PS.LegendBox.IWid += PS.fntLegend.AvgWidth;
                PS.LegendBox.ILeft = (PS.PlotBox.IWid - PS.LegendBox.IWid) / 2;
                // The legend height adds two extra font lines for padding above and below.
                PS.LegendBox.IHeight = (NLegLines + 2) * PS.fntLegend.Height;
                // With a user-positioned frame only the legend is placed, at the plot top or just
                // above the table, and the frame stays untouched.
                if (PS.FrameBox.bUserPositioned)
                {
                    if (PS.ILegendLocation == 1 || PS.ILegendLocation == 11)
                    {
                        SetupPlotTop(ref PS.LegendBox.ITop);
                    }
                    else
                    {
                        PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + PS.fntBase.Height);
                    }
                    return;
                }

                // Set Frame Box for a two scale plot
                PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + IScaleWidth;
                // The frame spans from past the left scale labels to the right margin. Room is
                // also reserved for right-hand labels when there are two scales, and for 3D depth
                // when there is one scale.
                PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + Margin("R"));
                if (PS.IScale == 2) PS.FrameBox.IWid -= IScaleWidth;
                if (PS.IScale == 3) PS.FrameBox.IWid -= IScaleWidth2;
                if (PS.I3D == 1 && PS.IScale == 1) PS.FrameBox.IWid -= PS.IDepthRight;
                if (PS.ILegendLocation == 1 || PS.ILegendLocation == 11)
                {
                    SetupPlotTop(ref PS.LegendBox.ITop);
                    PS.FrameBox.ITop = PS.LegendBox.ITop + PS.LegendBox.IHeight + PS.fntLegend.Height;

                    if (PS.I3D == 1) PS.FrameBox.ITop += PS.IDepthUp;
                    PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.XAxisBox.IHeight +
                        PS.TabularUnderBox.IHeight + Margin("B"));
                    if (PS.bFootnote)
                        PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
                    // The frame height fills what remains below the legend, after the x-axis box,
                    // the table, the footnote and margins. A character-height gap is left above a
                    // present table.
                    if (PS.TabularUnderBox.IHeight > 0) PS.FrameBox.IHeight -= ICH;
                }
                else
                {
                    SetupPlotTop(ref PS.FrameBox.ITop);
                    if (PS.I3D == 1) PS.FrameBox.ITop += PS.IDepthUp;
                    PS.FrameBox.IHeight = PS.PlotBox.IHeight - (PS.FrameBox.ITop + PS.XAxisBox.IHeight +
                        PS.fntLegend.Height + PS.LegendBox.IHeight + PS.TabularUnderBox.IHeight + Margin("B"));
                    PS.FrameBox.IHeight -= ICH;
                    if (PS.bFootnote)
                        PS.FrameBox.IHeight -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
                    // A legend below sits one base line under the x-axis box.
                    PS.LegendBox.ITop = PS.FrameBox.ITop + PS.FrameBox.IHeight + PS.XAxisBox.IHeight + PS.fntBase.Height;
                }
            }
            else
            {  // Tabular / String Above or Below Legend
                // Vertical legends have one line per series plus two lines of padding. Double
                // spacing adds a blank line between each pair of entries.
                PS.LegendBox.IWid = MaxLegTit + PS.fntLegend.AvgWidth;
                PS.LegendBox.IHeight = (NBars + 2) * PS.fntLegend.Height;
                if (PS.bVerticalLegendDoubleSpace)
                    PS.LegendBox.IHeight = (NBars + 2 + (NBars - 1)) * PS.fntLegend.Height;

                // Location 10 and legends drawn in the table take no room, so the box is emptied
                // to zero size.
                if (PS.ILegendLocation == 10 || ILegendWithTabular())
                {  // no legend
                    PS.LegendBox = new MBx(this, 0, 0, 0, 0);
                }
                else if (PS.ILegendLocation != 9)
                {
                    // By default the legend is centered vertically in the space above the table on
                    // the left. Locations 5 and 6 align it with the top, under the title and
                    // heading. Locations 7 and 8 place it just above the table. Locations 4, 6 and
                    // 8 move it to the right.
                    PS.LegendBox.ITop = PS.InternalMarginBox.ITop + (PS.InternalMarginBox.IHeight -
                    (PS.TabularUnderBox.IHeight + PS.LegendBox.IHeight)) / 2;
                    PS.LegendBox.ILeft = PS.InternalMarginBox.ILeft;
                
                    if (PS.ILegendLocation == 5)
                    {
                        PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
                        if (PS.bMainTitle)
                        {
                            PS.LegendBox.ITop += PS.AnnMain.Box.IHeight;
                        }

                        if (PS.IHeadingLocation == 2)
                        {
                            PS.LegendBox.ITop += PS.HeadingBox.IHeight;
                        }
                        if (PS.bMainTitle && PS.IHeadingLocation == 2) PS.LegendBox.ITop += ICH;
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
                        if (PS.bMainTitle)
                        {
                            PS.LegendBox.ITop += PS.AnnMain.Box.IHeight;
                        }
                        if (PS.IHeadingLocation == 3)
                        {
                            PS.LegendBox.ITop += PS.HeadingBox.IHeight;
                        }
                        if (PS.bMainTitle && PS.IHeadingLocation == 3) PS.LegendBox.ITop += ICH;
                    }
                    else if (PS.ILegendLocation == 8)
                    {
                        PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
                        PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);
                    }
                }

                if (!PS.FrameBox.bUserPositioned)
                {
                    SetupPlotTop(ref PS.FrameBox.ITop);
                    if (PS.I3D == 1) PS.FrameBox.ITop += PS.IDepthUp;
                    PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + IScaleWidth;
                    // A side legend takes its width plus a character gap from the frame. For
                    // left-side locations 3, 5 and 7 the frame also shifts right past the legend.
                    if(PS.ILegendLocation != 9 && PS.ILegendLocation != 10 && !(ILegendWithTabular())) {
                        PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + PS.fntLegend.AvgWidth + PS.LegendBox.IWid + Margin("R"));
                    } else {
                        PS.FrameBox.IWid = PS.PlotBox.IWid - (PS.FrameBox.ILeft + Margin("R"));          
                    }
                    if (PS.IScale == 2) PS.FrameBox.IWid -= IScaleWidth;
                    if (PS.IScale == 3) PS.FrameBox.IWid -= IScaleWidth2;
                    if (PS.I3D == 1 && PS.IScale == 1) PS.FrameBox.IWid -= PS.IDepthRight;
                    PS.FrameBox.IHeight = PS.TabularUnderBox.ITop - (PS.FrameBox.ITop + PS.XAxisBox.IHeight);
                    if (PS.TabularUnderBox.IHeight > 0) PS.FrameBox.IHeight -= ICH;

                    if (PS.ILegendLocation == 3 || PS.ILegendLocation == 5 || PS.ILegendLocation == 7)
                    {
                        PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + PS.LegendBox.IWid + PS.fntLegend.AvgWidth + IScaleWidth;
                    }
                }
            }

        }

        /// <summary>
        /// This function checks if the Legend is on and to be displayed as tabular.
        /// </summary>
        public bool ILegendWithTabular()
        {
            // This is not a pure query. When it returns true with ITabular 3, it also turns off 3D
            // legend pieces.
            if (PS.ILegendLocation == 11 && PS.ITabular != 0)
            {  // If tabular legend, no color
                if (PS.ITabular == 3) PS.I3DLegend = 0;
                return true;
            }
            else
            {
                return false;
            }
        }


       /// <summary>
       /// P is ignored. Every side gets the same margin of InternalMargin character heights.
       /// </summary>
       public int Margin(string P)
        {
            return PS.InternalMargin * ICH;
        }

        public virtual bool DropZeroColRow()
        {

            // Runs only when IDropData is 1. Any other setting returns true with the data left
            // unchanged.
            if (PS.IDropData == 1)
            {
                int IDcol;
                const double MinPiece = 1e-06;
                double Cdiv;

                if (PM.IPTy != PlotTypeCode.Scatter && PM.IPTy != PlotTypeCode.Bubble)
                {     //  X - Y

                    // Columns are scanned from last to first, so removing one and shifting the
                    // later ones down does not skip a column still to be checked. A column stays
                    // if any row exceeds fMain.MinDiv. The last remaining column is never dropped.
                    for (IDcol = Nse(PS.IAxisDim[2]); IDcol >= 1; IDcol--)
                    {
                        int IDel = IDcol;
                        for (int IR = 1; IR <= Nse(PS.IAxisDim[1]); IR++)
                        {

                            Cdiv = Math.Abs(vData[IR, IDcol]);
                            if ((Cdiv) > fMain.MinDiv) { IDel = 0; break; }
                        }
                        if (IDel > 0 && Nse(PS.IAxisDim[2]) > 1)
                        { // delete this column
                            IsefSet(Ise(IDel, PS.IAxisDim[2]), PS.IAxisDim[2], 0); // blank this one
                            for (int ID = IDel; ID < Nse(PS.IAxisDim[2]); ID++) 
                            {IseSet(ID, PS.IAxisDim[2], Ise(ID + 1, PS.IAxisDim[2]));}
                            NSESet(PS.IAxisDim[2], Nse(PS.IAxisDim[2]) - 1); // change number of selected elements
                        }
                    }
                    // Data is reloaded so vData matches the reduced column selection before the
                    // rows are tested.
                    ReadData();    //  now take out zeros row
                }

                // Rows use the fixed threshold MinPiece instead of MinDiv. They are also scanned
                // backwards, and scatter and bubble plots skip only the column pass. The last
                // remaining row is never dropped.
                for (int IRow = Nse(PS.IAxisDim[1]); IRow >= 1; IRow--)
                {
                    int IYr = IRow;
                    for (int ID = 1; ID <= Nse(PS.IAxisDim[2]); ID++)
                    {
                        if (Math.Abs(vData[IRow, ID]) > MinPiece) { IYr = 0; break; }
                    }
                    if (IYr > 0 && Nse(PS.IAxisDim[1]) > 1)
                    { // delete this row
                        IsefSet(Ise(IYr, PS.IAxisDim[1]), PS.IAxisDim[1], 0); // blank this one
                        for (int ID = IYr; ID < Nse(PS.IAxisDim[1]); ID++)
                        { IseSet(ID, PS.IAxisDim[1], Ise(ID + 1, PS.IAxisDim[1])); }
                        NSESet(PS.IAxisDim[1], Nse(PS.IAxisDim[1]) - 1); // change number of selected elements
                    }
                }
                ReadData();
                // Returns false when either dimension ends with no selected elements.
                if (Nse(PS.IAxisDim[1]) == 0 || Nse(PS.IAxisDim[2]) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// This subroutine sorts the IAxisDim in IOrderX into ascending or descending order based on the
        /// values in DVals.  It sorts based on values only and is used with origins or data type options.  It also
        /// changes the MDDataIndex in PS.
        /// </summary>
        /// <param name="IDim2Sort">Which IAxisDim = x or y number. Only 1 or 2, not 3 </param>
        /// <param name="DVals">The array of double with dimensions Nse(IDim2Sort).</param>
        /// <param name="IAscDec">2 for ascending order, or 3 for descending order.</param>
        public void SortDimbyValue(int IDim2Sort, double[] DVals, int IAscDec)
        {
            int Cnt, ITot, ISort;
            int[] IOrigOrder;

            // The arrays are 1-based, so slot 0 is unused. IOrderXPG starts as 1..n, and after
            // sorting IOrderXPG[k] gives the old position placed at k. The selections are then
            // rebuilt from the saved IOrigOrder.
            IOrderXPG = new int[Nse(PS.IAxisDim[IDim2Sort]) + 1];
            IOrigOrder = new int[Nse(PS.IAxisDim[IDim2Sort]) + 1];

            for (Cnt = 1; Cnt <= Nse(PS.IAxisDim[IDim2Sort]); Cnt++)
            {
                IOrderXPG[Cnt] = Cnt;
                IOrigOrder[Cnt] = Ise(Cnt, PS.IAxisDim[IDim2Sort]);
            }
            ITot = Nse(PS.IAxisDim[IDim2Sort]);
            if (PM.IPTy == PlotTypeCode.VSBwLine || PM.IPTy == PlotTypeCode.VPBwLine)
            {  // need to leave EIx3() last -- dep axis
                // On bi-scale bar-with-line plots the last series is the line on the second axis.
                // It is left out of the sort so it stays last.
                if (IDim2Sort == 1 && PS.IScale == 3) ITot--;
            }
            ISort = 2;
            MDGenSubs.GSubs.SortDW(ref DVals, ref IOrderXPG, ref ITot, ref ISort, ref IAscDec);

            for (Cnt = 1; Cnt <= Nse(PS.IAxisDim[IDim2Sort]); Cnt++)
            {   //order in graph
                IseSet(Cnt, PS.IAxisDim[IDim2Sort], IOrigOrder[IOrderXPG[Cnt]]);
            }
        }

        /// <summary>
        /// This subroutine sorts the IAxisDim in IOrderX into ascending or descending order based on the
        /// values in titles.  It sorts based on Titles only and is used with labels or data type options.  It also
        /// changes the MDDataIndex in PS.
        /// </summary>
        /// <param name="IDim2Sort">Which IAxisDim = x or y number. Only 1 or 2, not 3 </param>
        /// <param name="IAscDec">2 for ascending order, or 3 for descending order.</param>
        public void SortDimbyTitle(int IDim2Sort, 
            int IAscDec)
        {
            int Cnt, ITot, ISort;
            int[] IOrigOrder;
            string[] Titles;
            DateTime[] Tits2;
            bool bDateTime = true;

            IOrderXPG = new int[Nse(PS.IAxisDim[IDim2Sort]) + 1];
            IOrigOrder = new int[Nse(PS.IAxisDim[IDim2Sort]) + 1];
            Titles = new string[Nse(PS.IAxisDim[IDim2Sort]) + 1];
            bDateTime = true;
            Tits2 = new DateTime[Nse(PS.IAxisDim[IDim2Sort]) + 1];
            for (Cnt = 1; Cnt <= Nse(PS.IAxisDim[IDim2Sort]); Cnt++)
            {
                IOrderXPG[Cnt] = Cnt;
                IOrigOrder[Cnt] = Ise(Cnt, PS.IAxisDim[IDim2Sort]);
                Titles[Cnt] = EtitSel(Cnt, PS.IAxisDim[IDim2Sort]);
            }
            // Titles sort as dates only when every one converts with Convert.ToDateTime, which
            // uses the current culture. The first failure switches to text ordering.
            for (Cnt = 1; Cnt <= Nse(PS.IAxisDim[IDim2Sort]);Cnt++)
            {
                try
                {
                    Tits2[Cnt] = System.Convert.ToDateTime(Titles[Cnt]);
                }
                catch
                {
                    bDateTime = false; break;
                }
            }
            ITot = Nse(PS.IAxisDim[IDim2Sort]);
            if (PM.IPTy == PlotTypeCode.VSBwLine || PM.IPTy == PlotTypeCode.VPBwLine)
            {  // need to leave EIx3() last -- dep axis
                if (IDim2Sort == 1 && PS.IScale == 3) ITot--;
            }
            ISort = 2;
            if (bDateTime)
            {
                MDGenSubs.GSubs.SortDtW(ref Tits2, ref IOrderXPG, ref ITot, ref ISort, ref IAscDec);
            }
            else
            {
                MDGenSubs.GSubs.SortCW2(ref Titles, ref IOrderXPG, ref ITot, ref ISort, ref IAscDec);
            }

            for (Cnt = 1; Cnt <= Nse(PS.IAxisDim[IDim2Sort]); Cnt++)
            {   //order in graph
                IseSet(Cnt, PS.IAxisDim[IDim2Sort], IOrigOrder[IOrderXPG[Cnt]]);
            }
        }
    }
}
