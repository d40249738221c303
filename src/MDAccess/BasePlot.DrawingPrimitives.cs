/*
 * Draws the basic shapes of a plot: point markers, single segments and polylines with dash styles,
 * bars with optional 3-D faces and gradient fills, text labels in horizontal, vertical, rotated
 * and diagonal form, and pie wedges with a 3-D rim and explode offsets. Most methods take
 * coordinates relative to PS.LocBox and add its ILeft/ITop before drawing on PS.PlotObj. The label
 * methods first work out ICurrentX/ICurrentY from an anchor code, then call MBar for the
 * background box, then draw the string. Pens passed in are changed in place (width, dash style,
 * line join), and the shared mBrush field is overwritten by bars, labels and wedges.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using MDGenSubs;


namespace MDAccess
{
    public partial class BasePlot
    {
        /// <summary>
        /// Draws a marker centred on an absolute point. IMarkI is 1-based: 1 selects PS.MarkOrd[0],
        /// and larger numbers wrap modulo frmMain.MaxMarkTypes, so line numbers past the last
        /// marker type reuse the sequence from the start.
        /// </summary>
        public void MarkAbs(int ILeft, int ITop, int IMarkI, Pen mPen)
        {
            mPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            int IMarkType = IMarkI - 1;
            MarkActual(ILeft, ITop, PS.MarkOrd[IMarkType % frmMain.MaxMarkTypes], mPen, false);
        }


        /// <summary>
        /// Draws one marker glyph of fixed size, spanning ILeft±5 and ITop±5, centred on the given
        /// point. IMark picks the shape (0 to 8). Any other value draws nothing. With bRelPosition
        /// the point is taken as relative to PS.LocBox and shifted into absolute coordinates first.
        /// </summary>
        public void MarkActual(int ILeft, int ITop, int IMark, Pen mPen, bool bRelPosition)
        {
            int IRadius, IDiameter;
            IRadius = 5;
            IDiameter = IRadius * 2;
            Point[] Points;
            // Miter joins make the corners of the polyline glyphs come to sharp points instead of
            // being rounded or cut off.
            mPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            if (bRelPosition)
            {
                ILeft += PS.LocBox.ILeft;
                ITop += PS.LocBox.ITop;
            }
            switch (IMark)
            {
                // DrawLines joins consecutive points, so going corner to corner, back to the
                // centre and then along the other diagonal draws the whole X in one stroke.
                case 0:   // x
                    Points = new Point[5];
                    Points[0] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[1] = new Point(ILeft + IRadius, ITop + IRadius); ;
                    Points[2] = new Point(ILeft, ITop);
                    Points[3] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[4] = new Point(ILeft + IRadius, ITop - IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;
                case 1: // square
                    PS.PlotObj.DrawRectangle(mPen, ILeft - IRadius, ITop - IRadius, IDiameter, IDiameter);
                    break;
                // Triangle pointing up. The last two points retrace the first edge, so the
                // starting vertex is drawn as a mitered join rather than as two loose line ends.
                // The diamond, the two-diagonal shapes, the vee and the right-pointing triangle
                // below use the same retrace.
                case 2: // ^
                    Points = new Point[5];
                    Points[0] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[1] = new Point(ILeft, ITop - IRadius);
                    Points[2] = new Point(ILeft + IRadius, ITop + IRadius);
                    Points[3] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[4] = new Point(ILeft, ITop - IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;

                case 3: // circle
                    PS.PlotObj.DrawEllipse(mPen, ILeft - IRadius, ITop - IRadius, IDiameter, IDiameter);
                    break;

                case 4: // diamond
                    Points = new Point[6];
                    Points[0] = new Point(ILeft - IRadius, ITop);
                    Points[1] = new Point(ILeft, ITop - IRadius);
                    Points[2] = new Point(ILeft + IRadius, ITop);
                    Points[3] = new Point(ILeft, ITop + IRadius);
                    Points[4] = new Point(ILeft - IRadius, ITop);
                    Points[5] = new Point(ILeft, ITop - IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;

                // Traces top edge, diagonal, bottom edge, the other diagonal and the top edge
                // again. The result is both diagonals closed by the top and bottom edges.
                case 5:  // box
                    Points = new Point[6];
                    Points[0] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[1] = new Point(ILeft + IRadius, ITop - IRadius); ;
                    Points[2] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[3] = new Point(ILeft + IRadius, ITop + IRadius);
                    Points[4] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[5] = new Point(ILeft + IRadius, ITop - IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;

                // Downward-pointing triangle: the top edge, then down to the apex below the
                // centre, then back up.
                case 6: // vee
                    Points = new Point[5];
                    Points[0] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[1] = new Point(ILeft + IRadius, ITop - IRadius); ;
                    Points[2] = new Point(ILeft, ITop + IRadius);
                    Points[3] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[4] = new Point(ILeft + IRadius, ITop - IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;

                // Traces both diagonals joined by the right and left vertical edges, ending on the
                // first diagonal again.
                case 7: // x with horizontals drawn too
                    Points = new Point[6];
                    Points[0] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[1] = new Point(ILeft + IRadius, ITop + IRadius); ;
                    Points[2] = new Point(ILeft + IRadius, ITop - IRadius);
                    Points[3] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[4] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[5] = new Point(ILeft + IRadius, ITop + IRadius);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;

                // Triangle with its apex at the right, at mid height, and its base along the left
                // edge.
                case 8: // <
                    Points = new Point[5];
                    Points[0] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[1] = new Point(ILeft + IRadius, ITop); ;
                    Points[2] = new Point(ILeft - IRadius, ITop - IRadius);
                    Points[3] = new Point(ILeft - IRadius, ITop + IRadius);
                    Points[4] = new Point(ILeft + IRadius, ITop);
                    PS.PlotObj.DrawLines(mPen, Points);
                    break;
            }
        }

        /// <summary>
        /// Draws one straight segment from a LocBox-relative start through the offset (IWid,
        /// IHght), with optional markers at start, end and midpoint. The dash style comes from
        /// PS.LineTypeOrd for this line number. The pen's dash style is reset to solid before
        /// returning, so the caller's pen is not left dashed.
        /// </summary>
        public void PlotPieceLine(int ILeftI, int ITopI, int IWid, int IHght, Pen mPen,
            int LineNumberI, bool bUseLineTypes, bool bMarkStart, bool bMarkEnd, bool bMarkMiddle)
        {
            int ILeft, ITop;
            // Zero-based index for PS.LineTypeOrd, derived from the 1-based LineNumberI in the
            // same way MarkAbs derives its marker index.
            int IMarkType = LineNumberI - 1;

            ILeft = PS.LocBox.ILeft + ILeftI;
            ITop = PS.LocBox.ITop + ITopI;

            // Pen width is the configured thickness plus one, so a thickness of 0 still gives a
            // 1-pixel line. The width is set before the markers are drawn, so they use it too.
            mPen.Width = (float)(PS.ILineThickness + 1);
            if (PS.bUseLineMarks)
            {
                if (bMarkStart)
                    MarkAbs(ILeft, ITop, LineNumberI, mPen);
                if (bMarkEnd)
                    MarkAbs(ILeft + IWid, ITop + IHght, LineNumberI, mPen);
                // The midpoint uses integer division. For example, IWid 7 and IHght -5 put the
                // mark at +3 and -2 from the start.
                if (bMarkMiddle)
                    MarkAbs(ILeft + IWid / 2, ITop + IHght / 2, LineNumberI, mPen);
            }

            // The else below pairs with this if, because the switch is the if's whole body.
            // Line-type values outside 0 to 4 leave the pen's current dash style unchanged.
            if (bUseLineTypes)
            switch (PS.LineTypeOrd[IMarkType % frmMain.MaxLineTypes])
            {
                case 0:
                    mPen.DashStyle = DashStyle.Solid;
                    break;
                case 1:
                    mPen.DashStyle = DashStyle.Dash;
                    break;
                case 2:
                    mPen.DashStyle = DashStyle.Dot;
                    break;
                case 3:
                    mPen.DashStyle = DashStyle.DashDot;
                    break;
                case 4:
                    mPen.DashStyle = DashStyle.DashDotDot;
                    break;
            }
            else
                mPen.DashStyle = DashStyle.Solid;

            // The markers were drawn first, so the line is painted over them.
            PS.PlotObj.DrawLine(mPen, ILeft, ITop, ILeft + IWid, ITop + IHght);
            MLine(ILeftI, ITopI, IWid, IHght, mPen);
            mPen.DashStyle = DashStyle.Solid;
        }


        
        /// <summary>
        /// Draws a whole series as one polyline or curve through absolute points (no LocBox
        /// offset), then optionally a marker on every point. Fewer than two points draws no line,
        /// but markers are still drawn for a single point.
        /// </summary>
        public void PlotPieceWholeLine(Point[] Pts, Pen mPen, int LineNumberI, bool bUseLineTypes, bool bUseMarks)
        {
            int IMarkType = LineNumberI - 1;

            mPen.Width = (float)(PS.ILineThickness + 1);

            if (bUseLineTypes)
            {
                int lineTyp = PS.LineTypeOrd[IMarkType % frmMain.MaxLineTypes];
                switch (lineTyp)
                {
                    case 0:
                        mPen.DashStyle = DashStyle.Solid;
                        break;
                    case 1:
                        mPen.DashStyle = DashStyle.Dash;
                        break;
                    case 2:
                        mPen.DashStyle = DashStyle.Dot;
                        break;
                    case 3:
                        mPen.DashStyle = DashStyle.DashDot;
                        break;
                    case 4:
                        mPen.DashStyle = DashStyle.DashDotDot;
                        break;
                }
            }
            else
                mPen.DashStyle = DashStyle.Solid;

            mPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            if (Pts.Length > 1)
            {
                // DrawCurve draws a smooth spline through the points instead of straight segments
                // between them.
                if (PS.bUseCurvedLines)
                {
                    PS.PlotObj.DrawCurve(mPen, Pts);
                }
                else
                {
                    PS.PlotObj.DrawLines(mPen, Pts);

                }
            }
            // The dash style is reset before the markers, so the markers are outlined solid even
            // on dashed lines. Drawing them after the line keeps them on top.
            mPen.DashStyle = DashStyle.Solid;
            if (bUseMarks)
            {
                //  paint the marks afterwards
                foreach (Point p in Pts)
                    MarkAbs(p.X, p.Y, LineNumberI, mPen);
            }
        }



        /// <summary>
        /// Draws a LocBox-relative rectangle with an optional 3-D right side and top, a solid or
        /// gradient fill, and an optional outline. Negative width or height is normalised so the
        /// rectangle covers the same span. The 3-D faces use PS.IDepthRight and PS.IDepthUp. They
        /// are drawn before the front fill, so the front face covers their inner edges.
        /// </summary>
        public void MBar(int ILeftI, int ITopI, int IWidI, int IHghtI, int IDepthUp, int IDepthRight, int IFill, int I3dF,
                        Color mcolor, int IShade, Color cShadeto, bool bBox, Pen oPen)
        {
            int ILeft, ITop, Hght, Width;
            Point[] Points = new Point[6];
            // C2 is the second colour for the 3-D faces. It stays dark gray unless the shade-to
            // colour differs clearly from the bar colour.
            Color C, C2;

            C = mcolor;
            C2 = Color.DarkGray;
            ILeft = PS.LocBox.ILeft + ILeftI;
            ITop = PS.LocBox.ITop + ITopI;
            Hght = IHghtI;
            Width = IWidI;
            mBrush = new SolidBrush(mcolor);
            // A negative height means the bar grows upward from ITopI. For example, ITopI 50 and
            // IHghtI -20 become a top of 30 and a height of 20. Both the relative top (used for
            // polygon points) and the absolute top (used for rectangles) are shifted.
            if (IHghtI < 0)
            {
                IHghtI = -IHghtI;
                Hght = IHghtI;
                ITopI -= Hght;
                ITop -= Hght;
            }
            // Same normalisation horizontally: ILeftI 40 with width -15 becomes left 25, width 15.
            if (IWidI < 0)
            {
                Width = -IWidI;
                ILeftI -= Width;
                ILeft -= Width;
            }

            // Polygon points are built from the relative coordinates and passed to MPolygon. Only
            // indices 1 to 5 are filled, and point 5 repeats point 1 to close the shape. This
            // polygon is the right side face: the front's right edge, pushed right by IDepthRight
            // and up by IDepthUp.
            if (I3dF == 1)
            {
                // When MDAGSubs.CloseColors reports the bar and shade colours as close, the side
                // faces keep dark gray.
                if (!MDAGSubs.CloseColors(mcolor, cShadeto))
                    C2 = cShadeto;
                PS.PlotObj.DrawRectangle(oPen, ILeft, ITop, Width, Hght);
                Points[1].X = ILeftI + Width;
                Points[1].Y = ITopI + Hght;
                Points[2].X = ILeftI + Width + PS.IDepthRight;
                Points[2].Y = ITopI + Hght - PS.IDepthUp;
                Points[3].X = ILeftI + Width + PS.IDepthRight;
                Points[3].Y = ITopI - PS.IDepthUp;
                Points[4].X = ILeftI + Width;
                Points[4].Y = ITopI;
                Points[5].X = Points[1].X;
                Points[5].Y = Points[1].Y;

                MPolygon(5, ref Points, oPen, C, IFill, 1, C2, 2, "");

                // Top face: the front's top edge and the same edge moved by the depth offsets.
                Points[1].X = ILeftI;
                Points[1].Y = ITopI;
                Points[2].X = ILeftI + Width;
                Points[2].Y = ITopI;
                Points[3].X = ILeftI + Width + PS.IDepthRight;
                Points[3].Y = ITopI - PS.IDepthUp;
                Points[4].X = ILeftI + PS.IDepthRight;
                Points[4].Y = ITopI - PS.IDepthUp;
                Points[5].X = Points[1].X;
                Points[5].Y = Points[1].Y;
                MPolygon(5, ref Points, oPen, C, IFill, 1, C2, 1, "");
            }
            if (IFill == 1)
            {
                // IShade 0 gives a plain solid rectangle. Any other value routes the front face
                // through MPolygon with the shade colour and PS.IGradientDirection.
                if (IShade == 0)
                    PS.PlotObj.FillRectangle(mBrush, ILeft, ITop, Width, Hght);
                else
                {                          //  draw rectangle from algorithm. No outline so only interior.
                    Points[1].X = ILeftI;
                    Points[1].Y = ITopI + Hght;
                    Points[2].X = ILeftI + Width;
                    Points[2].Y = ITopI + Hght;
                    Points[3].X = ILeftI + Width;
                    Points[3].Y = ITopI;
                    Points[4].X = ILeftI;
                    Points[4].Y = ITopI;
                    Points[5].X = Points[1].X;
                    Points[5].Y = Points[1].Y;
                    // Without bBox the polygon gets a transparent pen, so only the gradient
                    // interior shows.
                    oPen = bBox ? oPen : new Pen(Color.Transparent);
                    MPolygon(5, ref Points, oPen, mcolor, IFill, IShade, cShadeto, PS.IGradientDirection, "");
                }
            }
            // The outline is drawn last so the fill does not cover it.
            if (bBox)
                PS.PlotObj.DrawRectangle(oPen, ILeft, ITop, Width, Hght);
        }

        /// <summary>
        /// Draws a straight line whose start is relative to PS.LocBox and whose end is offset from
        /// the start by (IWid, IHght).
        /// </summary>
        public void MLine(int ILeftI, int ITopI, int IWid, int IHght, Pen mPen)
        {
            int ILeft, ITop;

            ILeft = PS.LocBox.ILeft + ILeftI;
            ITop = PS.LocBox.ITop + ITopI;

            PS.PlotObj.DrawLine(mPen, ILeft, ITop, ILeft + IWid, ITop + IHght);
        }

        /// <summary>
        /// Draws horizontal text with a background box. IRel says which point of the text box sits
        /// at the given position: 0 top-left, 1 bottom-left, 2 top-centre, 3 bottom-centre, 4
        /// middle-right, 5 middle-left, 6 centre, 7 bottom-right, 8 top-right. Other codes leave
        /// ICurrentX/ICurrentY as the previous label set them. Example: position 100,100, width 40,
        /// font height 12, IRel 3 gives a top-left of 80,88.
        /// </summary>
        public void MLabl(string strTxt, int IXPosI, int IYPosI, int IRel, fontClass mFont)
        {
            int ILeft, ITop, ITitleWid;

            ILeft = PS.LocBox.ILeft + IXPosI;
            ITop = PS.LocBox.ITop + IYPosI;

            ITitleWid = (int)(PS.PlotObj.MeasureString(strTxt, mFont.font).Width);

            if (IRel == 0) { ICurrentX = ILeft; ICurrentY = ITop; }
            else
                if (IRel == 1) { ICurrentX = ILeft; ICurrentY = ITop - mFont.Height; }
                else
                    if (IRel == 2) { ICurrentX = ILeft - ITitleWid / 2; ICurrentY = ITop; }
                    else
                        if (IRel == 3) { ICurrentX = ILeft - ITitleWid / 2; ICurrentY = ITop - mFont.Height; }
                        else
                            if (IRel == 4) { ICurrentX = ILeft - ITitleWid; ICurrentY = ITop - mFont.Height / 2; }
                            else
                                if (IRel == 5) { ICurrentX = ILeft; ICurrentY = ITop - mFont.Height / 2; }
                                else
                                    if (IRel == 6) { ICurrentX = ILeft - ITitleWid / 2; ICurrentY = ITop - mFont.Height / 2; }
                                    else
                                        if (IRel == 7) { ICurrentX = ILeft - ITitleWid; ICurrentY = ITop - mFont.Height; }
                                        else
                                            if (IRel == 8) { ICurrentX = ILeft - ITitleWid; ICurrentY = ITop; }



            // A transparent background yields 0, which MBar takes as "no fill". The box outline
            // still depends on mFont.bBox. A shade-to flag of 1 makes MBar draw a gradient.
            int iBackColorShadeto = mFont.bBackColorShadeto ? 1 : 0;
            int iBackColorTransparent = mFont.bBackColorTransparent ? 0 : 1;

            // MBar adds PS.LocBox itself, so the absolute text corner is turned back into relative
            // coordinates here. The box is exactly the measured text width by the font height, and
            // I3dF 0 means no 3-D faces are drawn.
            MBar(ICurrentX - PS.LocBox.ILeft, ICurrentY - PS.LocBox.ITop, ITitleWid, mFont.Height, 0, 0, iBackColorTransparent, 0, 
                                        mFont.backColor, iBackColorShadeto, mFont.backShadetoColor, mFont.bBox, new Pen(mFont.boxColor));
            mBrush = new SolidBrush(mFont.foreColor);
            PS.PlotObj.DrawString(strTxt, mFont.font, mBrush, ICurrentX, ICurrentY);
        }


        /// <summary>
        /// Replaces the whole drawing transform with a rotation by angle degrees about (cx, cy):
        /// move the pivot to the origin, rotate, move back. Any earlier transform is discarded.
        /// Angle 0 leaves the identity, which is how callers restore normal drawing.
        /// </summary>
        private void RotateAt(int cx, int cy, float angle)
        {
            PS.PlotObj.ResetTransform();
            PS.PlotObj.TranslateTransform(-cx, -cy, System.Drawing.Drawing2D.MatrixOrder.Append);
            PS.PlotObj.RotateTransform(angle, MatrixOrder.Append);
            PS.PlotObj.TranslateTransform(cx, cy, MatrixOrder.Append);

        }

        /// <summary>
        /// Like MLabl, but the text is drawn with the vertical direction flag, so the horizontal
        /// extent is the font height and the vertical extent is the measured string height. The
        /// measurement is limited to PS.PlotBox.IHeight. The anchor codes have the same meaning as
        /// in MLabl with the two extents swapped.
        /// </summary>
        public void MLablVert(string strTxt, int IXPosI, int IYPosI, int IRel, fontClass mFont)
        {

            int ILeft, ITop, ITitleHght;
            ILeft = PS.LocBox.ILeft + IXPosI;
            ITop = PS.LocBox.ITop + IYPosI;
            StringFormat drawFormat = new StringFormat();
            drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            ITitleHght = (int)(PS.PlotObj.MeasureString(strTxt, mFont.font, PS.PlotBox.IHeight, drawFormat).Height);

            if (IRel == 0) { ICurrentX = ILeft; ICurrentY = ITop; }
            else
                if (IRel == 1) { ICurrentX = ILeft; ICurrentY = ITop - ITitleHght; }
                else
                    if (IRel == 2) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop; }
                    else
                        if (IRel == 3) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop - ITitleHght; }
                        else
                            if (IRel == 4) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop - ITitleHght / 2; }
                            else
                                if (IRel == 5) { ICurrentX = ILeft; ICurrentY = ITop - ITitleHght / 2; }
                                else
                                    if (IRel == 6) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop - ITitleHght / 2; }
                                    else
                                        if (IRel == 7) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop - ITitleHght; }
                                        else
                                            if (IRel == 8) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop; }

            int iBackColorShadeto = mFont.bBackColorShadeto ? 1 : 0;
            int iBackColorTransparent = mFont.bBackColorTransparent ? 0 : 1;

            // The background bar is font height wide and text height tall, matching the vertical
            // text's box.
            MBar(ICurrentX - PS.LocBox.ILeft, ICurrentY - PS.LocBox.ITop, mFont.Height, ITitleHght, ITitleHght, 0, iBackColorTransparent, 0, 
                                            mFont.backColor, iBackColorShadeto, mFont.backShadetoColor, mFont.bBox,
                                            new System.Drawing.Pen(mFont.boxColor));
            mBrush = new SolidBrush(mFont.foreColor);
            PS.PlotObj.DrawString(strTxt, mFont.font, mBrush, ICurrentX, ICurrentY, drawFormat);
        }

        /// <summary>
        /// Draws text rotated 90° counterclockwise, so it reads bottom to top, starting from the
        /// anchor-derived point. For IRel 0 the start is ITop plus the text width, so the rotated
        /// text ends at ITop, which makes the given point the top-left of the box. The other codes
        /// mirror MLabl with width and height swapped.
        /// </summary>
        public void MLablVert2(string strTxt, int IXPosI, int IYPosI, int IRel, fontClass mFont)
        {

            int ILeft, ITop, ITitleWid;
            ILeft = PS.LocBox.ILeft + IXPosI;
            ITop = PS.LocBox.ITop + IYPosI;
            StringFormat drawFormat = new StringFormat();
            ITitleWid = (int)(PS.PlotObj.MeasureString(strTxt, mFont.font, PS.PlotBox.IHeight, drawFormat).Width);

            if (IRel == 0) { ICurrentX = ILeft; ICurrentY = ITop + ITitleWid; }
            else
                if (IRel == 1) { ICurrentX = ILeft; ICurrentY = ITop; }
                else
                    if (IRel == 2) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop + ITitleWid; }
                    else
                        if (IRel == 3) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop; }
                        else
                            if (IRel == 4) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop + ITitleWid / 2; }
                            else
                                if (IRel == 5) { ICurrentX = ILeft; ICurrentY = ITop + ITitleWid / 2; }
                                else
                                    if (IRel == 6) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop + ITitleWid / 2; }
                                    else
                                        if (IRel == 7) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop; }
                                        else
                                            if (IRel == 8) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop + ITitleWid; }

            int iBackColorShadeto = mFont.bBackColorShadeto ? 1 : 0;
            int iBackColorTransparent = mFont.bBackColorTransparent ? 0 : 1;

            // The negative height makes MBar flip the box upward from ICurrentY. For example,
            // ICurrentY 200 and width 60 give a box from 140 to 200, matching the upward-running
            // text. The box is drawn before the rotation, so it is axis-aligned.
            MBar(ICurrentX - PS.LocBox.ILeft, ICurrentY - PS.LocBox.ITop, mFont.Height, -ITitleWid, ITitleWid, 0, iBackColorTransparent, 0, 
                                            mFont.backColor, iBackColorShadeto, mFont.backShadetoColor,
                                            mFont.bBox, new System.Drawing.Pen(mFont.boxColor));
            mBrush = new SolidBrush(mFont.foreColor);
            // After a -90° rotation the text's baseline runs up the screen from the pivot and its
            // glyphs extend to the right by the font height, which is where the bar was drawn.
            RotateAt(ICurrentX, ICurrentY, -90);
            PS.PlotObj.DrawString(strTxt, mFont.font, mBrush, ICurrentX, ICurrentY, drawFormat);
            // Restores the unrotated transform so later drawing is not rotated.
            RotateAt(ICurrentX, ICurrentY, 0);
        }


        /// <summary>
        /// Stacks the characters of strTxt downward, one per row of font height, each drawn as a
        /// top-left-anchored MLabl at IXPos. Spaces are skipped but still advance the row. For
        /// example, "A B" puts A at IYStartPos and B two font heights lower.
        /// </summary>
        public void MLablVertical(string strTxt, int IXPos, int IYStartPos, int IRel, fontClass mFont)
        {
            int ITop;


            int Wid = strTxt.Length;
            for (int I = 0; I < Wid; I++)
            {
                ITop = IYStartPos + I * mFont.Height;
                if (strTxt.Substring(I, 1) != " ")
                {
                    MLabl(strTxt.Substring(I, 1), IXPos, ITop, 0, mFont);
                }
            }

        }

        /// <summary>
        /// Draws text and its background rotated 45° counterclockwise about the anchor-derived
        /// start point. sin(atan(1)) is sin 45°, about 0.707, which projects the text width and
        /// font height onto the screen axes. For example, a width of 100 gives an ITitleWid1 of 70.
        /// LabelPoint values without a branch here leave ICurrentX/ICurrentY from the previous
        /// label.
        /// </summary>
        public void MLablDiagonal(string strTxt, int IXPosI, int IYPosI, LabelPoint IRel, fontClass mFont)
        {

            int ILeft, ITop, ITitleWid;
            int ITitleWid1, ITitleHght;
            ILeft = PS.LocBox.ILeft + IXPosI;
            ITop = PS.LocBox.ITop + IYPosI;
            StringFormat drawFormat = new StringFormat();
            ITitleWid = (int)(PS.PlotObj.MeasureString(strTxt, mFont.font, PS.PlotBox.IHeight, drawFormat).Width);

            ITitleWid1 = (int)(ITitleWid * Math.Sin(Math.Atan(1)));
            ITitleHght = (int)(mFont.Height * Math.Sin(Math.Atan(1)));

            if (IRel == LabelPoint.TopMiddle) { ICurrentX = ILeft; ICurrentY = ITop + ITitleWid; }
            else
                if (IRel == LabelPoint.BottomLeft) { ICurrentX = ILeft - ITitleHght; ICurrentY = ITop - ITitleHght; }
                else
                    if (IRel == LabelPoint.BottomMiddle) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop - ITitleWid; }
                    else
                        if (IRel == LabelPoint.MiddleRight) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop + ITitleWid / 2; }
                        else
                            if (IRel == LabelPoint.MiddleLeft) { ICurrentX = ILeft; ICurrentY = ITop + ITitleWid / 2; }
                            else
                                if (IRel == LabelPoint.MiddleCenter) { ICurrentX = ILeft - mFont.Height / 2; ICurrentY = ITop - ITitleWid / 2; }
                                else
                                    if (IRel == LabelPoint.BottomRight) { ICurrentX = ILeft - mFont.Height; ICurrentY = ITop - ITitleWid; }
                                    else
                                        if (IRel == LabelPoint.TopRight) { ICurrentX = ILeft - ITitleWid1; ICurrentY = ITop + ITitleWid1; }

            int iBackColorShadeto = mFont.bBackColorShadeto ? 1 : 0;
            int iBackColorTransparent = mFont.bBackColorTransparent ? 0 : 1;

            // The rotation is set before MBar, so the background box is rotated with the text. It
            // is reset to 0 afterwards.
            RotateAt(ICurrentX, ICurrentY, -45);
            MBar(ICurrentX - PS.LocBox.ILeft, ICurrentY - PS.LocBox.ITop, ITitleWid, mFont.Height, ITitleWid, 0, iBackColorTransparent, 0, 
                                                        mFont.backColor, iBackColorShadeto, mFont.backShadetoColor, mFont.bBox,
                                                        new System.Drawing.Pen(mFont.boxColor));
            mBrush = new SolidBrush(mFont.foreColor);
            PS.PlotObj.DrawString(strTxt, mFont.font, mBrush, ICurrentX, ICurrentY, drawFormat);
            RotateAt(ICurrentX, ICurrentY, 0);
        }

        public bool IsWedgeExploded(int J, int I)
        {
            bool IsExplode = false;

            if (PS.IPieExplode == 1) IsExplode = true;
            else
                if (PS.IPieExplode == 2)
                {
                    if (J == -1 || I == -1)
                        IsExplode = true;
                    else
                        if (PS.IExplodeAxis == 1)
                            IsExplode = PS.ISeF_ExplodedPie.Get(MD.IseDBP(J, PS.IAxisDim[1]));
                        else
                            IsExplode = PS.ISeF_ExplodedPie.Get(MD.IseDBP(I, PS.IAxisDim[2]));
                }
            return IsExplode;
        }
        /// <summary>
        /// Draws an elliptical pie wedge centred relative to PS.LocBox. In 3-D mode it adds a rim
        /// of height IZHeight under the part of the arc between 0° and 180°, the lower half on
        /// screen, and, when wedges may be exploded, the cut sides. It then fills the top face and
        /// always outlines it. Angles are in degrees, measured clockwise from the positive x axis.
        /// </summary>
        public void MWedge(int IXCenter, int IYCenter, int IXRadius, int IYRadius, float AngStr, float SweepAng, int IZHeight, int IFill, int I3dF,
                            Color mcolor, Color DarkerColor, Color LighterColor, Pen oPen, string ImageFile)
        {
            Point Pt1, Pt2;
            Brush mDarkBrush;
            float I3dSweepAngle;
            I3dSweepAngle = SweepAng;

            IXCenter = PS.LocBox.ILeft + IXCenter;
            IYCenter = PS.LocBox.ITop + IYCenter;
            // Only the part of the sweep that falls below the centre line gets a rim. For example,
            // AngStr 150 with sweep 60 is clipped to a rim sweep of 30.
            if (I3dF == 1 && AngStr < 180)
            {
                if (AngStr + SweepAng > 180)
                    I3dSweepAngle = 180 - AngStr;
                if (PS.IShadeSides == 1)
                {  //  round nice shading
                    // The gradient runs from the rim bottom toward the right edge when the rim
                    // lies wholly before 90°. It runs toward the left edge when it starts at or
                    // past 90°, and toward the centre when it spans 90°.
                    if ((AngStr + I3dSweepAngle) < 90.0)
                    {
                        Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                        Pt2 = new Point(IXCenter + IXRadius, IYCenter);
                    }
                    else
                        if (AngStr >= 90.0)
                        {
                            Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                            Pt2 = new Point(IXCenter - IXRadius, IYCenter);
                        }
                        else
                        {
                            Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                            Pt2 = new Point(IXCenter, IYCenter);
                        }
                    mDarkBrush = new LinearGradientBrush(Pt1, Pt2, LighterColor, DarkerColor);
                }
                else mDarkBrush = new SolidBrush(DarkerColor);  //  gray at left top at front

                GraphicsPath GPath = new GraphicsPath();
                if (I3dSweepAngle > 0)
                {
                    try
                    {
                        // The rim outline is the upper arc, a drop of IZHeight, the same arc
                        // shifted down and traced backward, a rise back up, and a line to the
                        // first point. Using the end of PathPoints after each arc keeps the
                        // connecting lines on the arcs' actual endpoints.
                        GPath.AddArc(IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, I3dSweepAngle);
                        PointF[] Points2 = GPath.PathPoints;
                        PointF m = new PointF(Points2[Points2.Length - 1].X, Points2[Points2.Length - 1].Y + IZHeight);
                        GPath.AddLine(Points2[Points2.Length - 1], m);
                        GPath.AddArc(IXCenter - IXRadius, IYCenter - IYRadius + IZHeight, 2 * IXRadius, 2 * IYRadius, AngStr + I3dSweepAngle, -I3dSweepAngle);
                        Points2 = GPath.PathPoints;
                        PointF n = new PointF(Points2[Points2.Length - 1].X, Points2[Points2.Length - 1].Y - IZHeight);
                        GPath.AddLine(Points2[Points2.Length - 1], n);
                        GPath.AddLine(n, Points2[0]);
                        GPath.CloseFigure();

                        PS.PlotObj.FillPath(mDarkBrush, GPath);

                        // The rim is outlined in DarkerColor unless PS.IUseOutlineColor is
                        // nonzero, in which case the caller's pen is used. Any exception while
                        // building or drawing the rim is discarded, and drawing goes on with the
                        // top face.
                        mPen = oPen;
                        if (PS.IUseOutlineColor == 0)
                            mPen = new Pen(DarkerColor);
                        PS.PlotObj.DrawPath(mPen, GPath);
                    }
                    catch { };
                }
            }
            // IsWedgeExploded(-1,-1) is true whenever explode mode 1 or 2 is on. A full-circle
            // sweep has no cut sides, so it is excluded. These sides are drawn before the top
            // face, so the face covers their upper edges.
            if (I3dF == 1 && IsWedgeExploded(-1,-1) && Math.Abs(SweepAng) <= 359.98)
            {
                float SupplementAngStr = AngStr + SweepAng;
                if (AngStr>90f && AngStr<270f)
                {
                    // The same wedge described from its other end: start at the end angle with the
                    // negated sweep.
                    MWedgeInsideSide(IXCenter, IYCenter, IXRadius, IYRadius, SupplementAngStr, -SweepAng, IZHeight, DarkerColor, LighterColor, oPen);

                }
                if(SupplementAngStr < 90.0 || SupplementAngStr > 270.0)
                {
                    MWedgeInsideSide(IXCenter, IYCenter, IXRadius, IYRadius, AngStr, SweepAng, IZHeight, DarkerColor, LighterColor, oPen);
                }
            }
            if (IFill == 1)
            {
                // When fill types are in use, mBrush is left as already set and used unchanged.
                // Otherwise the face gets a vertical gradient from LighterColor at the bottom to
                // mcolor at the top, or a solid mcolor brush.
                if (!PS.bUseFillTypes)
                {
                    if (PS.IShadeFront == 1)
                    {
                        Pt1 = new Point(IXCenter, IYCenter + IYRadius);
                        Pt2 = new Point(IXCenter, IYCenter - IYRadius);
                        mBrush = new LinearGradientBrush(Pt1, Pt2, LighterColor, mcolor);
                    }
                    else
                        mBrush = new SolidBrush(mcolor);
                }
                // An image fill replaces any brush. It needs the image-fill option, an image field
                // on the dimension table of PS.IAxisDim[1], and a non-empty file name. The image
                // is loaded from disk on each call.
                if(PS.bUseImagePPFill && MD.DB.DimTables[PS.IAxisDim[1]].Image_LocationFieldPos > 0 && ImageFile.Length > 0)
                    mBrush = new TextureBrush(Image.FromFile(ImageFile));

                PS.PlotObj.FillPie(mBrush, IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, SweepAng);
            }
            // The outline is drawn even when IFill is not 1.
            PS.PlotObj.DrawPie(oPen, IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, SweepAng);
        }
        /// <summary>
        /// Moves a wedge centre outward along the wedge's bisector by a quarter of each radius and
        /// writes the result back through the refs. Example: AngStr 0, sweep 90, radii 100 and 60
        /// give a bisector of 45° and a shift of +17 in x and +10 in y, truncated from 17.7 and
        /// 10.6.
        /// </summary>
        public static void ExplodeWedge(ref int IXCenter, ref int IYCenter, int IXRadius, int IYRadius, float AngStr, float SweepAng)
        {
            double RadAngle = ((AngStr + SweepAng / 2) / 180.0) * Math.PI;
            IXCenter = IXCenter + (int)(Math.Cos(RadAngle) * (IXRadius * 0.25));
            IYCenter = IYCenter + (int)(Math.Sin(RadAngle) * (IYRadius * 0.25));

        }


        /// <summary>
        /// Same drawing as MWedge except that the explode offset is applied here, when
        /// bExplodeWedge is set: one fifth of each radius along the bisector, after the LocBox
        /// shift. This method draws no cut sides and has no image fill.
        /// </summary>
        public void MWedgeX(int IXCenter, int IYCenter, int IXRadius, int IYRadius, float AngStr, float SweepAng, int IZHeight, int IFill, int I3dF,
            Color mcolor, Color DarkerColor, Color LighterColor, Pen oPen, bool bExplodeWedge)
        {
            Point Pt1, Pt2;
            Brush mDarkBrush;
            double RadAngle;
            float I3dSweepAngle;
            I3dSweepAngle = SweepAng;

            IXCenter = PS.LocBox.ILeft + IXCenter;
            IYCenter = PS.LocBox.ITop + IYCenter;
            if (bExplodeWedge)
            {
                RadAngle = ((AngStr + SweepAng / 2) / 180.0) * Math.PI;
                IXCenter += (int)(Math.Cos(RadAngle) * (IXRadius * 0.2));
                IYCenter += (int)(Math.Sin(RadAngle) * (IYRadius * 0.2));
            }
            if (I3dF == 1 && AngStr < 180)
            {
                if (AngStr + SweepAng > 180)
                    I3dSweepAngle = 180 - AngStr;
                if (PS.IShadeSides == 1)
                {  //  round nice shading
                    if ((AngStr + I3dSweepAngle) < 90.0)
                    {
                        Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                        Pt2 = new Point(IXCenter + IXRadius, IYCenter);
                    }
                    else
                        if (AngStr >= 90.0)
                        {
                            Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                            Pt2 = new Point(IXCenter - IXRadius, IYCenter);
                        }
                        else
                        {
                            Pt1 = new Point(IXCenter, (IYCenter + IYRadius + IZHeight));
                            Pt2 = new Point(IXCenter, IYCenter);
                        }
                    mDarkBrush = new LinearGradientBrush(Pt1, Pt2, LighterColor, DarkerColor);
                }
                else mDarkBrush = new SolidBrush(DarkerColor);  //  gray at left top at front

                GraphicsPath GPath = new GraphicsPath();
                if (I3dSweepAngle > 0)
                {
                    try
                    {
                        GPath.AddArc(IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, I3dSweepAngle);
                        PointF[] Points2 = GPath.PathPoints;
                        PointF m = new PointF(Points2[Points2.Length - 1].X, Points2[Points2.Length - 1].Y + IZHeight);
                        GPath.AddLine(Points2[Points2.Length - 1], m);
                        GPath.AddArc(IXCenter - IXRadius, IYCenter - IYRadius + IZHeight, 2 * IXRadius, 2 * IYRadius, AngStr + I3dSweepAngle, -I3dSweepAngle);
                        Points2 = GPath.PathPoints;
                        PointF n = new PointF(Points2[Points2.Length - 1].X, Points2[Points2.Length - 1].Y - IZHeight);
                        GPath.AddLine(Points2[Points2.Length - 1], n);
                        GPath.AddLine(n, Points2[0]);
                        GPath.CloseFigure();

                        PS.PlotObj.FillPath(mDarkBrush, GPath);

                        mPen = oPen;
                        if (PS.IUseOutlineColor == 0)
                            mPen = new Pen(DarkerColor);
                        PS.PlotObj.DrawPath(mPen, GPath);
                    }
                    catch { };
                }
            }
            if (IFill == 1)
            {
                // As in MWedge, with fill types in use the existing mBrush is used as is.
                if (!PS.bUseFillTypes) 
                { 
                    if (PS.IShadeFront == 1)
                    {
                        Pt1 = new Point(IXCenter, IYCenter + IYRadius);
                        Pt2 = new Point(IXCenter, IYCenter - IYRadius);
                        mBrush = new LinearGradientBrush(Pt1, Pt2, LighterColor, mcolor);
                    }
                    else
                        mBrush = new SolidBrush(mcolor);
                }
                PS.PlotObj.FillPie(mBrush, IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, SweepAng);
            }
            PS.PlotObj.DrawPie(oPen, IXCenter - IXRadius, IYCenter - IYRadius, 2 * IXRadius, 2 * IYRadius, AngStr, SweepAng);
            
        }
    }

}
