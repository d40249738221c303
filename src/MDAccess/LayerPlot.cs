/*
 * Draws a stacked layer chart in which every layer J is a band running from the centre of one
 * group to the centre of the next. Positive values stack upward from the zero axis IZAxis and
 * negative values stack downward. DrawPieces walks each adjacent pair of groups K and K+1, first
 * calling NegLayers for the pair and then stacking the positive sections, and finishes with a
 * second pass that redraws the positive front faces. Both methods keep two running screen y
 * values, one per group edge, and subtract each section's pixel height from them as they go. They
 * also place 20x20 piece boxes at section corners, and DrawPieces places one title box per group.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using MDGenSubs;

namespace MDAccess
{
    public class LayerPlot : VSBPlot {

        /// <summary>
        /// Registers this plot with the base model as the layer type and marks it as not a series
        /// plot; the base constructor has already run by this point.
        /// </summary>
        public LayerPlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI) {
            PM.IPTy = PlotTypeCode.Layers;
            PM.bPlotTypeSeries = false;
        }

        // Draws the positive layers; the negative layers of each group
        // are drawn by the subroutine 'NegLayers'.
        public override void DrawPieces() {
            // These are only starting defaults: SetPlotPieceColors receives the colours, pen and
            // marker string by ref for each layer, and whatever it leaves carries into the next
            // layer.
            int K, J, I;
            Color LayerColor;
            Color mOutlineColor = Color.White;
            Color mTopColor = Color.DarkGray;
            Pen mLayerPen = PS.OutlinePen;
            string sMW = "";
            // Polygons use indices 1 to 5 only: four corners plus a fifth point repeating the
            // first to close the shape, so index 0 stays unused.
            Point[] cPoint = new Point[6];
            //****************
            SetPlotPieceUnitValuesStacked();
            // Each K draws the band between group K and K+1, so the loop stops one short of
            // NBGrps; with a single group nothing is drawn and only the title box after the loop
            // is placed.
            for (K = 1; K < NBGrps; K++) {
                if (PS.IUserSetScale1 == 1) {
                    // Both groups this section spans go through UserScaleTrim2 before their IDataU
                    // values are read below.
                    UserScaleTrim2(0, K, false);
                    UserScaleTrim2(0, K + 1, false);
                } //PS.IUserSetScale_1 == 1

                //P/T: Draw negative layers
                NegLayers(K);

                // The negative parts for this pair have just been drawn by NegLayers. Both running
                // values start at the zero axis; screen y grows downward, so subtracting a height
                // moves up and each layer sits on top of the one before it.
                int iRollingSumAtThisGrp = IZAxis;
                int iRollingSumAtNxtGrp = IZAxis;
                for (J = 1; J <= NBars; J++) {
                    // iLft is the centre of group K's bar slot: its left edge plus half the slot
                    // width without spacing. Example: ILeft 50, IBGrpW 40, IBGrpSpc 10 and K 2
                    // give 50 + 40 + 15 = 105, and the band ends at 145, the centre of group 3.
                    int iLft = PS.PlotAreaBox.ILeft + ((K - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2);
                    LayerColor = GetColor(IGetColorNumber(J));
                    SetPlotPieceColors(LayerColor, ref mTopColor, ref mOutlineColor, ref mLayerPen, J, ref sMW);

                    // Negative values are clamped to zero height here; NegLayers draws them below
                    // the axis instead.
                    int iPosIDAtThisGrp = IDataU[J, K];
                    if (iPosIDAtThisGrp < 0) iPosIDAtThisGrp = 0;
                    int iPosIDAtNxtGrp = IDataU[J, K + 1];
                    if (iPosIDAtNxtGrp < 0) iPosIDAtNxtGrp = 0;

                    // A layer is drawn when its raw value is positive at either edge; a
                    // zero-height edge collapses the band to a point on that side.
                    if (vData[J, K] > 0 || vData[J, K + 1] > 0) {
                        if (PS.I3D == 1) {
                            // 3D Top                    
                            cPoint[1].X = iLft;
                            // 3D top: a parallelogram from the top of this section at both edges,
                            // shifted right by IDepthRight and up by IDepthUp.
                            cPoint[1].Y = iRollingSumAtThisGrp - iPosIDAtThisGrp;
                            cPoint[2].X = iLft + IBGrpW;
                            cPoint[2].Y = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                            cPoint[3].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[3].Y = iRollingSumAtNxtGrp - (iPosIDAtNxtGrp + PS.IDepthUp);
                            cPoint[4].X = iLft + PS.IDepthRight;
                            cPoint[4].Y = iRollingSumAtThisGrp - (iPosIDAtThisGrp + PS.IDepthUp);
                            cPoint[5].X = cPoint[1].X;
                            cPoint[5].Y = cPoint[1].Y;

                            MPolygon(5, ref cPoint, mLayerPen, mTopColor, 1, PS.IShadeSides, mOutlineColor, 1, "");

                            // The right-hand 3D side is drawn only for the last pair, closing the
                            // far end of the band.
                            if (K == NBGrps - 1) {
                                // 3D Right Side (At Grp nx)                    
                                cPoint[1].X = iLft + IBGrpW;
                                cPoint[1].Y = iRollingSumAtNxtGrp;
                                cPoint[2].X = iLft + IBGrpW + PS.IDepthRight;
                                cPoint[2].Y = iRollingSumAtNxtGrp - PS.IDepthUp;
                                cPoint[3].X = iLft + IBGrpW + PS.IDepthRight;
                                cPoint[3].Y = iRollingSumAtNxtGrp - (iPosIDAtNxtGrp + PS.IDepthUp);
                                cPoint[4].X = iLft + IBGrpW;
                                cPoint[4].Y = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                                cPoint[5].X = cPoint[1].X;
                                cPoint[5].Y = cPoint[1].Y;

                                MPolygon(5, ref cPoint, mLayerPen, mTopColor, 1, PS.IShadeSides, mOutlineColor, 2, "");
                            }

                        } // I3D == 1

                        // Front Side
                        cPoint[1].X = iLft;
                        // Front face example: IZAxis 300 with heights 40 at K and 20 at K+1 gives
                        // corners (iLft,300), (iLft+IBGrpW,300), (iLft+IBGrpW,280) and (iLft,260).
                        cPoint[1].Y = iRollingSumAtThisGrp;
                        cPoint[2].X = iLft + IBGrpW;
                        cPoint[2].Y = iRollingSumAtNxtGrp;
                        cPoint[3].X = iLft + IBGrpW;
                        cPoint[3].Y = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                        cPoint[4].X = iLft;
                        cPoint[4].Y = iRollingSumAtThisGrp - iPosIDAtThisGrp;
                        cPoint[5].X = cPoint[1].X;
                        cPoint[5].Y = cPoint[1].Y;

                        // Group 1's box is set only on the first pair; every later box is set as
                        // the right edge of the pair before it. Each box is 20x20, centred on the
                        // section's top corner.
                        if (K == 1) {
                            PS.PlotPieceBoxes[J, K].SetLocation(iLft - 10,  iRollingSumAtThisGrp - iPosIDAtThisGrp - 10, 20, 20);
                        }

                        // bLayerFillTypes is raised only around the front-face MPolygon call when
                        // a hatch brush is built, and is cleared right after so the other polygons
                        // are drawn without it.
                        PS.bLayerFillTypes = false;
                        // A negative value at the next group keeps the box NegLayers placed at the
                        // bottom of that negative section.
                        if (IDataU[J, K + 1] >= 0) {
                            PS.PlotPieceBoxes[J, K + 1].SetLocation(iLft + IBGrpW - 10, iRollingSumAtNxtGrp - iPosIDAtNxtGrp - 10, 20, 20);
                        }

                        if (PS.bUseFillTypes) {
                            // Fill styles cycle by layer: with MaxFillTypes 6, layer 7 uses
                            // FillTypeOrd[0] like layer 1. The hatch is drawn in the layer colour
                            // on white.
                            mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup],
                            GetColor(IGetColorNumber(J)), Color.White);
                            PS.bLayerFillTypes = true;

                        }
                        MPolygon(5, ref cPoint, mLayerPen, LayerColor, 1, PS.IShadeFront, mOutlineColor, 1, sMW);
                        PS.bLayerFillTypes = false;

                        // Moves both running tops up by this layer's heights, so the next layer
                        // starts where this one ends.
                        iRollingSumAtThisGrp = iRollingSumAtThisGrp - iPosIDAtThisGrp;
                        iRollingSumAtNxtGrp = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                    }
                } //J

                //P/T: Add X-axis labels
                PS.PlotGroupTitleBoxes[K].SetLocation(PS.PlotAreaBox.ILeft + (K - 1) * IBGrpW, PS.XAxisBox.ITop, PS.XAxisBox.IHeight, IBGrpW - IBGrpSpc);
            } //K
            // The group loop stops at NBGrps - 1, so the last group's title box is placed here.
            PS.PlotGroupTitleBoxes[NBGrps].SetLocation(PS.PlotAreaBox.ILeft + (NBGrps - 1) * IBGrpW, PS.XAxisBox.ITop, PS.XAxisBox.IHeight, IBGrpW - IBGrpSpc);

            // Second pass: redraws the positive front faces, and the last right side in 3D, after
            // the negative layers and 3D tops of every pair exist, so these faces are drawn over
            // them. Unlike the first pass it tests pixel heights, so a positive value scaled to
            // zero pixels is skipped here.
            for (K = 1; K < NBGrps; K++) {
                int iRollingSumAtThisGrp = IZAxis;
                int iRollingSumAtNxtGrp = IZAxis;
                for (J = 1; J <= NBars; J++) {
                    int iLft = PS.PlotAreaBox.ILeft + ((K - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2);
                    LayerColor = GetColor(IGetColorNumber(J));
                    SetPlotPieceColors(LayerColor, ref mTopColor, ref mOutlineColor, ref mLayerPen, J, ref sMW);
                    int iPosIDAtThisGrp = IDataU[J, K];
                    if (iPosIDAtThisGrp < 0) iPosIDAtThisGrp = 0;
                    int iPosIDAtNxtGrp = IDataU[J, K + 1];
                    if (iPosIDAtNxtGrp < 0) iPosIDAtNxtGrp = 0;

                    if (iPosIDAtThisGrp > 0 || iPosIDAtNxtGrp > 0) {
                        // Front Side
                        cPoint[1].X = iLft;
                        // This is the same quadrilateral as in the first pass, with the corners
                        // listed in the other order.
                        cPoint[1].Y = iRollingSumAtThisGrp;
                        cPoint[2].X = iLft;
                        cPoint[2].Y = iRollingSumAtThisGrp - iPosIDAtThisGrp;
                        cPoint[3].X = iLft + IBGrpW;
                        cPoint[3].Y = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                        cPoint[4].X = iLft + IBGrpW;
                        cPoint[4].Y = iRollingSumAtNxtGrp;
                        cPoint[5].X = cPoint[1].X;
                        cPoint[5].Y = cPoint[1].Y;

                        if (PS.bUseFillTypes) {
                            mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup],
                            GetColor(IGetColorNumber(J)), Color.White);
                            PS.bLayerFillTypes = true;
                        }

                        MPolygon(5, ref cPoint, mLayerPen, LayerColor, 1, PS.IShadeFront, mOutlineColor, 1, sMW);
                        PS.bLayerFillTypes = false;

                        if (PS.I3D == 1 && K == NBGrps - 1) {
                            // Right Side (At Grp nx)                    
                            cPoint[1].X = iLft + IBGrpW;
                            cPoint[1].Y = iRollingSumAtNxtGrp;
                            cPoint[2].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[2].Y = iRollingSumAtNxtGrp - PS.IDepthUp;
                            cPoint[3].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[3].Y = iRollingSumAtNxtGrp - (iPosIDAtNxtGrp + PS.IDepthUp);
                            cPoint[4].X = iLft + IBGrpW;
                            cPoint[4].Y = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                            cPoint[5].X = cPoint[1].X;
                            cPoint[5].Y = cPoint[1].Y;

                            MPolygon(5, ref cPoint, mLayerPen, mTopColor, 1, PS.IShadeSides, mOutlineColor, 2, "");
                        } //I3D == 1 && K == NBGrps - 1

                        iRollingSumAtThisGrp = iRollingSumAtThisGrp - iPosIDAtThisGrp;
                        iRollingSumAtNxtGrp = iRollingSumAtNxtGrp - iPosIDAtNxtGrp;
                    }
                } //J
            } //K
        }

        // Draws the negative parts of the layers between group I and group I + 1.
        // The magnitudes of the negative values are first added to IZAxis to find
        // the bottom of the stack; the sections are then drawn from the bottom
        // value upward.
        public void NegLayers(int I) {
            Color LayerColor;
            Color mOutlineColor = Color.White;
            Color mTopColor = Color.DarkGray;
            Pen mLayerPen = PS.OutlinePen;
            string sMW = "";
            // Both running values start on the zero axis; the first loop moves them down to the
            // bottom of the negative stack.
            int iRollingSumAtThisGrp = IZAxis;
            int iRollingSumAtNxtGrp = IZAxis;
            int iNegIDAtThisGrp, iNegIDAtNxtGrp, iLft;
            Point[] cPoint = new Point[6];

            //-----------------------------------------------------------------------
            // Adds the magnitudes of the negative sections

            for (int J = 1; J <= NBars; J++) {
                iNegIDAtThisGrp = IDataU[J, I];
                // Positive values count as zero height in the negative stack.
                if (iNegIDAtThisGrp > 0) iNegIDAtThisGrp = 0;
                iNegIDAtNxtGrp = IDataU[J, I + 1];
                if (iNegIDAtNxtGrp > 0) iNegIDAtNxtGrp = 0;

                // Example: IZAxis 300 with layer 1 at -10 px and layer 2 at -20 px gives a
                // starting bottom of 330. A layer that is negative at one edge only adds zero on
                // its other edge.
                if (iNegIDAtThisGrp < 0 || iNegIDAtNxtGrp < 0) {
                    iRollingSumAtThisGrp = iRollingSumAtThisGrp + Math.Abs(iNegIDAtThisGrp);
                    iRollingSumAtNxtGrp = iRollingSumAtNxtGrp + Math.Abs(iNegIDAtNxtGrp);
                }
            }

            //-------------------------------------------------------------------
            // Process sections starting with the bottom value and moving upward

            for (int J = NBars; J >= 1; J--) {
                // Walking J from NBars down to 1 puts the last layer lowest. In the example, layer
                // 2 spans 330 to 310 and layer 1 spans 310 to 300, ending on the zero axis.
                iLft = PS.PlotAreaBox.ILeft + ((I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2);
                LayerColor = GetColor(IGetColorNumber(J));
                SetPlotPieceColors(LayerColor, ref mTopColor, ref mOutlineColor, ref mLayerPen, J, ref sMW);
                iNegIDAtThisGrp = IDataU[J, I];
                if (iNegIDAtThisGrp > 0) iNegIDAtThisGrp = 0;
                iNegIDAtNxtGrp = IDataU[J, I + 1];
                if (iNegIDAtNxtGrp > 0) iNegIDAtNxtGrp = 0;

                if (iNegIDAtThisGrp < 0 || iNegIDAtNxtGrp < 0) {
                    //has -ve default so need +ve oppo
                    iNegIDAtThisGrp = -iNegIDAtThisGrp;
                    iNegIDAtNxtGrp = -iNegIDAtNxtGrp;

                    //3D Top
                    if (PS.I3D == 1) {
                        // The 3D top sits on the zero axis across the whole span. It is drawn only
                        // during layer 1's turn, so it appears only when layer 1 itself has a
                        // negative part at one of the edges.
                        if (J == 1) {
                            // Don't need to do this every time
                            cPoint[1].X = iLft;
                            cPoint[1].Y = IZAxis;
                            cPoint[2].X = iLft + PS.IDepthRight;
                            cPoint[2].Y = IZAxis - PS.IDepthUp;
                            cPoint[3].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[3].Y = IZAxis - PS.IDepthUp;
                            cPoint[4].X = iLft + IBGrpW;
                            cPoint[4].Y = IZAxis;
                            cPoint[5].X = iLft;
                            cPoint[5].Y = IZAxis;
                            MPolygon(5, ref cPoint, mLayerPen, mTopColor, 1, PS.IShadeSides, mOutlineColor, 1, "");
                        }

                        // At the last pair, the right 3D side runs from this section's bottom on
                        // the right edge up by its height.
                        if (I == NBGrps - 1) {
                            // 3D Right Side (At Grp nx)                    
                            cPoint[1].X = iLft + IBGrpW;
                            cPoint[1].Y = iRollingSumAtNxtGrp - iNegIDAtNxtGrp;
                            cPoint[2].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[2].Y = iRollingSumAtNxtGrp - (iNegIDAtNxtGrp + PS.IDepthUp);
                            cPoint[3].X = iLft + IBGrpW + PS.IDepthRight;
                            cPoint[3].Y = iRollingSumAtNxtGrp - PS.IDepthUp;
                            cPoint[4].X = iLft + IBGrpW;
                            cPoint[4].Y = iRollingSumAtNxtGrp;
                            cPoint[5].X = cPoint[1].X;
                            cPoint[5].Y = cPoint[1].Y;

                            MPolygon(5, ref cPoint, mLayerPen, mTopColor, 1, PS.IShadeSides, mOutlineColor, 2, "");
                        } //I == NBGrps - 1
                    } //I3D = 1

                    // Front face from the current bottom at both edges up by this section's
                    // heights.
                    cPoint[1].X = iLft;
                    cPoint[1].Y = iRollingSumAtThisGrp;
                    cPoint[2].X = iLft;
                    cPoint[2].Y = iRollingSumAtThisGrp - iNegIDAtThisGrp;
                    cPoint[3].X = iLft + IBGrpW;
                    cPoint[3].Y = iRollingSumAtNxtGrp - iNegIDAtNxtGrp;
                    cPoint[4].X = iLft + IBGrpW;
                    cPoint[4].Y = iRollingSumAtNxtGrp;
                    cPoint[5].X = cPoint[1].X;
                    cPoint[5].Y = cPoint[1].Y;

                    if (I == 1) {
                        // Negative piece boxes are centred on the section's lower corner rather
                        // than its top.
                        PS.PlotPieceBoxes[J, I].SetLocation(iLft - 10, iRollingSumAtThisGrp - 10, 20, 20);
                    }

                    // The right-edge box is set for every negative section; the positive pass
                    // leaves it alone while that value stays negative.
                    PS.PlotPieceBoxes[J, I + 1].SetLocation(iLft + IBGrpW - 10, iRollingSumAtNxtGrp - 10, 20, 20);

                    if (PS.bUseFillTypes) {
                        mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup],
                        GetColor(IGetColorNumber(J )), Color.White);
                        PS.bLayerFillTypes = true;
                    } //bUseFillTypes

                    MPolygon(5, ref cPoint, mLayerPen, LayerColor, 1, PS.IShadeFront, mOutlineColor, 1, sMW);
                    PS.bLayerFillTypes = false;

                    // Moves both running values up by this section's heights, ready for the layer
                    // above it.
                    iRollingSumAtThisGrp = iRollingSumAtThisGrp - iNegIDAtThisGrp;
                    iRollingSumAtNxtGrp = iRollingSumAtNxtGrp - iNegIDAtNxtGrp;
                } //IDataU[J, I] < 0 || IDataU[J, I + 1] < 0
            } //J
        }
    }
}
