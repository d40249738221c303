using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace MDAccess
{
	public partial class BasePlot
	{

		// -- DrawLegendPieceX ------------
		// Draws a single legend piece (doesn't do labeling or legend frame)
		// J is the bar number (also holds the pens and colors)
		// IXPosPiece is the x location of the left edge of the legend piece
		// IYPos is the y location of the top edge of the legend piece

		public void DrawLegendPieceX(int J, int IXPosPiece, int IYPos)
		{
			// Legend pieces use half the plot's 3D depth so they fit within a legend line.
			int IADepthUp = PS.IDepthUp / 2;
			int IADepthRight = PS.IDepthRight / 2;
			int ILegPieceWidUsed;

			// In the bar-with-line plot types the last bar (J == NBars) is the line series, so it
			// gets a line legend piece and all other bars get a bar piece.
			if ((PM.IPTy == PlotTypeCode.VPB | PM.IPTy == PlotTypeCode.VSB | PM.IPTy == PlotTypeCode.HPB | PM.IPTy == PlotTypeCode.HSB | PM.IPTy == PlotTypeCode.Layers | (PM.IPTy == PlotTypeCode.VSBwLine & J != NBars) | (PM.IPTy == PlotTypeCode.VPBwLine & J != NBars))) {
				// A 3D legend piece is narrowed by one average character width, which leaves room
				// for its depth offset within LegPieceWid.
				ILegPieceWidUsed = PS.I3DLegend == 1 ? LegPieceWid - PS.fntLegend.AvgWidth : LegPieceWid;
				if (PS.bUseFillTypes) {
					// Fill patterns cycle through MaxFillTypes by bar number, so bar
					// MaxFillTypes+1 reuses the pattern of bar 1. The brush is left in mBrush for
					// the drawing call to use.
					mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), Color.White);
				}
				this.PlotPieceBar(IXPosPiece, IYPos, ILegPieceWidUsed, PS.fntLegend.Height, IADepthUp, IADepthRight, 1, PS.I3DLegend, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, J);
				PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, PS.fntLegend.Height, ILegPieceWidUsed);
			} else if (PM.IPTy == PlotTypeCode.Lines | (PM.IPTy == PlotTypeCode.VPBwLine | PM.IPTy == PlotTypeCode.VSBwLine) & J == NBars) {
				// The line is drawn one average character width down from the top of the box,
				// which puts it roughly at text height in the legend row.
				this.PlotPieceLine(IXPosPiece, IYPos + PS.fntLegend.AvgWidth, LegPieceWid, 0, new Pen(GetColor(IGetColorNumber(J))), J, PS.bUseLineTypes, false, false, true);
				PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, PS.fntLegend.Height, LegPieceWid);
			} else if (PM.IPTy == PlotTypeCode.Pies) {
				Color PieColor = GetColor(IGetColorNumber(J));
				if (PS.bUseFillTypes) {
					mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), Color.White);
				}
				if (PS.I3DLegend == 1) {
					// A 3D pie legend piece is a flattened half-height wedge raised by a quarter
					// font height, so that its depth still fits in the row.
					this.PlotPieceWedge(IXPosPiece, IYPos + PS.fntLegend.AvgWidth - PS.fntLegend.Height / 4, LegPieceWid, LegPieceWid / 2, -15, 30, (int)(PS.fntLegend.Height / 2.0), 1, PS.I3DLegend, PieColor, PS.OutlinePen, J);
				} else {
					this.PlotPieceWedge(IXPosPiece, IYPos + PS.fntLegend.AvgWidth, LegPieceWid, LegPieceWid, -20, 40, 0, 1, PS.I3DLegend, PieColor, PS.OutlinePen, J);
				}
				PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, PS.fntLegend.Height, LegPieceWid);
			}
		}

		// -- DrawFrame ------------
		// Draws the plot frame, the fill bar area, axis scales and axis line, labels, and gridlines
		// This is limited to bar, line, and layer plot types

		public virtual void DrawFrame()
		{
			int scaleWid = 0;
			int scaleWid2 = 0;
			int gridPos;
			int IStepY = 0;
			int IGridPos_Shifted;
			string strLabel;

			PS.FrameBox.Draw();
			mPen = new Pen(PS.FrameBox.boxOutlineColor);

			// Draw and fill the back of the plot piece area (Scale2 first so it goes behind Scale1)
			if (PS.FrameBox.bOff == false && PS.IScale == 3 && IZAxis2 > IZAxis) {
				MBar(PS.FrameBox.ILeft, IZAxis2, PS.FrameBox.IWid, 0, PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D, PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor, PS.FrameBox.bBox, mPen);
			}
			if (PS.FrameBox.bOff == false) {
				MBar(PS.FrameBox.ILeft, IZAxis, PS.FrameBox.IWid, 0, PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D, PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor, PS.FrameBox.bBox, mPen);
			}
			if (PS.FrameBox.bOff == false && PS.IScale == 3 && IZAxis2 < IZAxis) {
				MBar(PS.FrameBox.ILeft, IZAxis2, PS.FrameBox.IWid, 0, PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D, PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor, PS.FrameBox.bBox, mPen);
			}

			// Draw Scale1 and its labels
			if (NTicks > 0) {
				// Integer division: tick spacing is rounded down, so up to NTicks-1 pixels can be
				// left at the top of the frame (e.g. height 203, 4 ticks gives a step of 50 and
				// the top tick at 3 pixels below the frame top). With NTicks of 0 the step stays 0
				// and every label lands on the frame bottom.
				IStepY = PS.FrameBox.IHeight / NTicks;
			}

			// Figure out the pixel width of the scale labels, so correct space can be provided
			for (int I = 0; I <= NTicks; I++) {
				// The loop is run once only to measure the widest label. The labels must be
				// formatted in the same way as in the drawing loop, or the scale box width will
				// not match them.
				double tmpScale = ScalStr + I * ScalIncr;
				strLabel = StrD_Scale(tmpScale, GetNumDecPlaces(tmpScale, 1, 0, 0), 1);
				scaleWid = Math.Max(scaleWid, (int)(PS.PlotObj.MeasureString(strLabel + " ", PS.fntScale.font).Width));
			}
			// The scale box is extended by half a font height above and below, so the top and
			// bottom labels, which are centred on their gridlines, stay inside it.
			PS.Scale1Box.ITop = PS.FrameBox.ITop - PS.fntScale.Height / 2;
			PS.Scale1Box.IHeight = PS.FrameBox.IHeight + PS.fntScale.Height;
			PS.Scale1Box.ILeft = PS.FrameBox.ILeft - scaleWid;
			PS.Scale1Box.IWid = scaleWid; //Scale1
			PS.Scale1Box.Draw();

			// If Scale2 also, draw Scale2
			if (PS.IScale == 2 | PS.IScale == 3) {
				PS.Scale2Box.ITop = PS.Scale1Box.ITop;
				PS.Scale2Box.IHeight = PS.Scale1Box.IHeight;
				PS.Scale2Box.ILeft = PS.FrameBox.IRight;
				PS.Scale2Box.IWid = scaleWid;
				if (PS.IScale == 2) {
					PS.Scale2Box.Draw();
				}
			}

			for (int I = 0; I <= NTicks; I++) {
				double tmpScale = ScalStr + I * ScalIncr;
				strLabel = StrD_Scale(tmpScale, GetNumDecPlaces(tmpScale, 1, 0, 0), 1);
				gridPos = PS.FrameBox.ITop + PS.FrameBox.IHeight - I * IStepY;
				// A minor tick sits halfway between this major tick and the one below it, so it is
				// skipped for I = 0, where it would fall below the frame.
				IGridPos_Shifted = gridPos + IStepY / 2;

				if (I > 0) {
					if (PS.IMinorTicks == 1 && PS.FrameBox.bOff == false) {
						MLine(PS.FrameBox.ILeft, IGridPos_Shifted, ICW / 2, 0, mPen);
					}
					if (PS.FrameBox.bOff == false) {
						MLine(PS.FrameBox.ILeft, gridPos, ICW, 0, mPen);
					}
					if (PS.IScale == 2 && PS.FrameBox.bOff == false) {
						// draw the mirror image on the right side
						if (PS.IMinorTicks2 == 1) {
							MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - ICW / 2, IGridPos_Shifted, (int)(ICW / 2.0), 0, mPen);
						}
						MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - ICW, gridPos, ICW, 0, mPen);
					}
				}
				// With a mirrored scale the left-hand labels can be turned off, leaving only the
				// right side labelled.
				if (!(PS.IScale == 2 & PS.ISuppressFirstScale == 1)) {
					MLabl(strLabel + " ", PS.FrameBox.ILeft, gridPos, 4, PS.fntScale);
				}
				if (PS.IScale == 2) {
					MLabl(strLabel + " ", PS.FrameBox.ILeft + PS.FrameBox.IWid, gridPos, 5, PS.fntScale);
				}
			}

			// draw the second scale and fill it in
			if (PS.IScale == 3) {
				if (NTicks2 > 0) {
					// IStepY is reused here for scale two's frame, so scale one's step is no
					// longer available after this point.
					IStepY = PS.FrameBox2.IHeight / NTicks2;
				}

				// Figure out the pixel width of the scale labels, so correct space can be provided
				for (int I = 0; I <= NTicks2; I++) {
					double tmpScale = ScalStr2 + I * ScalIncr2;
					strLabel = StrD_Scale(tmpScale, GetNumDecPlaces(tmpScale, 2, 0, 0), 2);
					scaleWid2 = Math.Max(scaleWid2, (int)(PS.PlotObj.MeasureString(strLabel + " ", PS.fntScale.font).Width));
				}

				// Only the width is replaced; the top, height and left edge were already set in
				// the IScale block above.
				PS.Scale2Box.IWid = scaleWid2;
				PS.Scale2Box.Draw();

				for (int I = 0; I <= NTicks2; I++) {
					double tmpScale = ScalStr2 + I * ScalIncr2;
					strLabel = StrD_Scale(tmpScale, GetNumDecPlaces(tmpScale, 2, 0, 0), 2);
					gridPos = PS.FrameBox2.ITop + PS.FrameBox2.IHeight - I * IStepY;
					IGridPos_Shifted = gridPos + IStepY / 2;
					if (I > 0 && PS.FrameBox.bOff == false) {
						if (PS.IMinorTicks2 == 1) {
							MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - ICW / 2, IGridPos_Shifted, ICW / 2, 0, mPen);
						}
						MLine(PS.FrameBox.ILeft + PS.FrameBox.IWid - ICW, gridPos, ICW, 0, mPen);
					}
					MLabl(strLabel + " ", PS.FrameBox.ILeft + PS.FrameBox.IWid, gridPos, 5, PS.fntScale);
				}
				DrawBiScaleLabels(scaleWid, scaleWid2);
			}
		}
		
		public virtual void DrawFrameGridLine(int IGridLineLocation)
		{
			MLine(PS.FrameBox.ILeft, IGridLineLocation, PS.FrameBox.IWid, 0, mPen);
		}

		public virtual void ReDrawFrameFront()
		{
			int ILeftEdge;
			int gridPos;
			int IStepY = 0;

			if (PM.IPTy == PlotTypeCode.Pies) {
				return;
			}

			// This runs after the pieces are drawn, so that the front outline, zero axis and
			// gridlines lie over the bars.
			mPen = new Pen(PS.FrameBox.boxOutlineColor);
			PS.FrameBox.DrawFrontOutline();

			DrawFrameGridLine(IZAxis);

			if (NTicks > 0) {
				IStepY = PS.FrameBox.IHeight / NTicks;
			}
			for (int I = 0; I <= NTicks; I++) {
				gridPos = PS.FrameBox.ITop + PS.FrameBox.IHeight - I * IStepY;
				if (I > 0 && PS.IScaleGridLines == 1) {
					DrawFrameGridLine(gridPos);
				}
			}
			if (PS.IScale == 3) {
				DrawFrameGridLine(IZAxis2);

				if (NTicks2 > 0) {
					IStepY = PS.FrameBox2.IHeight / NTicks2;
				}
				for (int I = 0; I <= NTicks2; I++) {
					gridPos = PS.FrameBox2.ITop + PS.FrameBox2.IHeight - I * IStepY;
					if (I > 0 && PS.IScaleGridLines2 == 1) {
						DrawFrameGridLine(gridPos);
					}
				}
			}

			// Draw the Z Axis Lines
			if (PM.IPTy == PlotTypeCode.Lines | PM.IPTy == PlotTypeCode.Layers) {
				// Plot one major gridline for each plot group
				for (int I = 1; I <= NBGrps; I++) {
					// This is the centre of group I's usable width, i.e. the group width minus the
					// spacing, and the tick marks are placed there.
					ILeftEdge = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
					// When the zero axis is at the frame top (all values negative) the tick points
					// down into the frame; otherwise it points up.
					if (IZAxis == PS.FrameBox.ITop) {
						MLine(ILeftEdge, IZAxis, 0, ICW / 2, mPen);
					} else {
						MLine(ILeftEdge, IZAxis, 0, -(ICW / 2), mPen);
					}
					if (PS.IScale == 3) {
						if (IZAxis2 == PS.FrameBox2.ITop) {
							MLine(ILeftEdge, IZAxis2, 0, ICW / 2, mPen);
						} else {
							MLine(ILeftEdge, IZAxis2, 0, -(ICW / 2), mPen);
						}
					}
				}

			}

		}
		
		// -- DrawTitles ------------
		// Draws plot group titles along the X axis (abbreviating or wrapping them onto two
		// lines when they are too long), and marks the plot groups plotted on scale two.
		
		public virtual void DrawTitles()
		{
			int xPos;
			string strLabel = "";
			string strLabel2 = "";
						
			PS.XAxisBox.Draw();

			if (!PS.bColumnGroupsOn) {
				if (PS.IPlotGroupDirection == 0) {  // Plot groups horizontal - wordwrap titles and center each over bar graph
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						// Keeps only every (NPGTitleSuppression + 1)th title, counting from 1.
						// With a suppression of 2 the titles of groups 1, 4, 7 and so on are
						// drawn, because the integer division rounds J-1 down to a multiple of 3.
						// Tooltips below are still set for every group.
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							if (NumXAxisLines == 1) {
								strLabel = Abrev(EtitDispSel(J, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
							} else {
								Abrev2Lines(EtitDispSel(J, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref strLabel, ref strLabel2);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel2.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel2, xPos, PS.XAxisBox.ITop + PS.fntXAxis.Height, 0, PS.fntXAxis);
							}
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				} else if (PS.IPlotGroupDirection == 1) {  // Vertical plot group titles - one line per title, each centered on it's group
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						// Same every-(N+1)th title selection as the horizontal case.
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							strLabel = EtitDispSel(J, PS.IAxisDim[2]);
							xPos = PS.PlotAreaBox.ILeft + (J - 1) * IBGrpW + (IBGrpW - IBGrpSpc - PS.fntXAxis.font.Height) / 2;
							MLablVert2(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							//no reference to title string, so no need for adjusting titles to fit, but do tooltip
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				} else if (PS.IPlotGroupDirection == 2) {  // Diagonal plot group titles - one line per title, each centered on it's group
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						// Same every-(N+1)th title selection as the horizontal case.
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							strLabel = EtitDispSel(J, PS.IAxisDim[2]);
							xPos = PS.PlotAreaBox.ILeft + (J - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							if (PM.IPTy == PlotTypeCode.Tabular) {
								MLablDiagonal(strLabel, xPos, PS.XAxisBox.IBottom, LabelPoint.BottomLeft, PS.fntXAxis);
							} else {
								MLablDiagonal(strLabel, xPos, PS.XAxisBox.ITop, LabelPoint.TopRight, PS.fntXAxis);
							}
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				}
			} else {  // next section is for column groups
				if (PS.IPlotGroupDirection == 0) {  // Plot groups horizontal - wordwrap titles and center each over bar graph
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							if (NumXAxisLines == 1) {
								strLabel = Abrev(EtitDispSel(J, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
							} else {
								Abrev2Lines(EtitDispSel(J, PS.IAxisDim[2]), IBGrpW, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref strLabel, ref strLabel2);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
								xPos = (int)(PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc - PS.PlotObj.MeasureString(strLabel2.Trim(), PS.fntXAxis.font).Width) / 2.0f);
								MLabl(strLabel2, xPos, PS.XAxisBox.ITop + PS.fntXAxis.Height, 0, PS.fntXAxis);
							}
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				} else if (PS.IPlotGroupDirection == 1) {  // Vertical plot group titles - one line per title, each centered on it's group
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							strLabel = EtitDispSel(J, PS.IAxisDim[2]);
							xPos = PS.PlotAreaBox.ILeft + (J - 1) * IBGrpW + (IBGrpW - IBGrpSpc - PS.fntXAxis.font.Height) / 2;
							MLablVert2(strLabel, xPos, PS.XAxisBox.ITop, 0, PS.fntXAxis);
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							//no reference to title string, so no need for adjusting titles to fit, but do tooltip
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				} else if (PS.IPlotGroupDirection == 2) {  // Diagonal plot group titles - one line per title, each centered on it's group
					for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
						if ((J == (J - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1)) {
							strLabel = EtitDispSel(J, PS.IAxisDim[2]);
							xPos = PS.PlotAreaBox.ILeft + (J - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							MLablDiagonal(strLabel, xPos, PS.XAxisBox.IBottom, LabelPoint.BottomLeft, PS.fntXAxis);
						}
						if (PS.PlotGroupTitleBoxes[J] != null) {
							PS.PlotGroupTitleBoxes[J].strToolTip = EtitDispSel(J, PS.IAxisDim[2]); // for plot group title box
						}
					}
				}
			}
						
			if (PS.bMarkScale2PlotGroups && PS.IScale == 3) {
				//mark a small ^ below each plot group title if that plot piece is plotted on Scale 2
				MBx tmpBox;
				int E, I;
				bool bScale2 = false;
				// The scale-two flag is only looked up when the scale-two axis is 2, the
				// plot-group axis. For any other axis bScale2 stays false and no marks are drawn.
				I = PS.IAxisDim[(int)PS.IScale2Axis];
				for (int J = 1; J <= Nse(PS.IAxisDim[2]); J++) {
					if (PS.IScale2Axis == 2) {
						E = IseDBP(J, I);
						bScale2 = PS.ISeF_ScaleTwo.Get(E);
					}
					if (bScale2) {
						xPos = PS.PlotAreaBox.ILeft + ((J - 1) * IBGrpW) + (IBGrpW - IBGrpSpc) / 2;
						MarkActual(xPos, PS.FrameBox.IBottom, 8, mPen, true);
						// The hover box is offset 5 pixels up and left from the mark point, and
						// the boxes are added to Scale2MarkBoxes on every call.
						tmpBox = new MBx(this, xPos - 5, PS.FrameBox.IBottom - 5, PlotPointSize, PlotPointSize);
						tmpBox.strToolTip = "Scale 2 Mark";
						PS.Scale2MarkBoxes.Add(tmpBox);
					}
				}
			}
		}
		
		// -- DrawPieces ------------ private
		// Draws all plot pieces
		public virtual void DrawPieces()
		{
			int X, Y, Z;
			int IYZPos = 0;

			SetPlotPieceUnitValues();
			for (Y = 1; Y <= NBGrps; Y++) {
				for (X = 1; X <= NBars; X++) {
					Z = PS.PlotAreaBox.ILeft + (Y - 1) * IBGrpW + (X - 1) * IBarW;
					bool bSc2 = IsScale2(X, Y);
					// Each bar rises from the zero axis of its own scale. The top is at IYZPos
					// minus the height in pixels, because screen y grows downward.
					IYZPos = bSc2 ? IZAxis2: IZAxis;
					// Trimming is applied to every piece whenever either scale is user-set, and
					// the limits used are those of the piece's own scale.
					if (PS.IUserSetScale1 == 1 | PS.IUserSetScale2 == 1) {
						UserScaleTrim(X, Y, bSc2);
					}
					if (PS.bUseFillTypes) {
						mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(X - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(X)), Color.White);
					}
					// The width is reduced by one pixel to leave a gap between adjacent bars.
					PlotPieceBar(Z, IYZPos - IDataU[X, Y], IBarW - 1, IDataU[X, Y], PS.IDepthUp, PS.IDepthRight, 1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, X);
					PS.PlotPieceBoxes[X, Y].SetLocation(Z, IYZPos - IDataU[X, Y], IDataU[X, Y], IBarW - 1);
				}
				PS.PlotGroupTitleBoxes[Y].SetLocation(PS.PlotAreaBox.ILeft + (Y - 1) * IBGrpW, PS.XAxisBox.ITop, PS.XAxisBox.IHeight, IBGrpW - IBGrpSpc);
			}
		}
		
		public virtual void SetPlotPieceUnitValues()
		{
			SetStrEndUnits();
			for (int J = 1; J <= NBGrps; J++) {
				for (int I = 1; I <= NBars; I++) {
					double itmpDat = vData[I, J];
					// Reset to 0 so a piece keeps no stale height if the conversion below fails.
					IDataU[I, J] = 0;
					if (IsScale2(I, J)) {
						// When the scale excludes zero, values are shifted to the scale's near end
						// first, so that bars start at the frame edge rather than off-frame.
						// User-set scales are always shifted.
						if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1) {
							ClipZeroExcluded(2, ref itmpDat, I);
						}
						IDataU[I, J] = GetUnitValue(itmpDat, ValuPerUnit2);
					} else {
						if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1) {
							ClipZeroExcluded(1, ref itmpDat, I);
						}
						IDataU[I, J] = GetUnitValue(itmpDat, ValuPerUnit);
					}
				}
			}
		}
		
		public virtual void ClipZeroExcluded(int intScale, ref double Value, int J_PP)
		{
			if (intScale == 1) {
				// Only one shift applies: an all-positive scale measures from its start and an
				// all-negative scale from its end. A scale spanning zero is left unshifted. For
				// example, with a start of 100, a value of 150 becomes 50.
				if (ScalStr > 0) {
					Value = Value - ScalStr;
				} else if (ScalEnd < 0) {
					Value = Value - ScalEnd;
				}
			} else if (intScale == 2) {
				if (ScalStr2 > 0) {
					Value = Value - ScalStr2;
				} else if (ScalEnd2 < 0) {
					Value = Value - ScalEnd2;
				}
			}
		}
		
		// -- UserScaleTrim ------------ public
		// Sees if user set a scale, and then trims the location according to max and min
		public virtual void UserScaleTrim(int J, int I, bool bScale2)
		{
			if (bScale2) {
				if (IDataU[J, I] < ScalStrUnits2) {
					// Clamps to the scale range in units. This must be run after SetStrEndUnits so
					// that the limits use the same zero shift as the data.
					IDataU[J, I] = (int)ScalStrUnits2;
				} else if (IDataU[J, I] > ScalEndUnits2) {
					IDataU[J, I] = (int)ScalEndUnits2;
				}
			} else {
				if (IDataU[J, I] < ScalStrUnits) {
					IDataU[J, I] = (int)ScalStrUnits;
				} else if (IDataU[J, I] > ScalEndUnits) {
					IDataU[J, I] = (int)ScalEndUnits;
				}
			}
		}
		
		public void SetStrEndUnits()
		{
			double itmpDat = ScalStr;
			double itmpDat2 = ScalEnd;

			// The limits are shifted in the same way as the data in ClipZeroExcluded, so that the
			// comparisons in UserScaleTrim are consistent.
			if (ScalStr > 0 || ScalEnd < 0) {
				ClipZeroExcluded(1, ref itmpDat, 1);
				ClipZeroExcluded(1, ref itmpDat2, 1);
			}
			ScalStrUnits = GetUnitValue(itmpDat, ValuPerUnit);
			ScalEndUnits = GetUnitValue(itmpDat2, ValuPerUnit);

			if (PS.IScale == 3) {
				itmpDat = ScalStr2;
				itmpDat2 = ScalEnd2;
				if (ScalStr2 > 0 || ScalEnd2 < 0) {
					ClipZeroExcluded(2, ref itmpDat, 1);
					ClipZeroExcluded(2, ref itmpDat2, 1);
				}
				ScalStrUnits2 = GetUnitValue(itmpDat, ValuPerUnit2);
				ScalEndUnits2 = GetUnitValue(itmpDat2, ValuPerUnit2);
			}
		}
		
		// -- GetUnitValue ------------
		// scales a value by value per unit so it will be within the capabilities of the plot
	
		public int GetUnitValue(double Value, double ValuPerUnit)
		{
			// A zero or tiny value per unit yields 0 rather than dividing. Results at or above
			// MaxInt in magnitude also yield 0 instead of overflowing the int cast.
			if (ValuPerUnit > 1e-05) {
				Value /= ValuPerUnit;
				if (Math.Abs(Value) < fMain.MaxInt) {
					// Adding 0.5 and truncating rounds positives to nearest (2.5 gives 3), but
					// negatives round toward zero (-2.7 gives -2).
					return (int)(Value + 0.5);
				}
			}
			return 0;
		}
		
		// -- DrawStatLines ------------ private
		// Choose type of stat lines to draw
		
		public virtual void DrawStatLines()
		{
			// Per-series lines are only possible for series plots where scale two, if used, is
			// split by series (axis 1). In every other case the setting is forced back to 1.
			if (PS.IStatLineAss == 2 && PM.bPlotTypeSeries && (PS.IScale2Axis == 1 || PS.IScale != 3)) {
				StatLinesByPlotPiece();
			} else {
				PS.IStatLineAss = 1;
				StatLinesByScale();
			}
		}
		
		// StatLinesByPlotPiece - draws averages, std deviations, and trend lines of IStatLineAss type 2,
		// which are lines that are based on the series, not the scale.
		
		public virtual void StatLinesByPlotPiece()
		{
			// Arrays are sized NBars+1 so that the 1-based series index can be used directly.
			double[] Av = new double[NBars + 1];
			double[] SD = new double[NBars + 1];
			int[] IAvgU = new int[NBars + 1];
			int ICount = 0;
			mPen = new Pen(PS.FrameBox.boxOutlineColor);

			if (PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines) {
				for (int J = 1; J <= NBGrps; J++) {
					ICount = ICount + 1;
					for (int I = 1; I <= NBars; I++) {
						// Av holds sums at this point; AverageLine receives it by reference, and
						// the standard deviation below depends on Av already being the mean.
						Av[I] = Av[I] + vData[I, J];
					}
				}
				for (int I = 1; I <= NBars; I++) {
					// The scale is chosen from the first group only, so each series is assumed to
					// be on one scale across all groups.
					if (IsScale2(I, 1)) {
						AverageLine(ref Av[I], ref IAvgU[I], ICount, ICount, 2, IZAxis2, EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					} else {
						AverageLine(ref Av[I], ref IAvgU[I], ICount, ICount, 1, IZAxis, EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					}
				}
			}
			if (PS.bStdDevLines) {
				for (int J = 1; J <= NBGrps; J++) {
					for (int I = 1; I <= NBars; I++) {
						SD[I] = SD[I] + ((vData[I, J] - Av[I]) * (vData[I, J] - Av[I]));
					}
				}
				for (int I = 1; I <= NBars; I++) {
					if (IsScale2(I, 1)) {
						StdDevLine(2, ICount, SD[I], ICount, Av[I], EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					} else {
						StdDevLine(1, ICount, SD[I], ICount, Av[I], EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					}
				}
			}
			// Resets the dash style that the average and standard deviation lines may have left on
			// the shared pen.
			mPen.DashStyle = DashStyle.Solid;
			if (PS.bTrendLines) {
				double[] XY = new double[NBars + 1];
				double SX2 = 0;
				double[] IXY = new double[NBars + 1];
				double SX = 0;
				int ICount2 = 0;
				int ILeftEdge, X;
				if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB) {
					// Horizontal bars measure group positions along y. The offset places X at the
					// centre of the first group after the first step of IBGrpW, measured from the
					// frame edge.
					ILeftEdge = PS.PlotAreaBox.ITop - PS.FrameBox.ITop + (IBGrpW - IBGrpSpc) / 2 - IBGrpW;
				} else {
					ILeftEdge = PS.PlotAreaBox.ILeft - PS.FrameBox.ILeft + (IBGrpW - IBGrpSpc) / 2 - IBGrpW;
				}
				X = ILeftEdge;
				for (int J = 1; J <= NBGrps; J++) {
					X = X + IBGrpW;
					// SX ends as the mean group-centre position. For example, with 3 groups of
					// width 100 and an offset of 40, the centres are 40, 140 and 240, giving SX =
					// 140.
					SX = SX + X;
					ICount2 = ICount2 + 1;
				}
				if (ICount2 > 0) {
					SX = SX / ICount2;
				}
				X = ILeftEdge;
				for (int J = 1; J <= NBGrps; J++) {
					X = X + IBGrpW;
					SX2 = SX2 + (X - SX) * (X - SX);
					for (int I = 1; I <= NBars; I++) {
						// Covariance sums are kept in pixel units (XY) and in data units (IXY);
						// both are needed by TrendLine together with SX2.
						XY[I] = XY[I] + (X - SX) * (IDataU[I, J] - IAvgU[I]);
						IXY[I] = IXY[I] + (X - SX) * (vData[I, J] - Av[I]);
					}
				}
				for (int I = 1; I <= NBars; I++) {
					if (IsScale2(I, 1)) {
						TrendLine(XY[I], IXY[I], SX2, Av[I], IAvgU[I], SX, IZAxis2, X, ValuPerUnit2, 2, ICount, EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					} else {
						TrendLine(XY[I], IXY[I], SX2, Av[I], IAvgU[I], SX, IZAxis, X, ValuPerUnit, 1, ICount, EDisplay(MD.Ise(I, PS.IAxisDim[1]), PS.IAxisDim[1]));
					}
				}
			}
		}
		
	}
}
