/*
 * Draws a pie chart with one pie per group, where each piece becomes a wedge whose angle is its
 * share of the group total. DrawPieces copies the data, folds negative values, and turns them into
 * wedge spans and mid-angles in degrees, bent through AdjustAng when 3D is on. It then paints each
 * pie in three passes by angle range and places value labels, legend labels and hit boxes at each
 * wedge's mid-angle. DrawTitles writes group names under each pie slot, DrawFrame draws the frame
 * flat, and no stat lines are drawn.
 */
using System;
using ChartItDB;
using System.Drawing.Drawing2D;
using System.Drawing;


namespace MDAccess
{
    public class PiePlot : BasePlot
    {
        public int I;
        public int J;
        public int K;

        /// <summary>
        /// Sets the plot model to the pie type with a detail menu; the base constructor runs first
        /// with the two forms.
        /// </summary>
        public PiePlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.Pies;
            PM.bHasDetailMenu = true;
        }

        //Pies have no stat lines
        public override void DrawStatLines()
        {
        }

        /// <summary>
        /// Reads vData, NBars, NBGrps, the group slot sizes and the radii from the base plot. It
        /// draws to the plot surface and writes piece and group hit boxes into PS.
        /// </summary>
        public override void DrawPieces()
        //Draws one pie per group
        {
            int X;
            int Y;
            Color FillStyle;
            Color FillStyle2 = Color.DarkGray;
            Color ShadeToColor = Color.White;
            Pen asP = PS.OutlinePen;
            string PiePicFile = "";
            bool bNeg;
            double AngStr = 0;
            double AngStr2 = 0;
            // Working arrays are 1-based [piece, group] copies, so vData is never changed. DTemp1
            // ends as each wedge's span in degrees and DTemp2 as its mid-angle. DTemp4 holds
            // running adjusted end angles for the 3D case.
            double[,] DTemp1 = new double[NBars + 1,NBGrps + 1];
            double[,] DTemp2 = new double[NBars + 1, NBGrps + 1];
            double[] DTemp4 = new double[NBars + 1];
            double AngStr3;
            double Units;
            double WedgeStart;
            double DTemp5;
            double xAng;
            double yAng;
            int XAdj = 0;
            int YAdj = 0;
            int XD1 = 0;
            int YD1 = 0;

            // Index 0 of each dimension is not filled; pieces and groups run from 1.
            for (I = 1; I <= NBGrps; I++)
            {
                for (J = 1; J <= NBars; J++)
                {
                    DTemp1[J,I] = vData[J,I];
                }
            }
            I = 1;
            while (I <= NBGrps)
            {
                // bNeg becomes true when the group has any positive value. If so, negatives are
                // zeroed; if every value is zero or negative, they are made positive instead.
                // Either way no negative entry is left. Example: {3, -2} becomes {3, 0}, and {-3,
                // -2} becomes {3, 2}.
                bNeg = false;
                J = 1;
                while (J <= NBars)
                {
                    if (DTemp1[J,I] > 0) bNeg = true;
                    J = J + 1;
                }
                J = 1;
                while (J <= NBars)
                {
                    if (DTemp1[J,I] < 0) DTemp1[J,I] = (bNeg ? 0 : Math.Abs(DTemp1[J,I]));
                    J = J + 1;
                }
                I = I + 1;
            }
            I = 1;
            while (I <= NBGrps)
            {
                AngStr = 0;
                J = 1;
                while (J <= NBars)
                {
                    AngStr = AngStr + DTemp1[J,I];
                    J = J + 1;
                }
                // Scales each value to its share of 360 degrees; for example, values 1 and 3 give
                // 90 and 270. A group summing to about zero is left as is, so all its wedges stay
                // empty.
                if (Math.Abs(AngStr) > .0000001)
                {
                    J = 1;
                    while (J <= NBars)
                    {
                        DTemp5 = (DTemp1[J,I] / AngStr);
                        DTemp1[J,I] = (DTemp5 * 360);
                        J = J + 1;
                    }
                }
                AngStr = 0;
                AngStr2 = 0;
                // In 2D each mid-angle is the running start plus half the span; spans 90 and 270
                // give mid-angles 45 and 225.
                if (!(PS.I3D == 1))
                {
                    J = 1;
                    while (J <= NBars)
                    {
                        DTemp2[J,I] = AngStr + DTemp1[J,I] / 2;
                        AngStr = AngStr + DTemp1[J,I];
                        J = J + 1;
                    }
                }
                else if (PS.I3D == 1)
                {
                    // In 3D each end angle is bent by AdjustAng, and each span becomes the
                    // difference of consecutive adjusted ends. DTemp4[0] is never written and
                    // stays 0, so the first span starts at 0. The mid-angle is still taken from
                    // the unbent spans.
                    J = 1;
                    while (J <= NBars)
                    {
                        AngStr3 = AngStr + DTemp1[J,I];
                        DTemp2[J,I] = AngStr + DTemp1[J,I] / 2;
                        AngStr = AngStr + DTemp1[J,I];
                        DTemp4[J] = AdjustAng(AngStr3);
                        DTemp1[J,I] = DTemp4[J] - DTemp4[J - 1];
                        AngStr2 = AngStr2 + DTemp1[J,I];
                        J = J + 1;
                    }
                    // Rescales spans and mid-angles so the adjusted spans total 360.
                    // AdjustAng(360) returns 360, so the total is normally already 360. In an
                    // empty group every end angle is 0, the total is 0, and this step is skipped.
                    if (Math.Abs(AngStr2) > .0000001)
                    {
                        J = 1;
                        while (J <= NBars)
                        {
                            DTemp1[J,I] = (DTemp1[J,I] / AngStr2) * 360;
                            DTemp2[J,I] = (DTemp2[J,I] / AngStr2) * 360;
                            J = J + 1;
                        }
                    }
                }
                I = I + 1;
            }
            int TComp;
            //Save the tabular and legend colors
            
            Color oTabColor = PS.fntTabular.foreColor;
            // Per-piece colors below can overwrite these font colors, so the originals are kept
            // and restored after all groups.
            Color oLegendColor = PS.fntLegend.foreColor;
            I = 1;
            while (I <= NBGrps)
            {
                // Pie center: horizontally, the middle of the group's slot (group width less
                // spacing); vertically, the middle of the plot area.
                X = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
                Y = PS.PlotAreaBox.ITop + PS.PlotAreaBox.IHeight / 2;
                // First pass: wedges whose end angle is at least 270, in piece order. The three
                // passes order the painting by where a wedge lies on the pie. A wedge matching
                // more than one pass is drawn, possibly trimmed, in each.
                AngStr = 0;
                J = 1;
                while (J <= NBars)
                {
                    AngStr2 = AngStr + DTemp1[J,I];
                    // Fill color, second color, shade, outline pen and picture file for piece J
                    // are fetched before each draw. mBrush becomes a hatch brush when fill types
                    // are on, and a texture from the picture file when image fills apply.
                    FillStyle = GetColor(IGetColorNumber(J));
                    SetPlotPieceColors(FillStyle, ref FillStyle2, ref ShadeToColor, ref asP, J, ref PiePicFile);
                    if (PS.bUseFillTypes)
                        mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J-1) % frmMain.MaxFillTypes],PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), Color.White);
                    if (PS.bUseImagePPFill && MD.DB.DimTables[PS.IAxisDim[1]].Image_LocationFieldPos > 0 && PiePicFile.Length > 0)
                    {
                        mBrush = new TextureBrush(Image.FromFile(PiePicFile));
                    }
                    if (AngStr2 >= 270)
                    {
                        Units = (float)DTemp1[J, I];
                        WedgeStart = AngStr;
                        //this creates the proper view for exploded pies below 90
                        if (AngStr < 90 && PS.IPieExplode > 0 && PS.I3D == 1 && Units <= 359.98)
                        {
                            // When an exploded 3D wedge starts below 90, this pass draws only its
                            // part from 90 to its end; the second pass covers the part below. A
                            // span over 359.98 counts as the whole circle and is not split.
                            WedgeStart = 90;
                            Units = (float)(AngStr2 - WedgeStart);
                        }
                        XD1 = X;
                        YD1 = Y;

                        // The explode offset uses the wedge's real start and full span, so every
                        // drawn part of a split wedge moves by the same amount.
                        if (IsWedgeExploded(J, I))
                        {
                            ExplodeWedge(ref XD1, ref YD1, IXRadius, IYRadius, (float)AngStr, (float)DTemp1[J,I]);
                        }
                        MWedge(XD1, YD1, IXRadius, IYRadius, (float)WedgeStart, (float)Units,
                               IZHeight, 1, PS.I3D, FillStyle, FillStyle2, ShadeToColor, asP, PiePicFile);
                    }

                    AngStr = AngStr + DTemp1[J,I];

                    J = J + 1;
                }
                AngStr = 0;
                J = 1;
                while (J <= NBars)
                {
                    AngStr2 = AngStr + DTemp1[J,I];
                    FillStyle = GetColor(IGetColorNumber(J));
                    SetPlotPieceColors(FillStyle, ref FillStyle2, ref ShadeToColor, ref asP, J, ref PiePicFile);
                    if (PS.bUseFillTypes)
                        mBrush = new System.Drawing.Drawing2D.HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), System.Drawing.Color.White);
                    // Second pass: wedges starting at or before 90, in piece order.
                    if (AngStr <= 90)
                    {
                        Units = (float)DTemp1[J, I];
                        // An exploded 3D wedge running past 270 is cut here to end at 270; the
                        // first pass drew its part beyond that.
                        if (AngStr2 > 270 && PS.IPieExplode > 0 && PS.I3D == 1 && Units <= 359.98)
                        {
                            //Have to break it to pieces -- one less than 270 and the other above that
                            AngStr2 = 270;
                            Units = (float)(AngStr2 - AngStr);
                        }
                        XD1 = X;
                        YD1 = Y;
                        if (IsWedgeExploded(J, I))
                        {
                            ExplodeWedge(ref XD1, ref YD1, IXRadius, IYRadius, (float)AngStr, (float)DTemp1[J,I]);
                        }

                        MWedge(XD1, YD1, IXRadius, IYRadius, (float)AngStr, (float)Units,
                               IZHeight, 1, PS.I3D, FillStyle, FillStyle2, ShadeToColor, asP, PiePicFile);
                    }
                    AngStr = AngStr + DTemp1[J,I];

                    J = J + 1;
                }
                // Third pass: walks pieces from last to first, with AngStr2 as the end angle
                // counting down from 360. It draws wedges whose end lies strictly between 90 and
                // 270.
                AngStr2 = (double)360;
                J = NBars;
                while (J >= 1)
                {
                    AngStr = AngStr2 - DTemp1[J,I];
                    FillStyle = GetColor(IGetColorNumber(J));
                    SetPlotPieceColors(FillStyle, ref FillStyle2, ref ShadeToColor, ref asP, J, ref PiePicFile);
                    if (PS.bUseFillTypes)
                        mBrush = new System.Drawing.Drawing2D.HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), System.Drawing.Color.White);
                    if (AngStr2 < 270 && AngStr2 > 90)
                    {
                        XD1 = X;
                        YD1 = Y;
                        if (IsWedgeExploded(J, I))
                        {
                            ExplodeWedge(ref XD1, ref YD1, IXRadius, IYRadius, (float)AngStr, (float)DTemp1[J,I]);
                        }

                        MWedge(XD1, YD1, IXRadius, IYRadius, (float)AngStr, (float)DTemp1[J,I], IZHeight, 1, PS.I3D, FillStyle, FillStyle2, ShadeToColor, asP, PiePicFile);
                    }
                    AngStr2 = AngStr2 - DTemp1[J,I];

                    J = J - 1;
                }
                // Label pass: each piece gets a hit box and labels placed at its mid-angle DTemp2
                // on the pie rim.
                J = 1;
                while (J <= NBars)
                {
                    if(PS.bTabColor) PS.fntTabular.foreColor = GetColor(IGetColorNumber(J));
                    if (PS.bLegTitColor) PS.fntLegend.foreColor = GetColor(IGetColorNumber(J));
                    int XExplode;
                    int YExplode;
                    // Exploded wedges use a radius 25% larger, so their labels follow the moved
                    // wedge.
                    XExplode = IXRadius;
                    YExplode = IYRadius;
                    if (IsWedgeExploded(J, I))
                    {
                        XExplode = (int)(IXRadius * 1.25);
                        YExplode = (int)(IYRadius * 1.25); //explode an extra 25% for the tabs
                    }
                    AngStr3 = DTemp2[J,I];
                    // Angles are negated before Cos and Sin and the result is subtracted from Y,
                    // with screen Y growing downward. So mid-angle 0 lands right of center and 90
                    // lands below it. Example: mid-angle 90 with radius 50 gives XAdj = X and YAdj
                    // = Y + 50.
                    xAng = (-1 * AngStr3 * Math.PI) / 180;
                    yAng = (-1 * AngStr3 * Math.PI) / 180;
                    XAdj = X + (int)(Math.Cos(xAng) * XExplode);
                    YAdj = Y - (int)(Math.Sin(yAng) * YExplode);
                    // The hit box half-size ITemp2 * 10 shrinks as the chart gets crowded. It is
                    // 20 normally, 10 for more than 3 groups or 6 pieces, and 5 for more than 5
                    // groups or 10 pieces. That gives square boxes of 40, 20 or 10 centered on the
                    // label point.
                    double ITemp2 = (double)2;
                    if (NBGrps > 3 || NBars > 6) ITemp2 = 1;
                    if (NBGrps > 5 || NBars > 10) ITemp2 = .5F;

                    PS.PlotPieceBoxes[J, I].SetLocation((int)(XAdj - ((ITemp2 * 10))), (int)(YAdj - ((ITemp2 * 10))), (int)(ITemp2 * 2 * 10), (int)(ITemp2 * 2 * 10));
                    //label aligned left
                    if (PS.ITabular == 1)
                    {
                        // Mode 1 anchors the value at the rim point with alignment code 6. A
                        // legend shown under the tabular text is placed one tabular-font height
                        // above that point.
                        XAdj = X + (int)(Math.Cos(xAng) * XExplode);
                        YAdj = Y - (int)(Math.Sin(yAng) * YExplode);
                        MLabl(Str_vData(J, I), XAdj, YAdj, 6, PS.fntTabular);
                        if (PS.ILegendLocation == 11) //Under Tabular
                        {
                            MLabl(EtitDispSel(J, PS.IAxisDim[1]), XAdj, YAdj - PS.fntTabular.Height, 6, PS.fntLegend);
                            
                        }
                        //label aligned right
                    }
                    else if (PS.ITabular == 4)
                    {
                        XAdj = X + (int)(Math.Cos(xAng) * XExplode);
                        YAdj = Y - (int)(Math.Sin(yAng) * YExplode);
                        // Mode 4 picks the alignment code by the mid-angle's quadrant: 0 up to 90,
                        // 8 up to 180, 7 up to 270, 1 up to 360. Up to 180 (lower half), the
                        // legend sits at the rim point and the value is pushed one legend height
                        // below it. In the upper half, the legend sits one tabular height above
                        // the value.
                        TComp = 0;
                        int ITemp3 = YAdj - PS.fntTabular.Height;
                        if (AngStr3 <= 90)
                        {
                            ITemp3 = YAdj;
                            if (PS.ILegendLocation == 11) //Under Tabular
                            {
                                YAdj = YAdj + PS.fntLegend.Height;
                             }
                            TComp = 0;
                        }
                        else if (AngStr3 <= 180)
                        {
                            ITemp3 = YAdj;
                            if (PS.ILegendLocation == 11) //Under Tabular
                            {
                                YAdj = YAdj + PS.fntLegend.Height;
                             }
                            TComp = 8;
                        }
                        else if (AngStr3 <= 270)
                            TComp = 7;
                        else if (AngStr3 <= 360)
                            TComp = 1;
                        MLabl(Str_vData(J, I), XAdj, YAdj, TComp, PS.fntTabular);

                        if (PS.ILegendLocation == 11) //Under Tabular
                        {
                            MLabl(EtitDispSel(J, PS.IAxisDim[1]), XAdj, ITemp3, TComp, PS.fntLegend);
                           }
                        //label aligned center
                    }
                    else if (PS.ITabular == 2)
                    {
                        // Mode 2 places the value two-thirds of the radius out, inside the wedge.
                        // The legend goes half a tabular height above it, using code 3.
                        XAdj = X + (int)(Math.Cos(xAng) * (XExplode / 1.5));
                        YAdj = Y - (int)(Math.Sin(yAng) * (YExplode / 1.5));
                        MLabl(Str_vData(J, I), XAdj, YAdj, 6, PS.fntTabular);
                        if (PS.ILegendLocation == 11) //Under Tabular
                        {
                            MLabl(EtitDispSel(J, PS.IAxisDim[1]), XAdj, YAdj - (int)(PS.fntTabular.Height / 2), 3, PS.fntLegend);
                        }
                    }
                    J = J + 1;
                }

                // Group title hit box covers the group's slot within the x-axis band; the band
                // height is passed third and the slot width fourth.
                PS.PlotGroupTitleBoxes[I].SetLocation(
                        PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW,
                        PS.XAxisBox.ITop,
                        PS.XAxisBox.IHeight,
                        IBGrpW - IBGrpSpc
                        );
                I++;
            }
            PS.fntTabular.foreColor = oTabColor;
            PS.fntLegend.foreColor = oLegendColor;
        }

        /// <summary>
        /// Pulls an end angle toward 0, 180 or 360, whichever bounds its quadrant, by 0.6 × |cos|
        /// of its distance from that mark, so multiples of 90 stay fixed. Example: 45 is in
        /// quadrant 1, so AngStrV = 45 and AngSum = -0.6 × 0.707 = -0.424, giving about 25.9. For
        /// 135 in quadrant 2, AngStrV = 180 - 135 = 45 and AngSum = +0.424, giving about 154.1.
        /// </summary>
        private double AdjustAng(double AngEnd)
        /*
        ----------------------------------------------------------------------------------
                                    Function : AdjustAng
        ----------------------------------------------------------------------------------
                    This returns the adjusted angle due to  perspective. (i.e. 180
                    degrees is in the bottom center of
                     the pie and the line from the center going out to it should
                    represent 180 degrees of the data (not exactly, but close))
        ----------------------------------------------------------------------------------
        */
        {
            double AngStrV;
            double AngSum = 0.6;
            double[] AAdj = new double[] { 0, 90, 180, 270, 360 };
            int I;

            // Quadrant index runs 1 to 4; the boundaries 90, 180 and 270 fall into the lower
            // quadrant.
            if (AngEnd <= 90) I = 1;
            else if (AngEnd <= 180) I = 2;
            else if (AngEnd <= 270) I = 3;
            else I = 4;
            if (I == 2 || I == 4)
            {
                AngStrV = AAdj[I] - AngEnd;
            }
            else
            {
                AngSum = AngSum * -1;
                AngStrV = AngEnd - AAdj[I - 1];
            }
            AngSum = Math.Abs(Math.Cos(AngEnd/180*Math.PI)) * AngSum;
            return AngEnd + AngSum * AngStrV;
        }

        /// <summary>
        /// Draws the x-axis box, then one title per member of the group dimension IAxisDim[2], laid
        /// out by IPlotGroupDirection (0, 1 or 2; any other value draws only the box). Each title
        /// also becomes the tooltip of that group's title box when the box exists.
        /// </summary>
        public override void DrawTitles()
        /*
                    Draws titles at bottom of view page under each group
        */
        {
            int I;
            int YS;
            string cStr = "";
            string cStr2 = "";

            PS.XAxisBox.Draw();

            if (PS.IPlotGroupDirection == 0) //horizontal
            {
                for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
                {
                    // One line: the name is abbreviated to the group width, centered in the slot
                    // by its measured width (YS is the horizontal position), and drawn at the
                    // frame's bottom edge. Two lines: each half is centered on its own width,
                    // starting at the x-axis box top, with the second one font height lower.
                    if (NumXAxisLines == 1)
                    {
                        cStr = Abrev(EtitDispSel(I, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font);
                        YS = (int)(PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc - (PS.PlotObj.MeasureString(cStr.Trim(), PS.fntXAxis.font).Width)) / 2f);
                        MLabl(cStr, YS, PS.FrameBox.ITop + PS.FrameBox.IHeight, 0, PS.fntXAxis);
                    }
                    else
                    {
                        Abrev2Lines(EtitDispSel(I, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref cStr, ref cStr2);
                        YS = (int)(PS.PlotAreaBox.ILeft + ((I - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - (PS.PlotObj.MeasureString(cStr.Trim(), PS.fntXAxis.font).Width)) / 2f);
                        MLabl(cStr, YS, PS.XAxisBox.ITop, 0, PS.fntXAxis);
                        YS = (int)(PS.PlotAreaBox.ILeft + ((I - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - (PS.PlotObj.MeasureString(cStr2.Trim(), PS.fntXAxis.font).Width)) / 2f);
                        MLabl(cStr2, YS, PS.XAxisBox.ITop + PS.fntXAxis.Height, 0, PS.fntXAxis);
                    }
                    if (PS.PlotGroupTitleBoxes[I] != null)
                        PS.PlotGroupTitleBoxes[I].strToolTip = EtitDispSel(I, PS.IAxisDim[2]);
                }
            }
            else if (PS.IPlotGroupDirection == 1) //vertical
            {
                for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
                {
                    cStr = EtitDispSel(I, PS.IAxisDim[2]);
                    // Vertical text is centered using the font height as its width.
                    YS = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc - PS.fntXAxis.font.Height) / 2;
                    MLablVert2(cStr, YS, PS.FrameBox.ITop + PS.FrameBox.IHeight, 0, PS.fntXAxis);
                    if (PS.PlotGroupTitleBoxes[I] != null)
                        PS.PlotGroupTitleBoxes[I].strToolTip = EtitDispSel(I, PS.IAxisDim[2]);
                }
            }
            else if (PS.IPlotGroupDirection == 2) //diagonal
            {
                for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
                {
                    cStr = EtitDispSel(I, PS.IAxisDim[2]);
                    // Diagonal text is anchored by its top-right corner at the slot center.
                    YS = PS.PlotAreaBox.ILeft + ((I - 1) * IBGrpW) + ((IBGrpW - IBGrpSpc) / 2);
                    MLablDiagonal(cStr, YS, PS.FrameBox.ITop + PS.FrameBox.IHeight, LabelPoint.TopRight, PS.fntXAxis);
                    if (PS.PlotGroupTitleBoxes[I] != null)
                        PS.PlotGroupTitleBoxes[I].strToolTip = EtitDispSel(I, PS.IAxisDim[2]);
                }
            }
        }

        /// <summary>
        /// Clears the frame's 3D flag before each draw, so the pie plot's frame is drawn flat.
        /// </summary>
        public override void DrawFrame()
        {
            PS.FrameBox.I3D = 0;
            PS.FrameBox.Draw();
        }

    }
}
