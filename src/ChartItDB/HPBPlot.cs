/*
 * Draws a horizontal bar chart. Plot groups are stacked down the plot area, each bar runs sideways
 * from the zero axis of its own scale, and the legend labels and group titles sit in the left
 * margin. SetupLegend sizes the frame and GetAxisTitleWidth measures the left label column.
 * DrawPieces paints the bars and records where each one sits, and DrawTitles places its labels
 * using the same group and bar spacing (IBGrpW, IBarW). StatLinesByScale splits every statistic
 * between the two scales, using IsScale2 to decide which scale each bar belongs to.
 */
using Microsoft.VisualBasic;
using System.Drawing;
using MDAccess;
using MDGenSubs;
using System.Windows.Forms;
using MDA;
using ET;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;

namespace ChartItDB
{
	public class HPBPlot: HSBPlot
	{
		/// <summary>
		/// Only the plot type code and the series flag are set here; all other setup is done by the
		/// HSBPlot constructor.
		/// </summary>
		public HPBPlot(frmMain fMainI, frmPlot fPlotI): base(fMainI, fPlotI)
		{
			PM.IPTy = PlotTypeCode.HPB;
			PM.bPlotTypeSeries = true;
		}
		/// <summary>
		/// The sums are passed by ref to AverageLine, and the later spread and trend loops subtract
		/// these same variables as the means. The first block runs whenever any of the three line
		/// kinds is on, so these values are always filled in before they are used.
		/// </summary>
		public override void StatLinesByScale()
		{
			//Draw Mean, and other Statistic lines.
			//See if there are two Y Axes and a line should only be taken in context of one of them
			double Scale1Mean = 0;
			double Scale1Var = 0;
			double Scale2Mean = 0;
			double Scale2Var = 0;
			int Scale1Uni = 0;
			int Scale2Uni = 0;
			int Scale1Count = 0;
			int Scale2Count = 0;
			
			mPen = new System.Drawing.Pen(PS.FrameBox.boxOutlineColor);
			
			//NOTE that we can't break averages and trendlines, into multiple lines now.  They will
			//    stretch across both scales in dual-scale plots. Doing this would require some
			//    rewriting of objects to allow breaking, or drawing behind others.
			if ((PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines)) {
				//Calc Average
				for (int I = 1; I <= NBGrps; I++) {
					for (int J = 1; J <= NBars; J++) {
						// Each bar is added to exactly one scale's running sum and count.
						if (IsScale2(J, I)) {
							Scale2Mean = Scale2Mean + vData[J, I];
							Scale2Count += 1;
							
						} else {
							Scale1Mean = Scale1Mean + vData[J, I];
							Scale1Count += 1;
							
						}
					}
				}
				// The scale-1 line gets the "Scale 1" label only when there are also scale-2 bars;
				// otherwise its label is empty.
				if (Scale1Count > 0) {
					AverageLine(ref Scale1Mean, ref Scale1Uni, Scale1Count, Scale2Count, 1, IZAxis, Scale2Count > 0? "Scale 1" : "");
				}
				if (Scale2Count > 0) {
					AverageLine(ref Scale2Mean, ref Scale2Uni, Scale2Count, Scale2Count, 2, IZAxis2, "Scale 2");
				}
			}
			
			if (PS.bStdDevLines) {
				//Calc Std Dev
				for (int I = 1; I <= NBGrps; I++) {
					for (int J = 1; J <= NBars; J++) {
						if (IsScale2(J, I)) {
							// This is the sum of squared deviations from each scale's mean. It is
							// passed to StdDevLine without dividing, together with the count.
							Scale2Var = Scale2Var + ((vData[J, I]) - Scale2Mean) * ((vData[J, I]) - Scale2Mean);
						} else {
							Scale1Var = Scale1Var + ((vData[J, I]) - Scale1Mean) * ((vData[J, I]) - Scale1Mean);
						}
					}
				}
				if (Scale1Count > 0) {
					StdDevLine(1, Scale2Count, Scale1Var, Scale1Count, Scale1Mean, Scale2Count > 0? "Scale 1" : "");
				}
				if (Scale2Count > 0) {
					StdDevLine(2, Scale2Count, Scale2Var, Scale2Count, Scale2Mean, "Scale 2");
				}
			}
			
			
			// Resets the shared pen to solid so the trend lines do not inherit any dash style left
			// on it by the earlier line calls.
			mPen.DashStyle = DashStyle.Solid;
			
			//Calc trend
			if (PS.bTrendLines) {
				double Scale1XSqr = 0;
				double Scale1XUni1 = 0;
				double Scale1XVal = 0;
				double Scale2XSqr = 0;
				double Scale2XUni1 = 0;
				double Scale2XVal = 0;
				double Scale1XMean = 0;
				double Scale2XMean = 0;
				int Scale1XCount = 0;
				int Scale2XCount = 0;
				
				// BasePos starts one group before the first group, so the first `+= IBGrpW` lands
				// on the centre of group 1. Example: a top offset of 10, IBGrpW 40 and IBGrpSpc 8
				// give BasePos 10+16-40 = -14, so group 1 is at 26 and group 2 at 66.
				int BasePos = PS.PlotAreaBox.ITop - PS.FrameBox.ITop +  (IBGrpW - IBGrpSpc)/2 - IBGrpW;
				int iX = BasePos;
				
				for (int I = 1; I <= NBGrps; I++) {
					iX += IBGrpW;
					// A group goes to a single scale, chosen by its first bar, only when IScale is
					// 3 and IScale2Axis is 2. Otherwise each group's position counts toward both
					// means.
					if ((PS.IScale == 3 && PS.IScale2Axis == 2)) {
						if (IsScale2(1, I)) {
							Scale2XMean = Scale2XMean + iX;
							Scale2XCount += 1;
						} else {
							Scale1XMean = Scale1XMean + iX;
							Scale1XCount += 1;
						}
					} else {
						Scale1XMean = Scale1XMean + iX;
						Scale2XMean = Scale2XMean + iX;
						Scale1XCount += 1;
						Scale2XCount += 1;
					}
				}
				
				if (Scale1XCount > 0) {
					Scale1XMean /= Scale1XCount;
				}
				if (Scale2XCount > 0) {
					Scale2XMean /= Scale2XCount;
				}
				
				iX = BasePos;
				for (int I = 1; I <= NBGrps; I++) {
					iX += IBGrpW;
					for (int J = 1; J <= NBars; J++) {
						if (IsScale2(J, I)) {
							// For each bar, XVal and XSqr add the cross-deviation of position with
							// value and with unit length, and XUni1 adds the position's squared
							// deviation. TrendLine gets these as least-squares sums.
							Scale2XSqr = Scale2XSqr + ((iX) - Scale2XMean) * ((IDataU[J, I]) - Scale2Uni);
							Scale2XVal = Scale2XVal + ((iX) - Scale2XMean) * ((vData[J, I]) - Scale2Mean);
							Scale2XUni1 += (iX - Scale2XMean) * (iX - Scale2XMean);
						} else {
							Scale1XSqr = Scale1XSqr + ((iX) - Scale1XMean) * ((IDataU[J, I]) - Scale1Uni);
							Scale1XVal = Scale1XVal + ((iX) - Scale1XMean) * ((vData[J, I]) - Scale1Mean);
							Scale1XUni1 += (iX - Scale1XMean) * (iX - Scale1XMean);
						}
					}
				}
				
				// At this point iX holds the last group's position, because the loop above leaves
				// it there.
				TrendLine(Scale1XSqr, Scale1XVal, Scale1XUni1, Scale1Mean, Scale1Uni, Scale1XMean, IZAxis, iX, ValuPerUnit, 1, Scale2Count, Scale2Count >0? "Scale 1": "");
				if ((Scale2Count > 0)) {
					TrendLine(Scale2XSqr, Scale2XVal, Scale2XUni1, Scale2Mean, Scale2Uni, Scale2XMean, IZAxis2, iX, ValuPerUnit2, 2, Scale2Count, "Scale 2");
				}
			}
		}
		
		
		public override void SetupLegend()
		{
			PS.FrameBox.IDepthUp = PS.IDepthUp;
			PS.FrameBox.IDepthRight = PS.IDepthRight;
			
			if (!PS.FrameBox.bUserPositioned) {
				PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft;
				// The frame spans from the internal margin's left edge to its right edge, less one
				// average scale-font character. In 3D it also loses the depth drawn to the right.
				PS.FrameBox.IWid = PS.InternalMarginBox.IRight - (PS.fntScale.AvgWidth + PS.FrameBox.ILeft);
				if (PS.I3D == 1) {
					
					PS.FrameBox.IWid -= PS.IDepthRight;
				}
				
				SetupPlotTop(ref PS.FrameBox.ITop);
				
				//Adjust for length of Y axis title
				PS.FrameBox.ITop += PS.fntScale.Height;
				// Together with the line above, this makes the top offset the larger of the font
				// height and the 3D upward depth. Example: font height 12 and depth 20 give 12+8 =
				// 20.
				if ((PS.I3D == 1 && PS.IDepthUp > PS.fntScale.Height)) {
					PS.FrameBox.ITop += (PS.IDepthUp - PS.fntScale.Height);
				}
				
				//If there is a tabular Stat below, must make way
				PS.FrameBox.IHeight = PS.TabularUnderBox.ITop - PS.FrameBox.ITop;
				if (PS.TabularUnderBox.IHeight > 0) {
					PS.FrameBox.IHeight -= ICH;
				}
				// Any scale setting other than 1 reserves one more scale-font line at the bottom.
				if (PS.IScale != 1) {
					PS.FrameBox.IHeight -= (PS.fntScale.Height);
				}
			}
		}
		
		public override int GetAxisTitleWidth()
		{
			int AxisTitleWidth;
			int XBetw;
			
			AxisTitleWidth = 0;
			
			// With direction 0 the group titles share the label column with the legend labels, so
			// they are measured in the X-axis font as well. Every label is measured with its
			// trailing colon.
			if (PS.IPlotGroupDirection == 0) {
				//Legend labels & XAxis labels are all in one block
				for (int I = 1; I <= Nse(PS.IAxisDim[2]); I++) {
					XBetw = (int) (PS.PlotObj.MeasureString(EtitDispSel(I, PS.IAxisDim[2]) + ":", PS.fntXAxis.font).Width);
					if (XBetw > AxisTitleWidth) {
						AxisTitleWidth = XBetw;
					}
				}
			}
			for (int I = 1; I <= Nse(PS.IAxisDim[1]); I++) {
				XBetw = (int) (PS.PlotObj.MeasureString(EtitDispSel(I, PS.IAxisDim[1]) + ":", PS.fntLegend.font).Width);
				if (XBetw > AxisTitleWidth) {
					AxisTitleWidth = XBetw;
				}
			}
			// In the other direction the group titles are drawn vertically, so only one font
			// height is added for them.
			if (PS.IPlotGroupDirection != 0) {
				//Normal way
				AxisTitleWidth += PS.fntXAxis.Height;
			}
			return AxisTitleWidth;
		}
		
		/// <summary>
		/// Left empty so the base class draws no legend. The legend labels are placed by DrawTitles
		/// instead.
		/// </summary>
		public override void DrawLegend()
		{
			//Don't do anything separate for horizontal bar charts -- Legend goes the same way
		}
		
		public override void DrawPieces()
		{
			
			
			SetPlotPieceUnitValues();
			
			//Draw bars
			for (int I = NBGrps; I >= 1; I-- ) {
				// Both loops run backwards, so bars higher on the plot are painted last and cover
				// any overlap from the bars below them.
				for (int J = NBars; J >= 1; J--) {
					// Example: ITop 50, IBGrpW 40 and IBarW 10 place bar 3 of group 2 at 50+40+20
					// = 110.
					int iBarTop = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (J - 1) * IBarW;
					int iLeft;
					
					bool bScale2 = IsScale2(J, I);
					
					iLeft = bScale2? IZAxis2 : IZAxis;
					
					
					// The clamped length is written back into IDataU, so the recorded box below
					// and any later reader see the trimmed value.
					if ((PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)) {
						UserScaleTrim(J, I, bScale2);
					}
					
					if ((PS.bUseFillTypes)) {
						// Fill types repeat in a cycle: with MaxFillTypes 4, series 5 uses
						// FillTypeOrd[0] again.
						mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), Color.White);
					}
					
					// The thickness is one less than the bar spacing, which leaves a one-pixel gap
					// between adjacent bars.
					PlotPieceBar(iLeft, iBarTop, IDataU[J, I], IBarW - 1, PS.IDepthUp, PS.IDepthRight, 
					             1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, 
					             PS.OutlinePen, J);
					
					
					PS.PlotPieceBoxes[J, I].SetLocation(iLeft, iBarTop, IBarW - 1, IDataU[J, I]);
					
				}
				PS.PlotGroupTitleBoxes[I].SetLocation(PS.XAxisBox.ILeft, PS.PlotAreaBox.ITop + (I - 1) * IBGrpW, IBGrpW - IBGrpSpc, PS.XAxisBox.IWid);
			}
		}
		
		public override void DrawTitles()
		{
			int SI;
			int SJ;
			string S;
			int SSI;
			string SAbreviatedTitle;
			string SAbreviatedTitle2;
			Color TextColor;
			
			PS.XAxisBox.Draw();
			
			SAbreviatedTitle = "";
			SAbreviatedTitle2 = "";
			
			for (SI = 1; SI <= Nse(PS.IAxisDim[2]); SI++) {
				TextColor = PS.fntLegend.foreColor;
				
				for (SJ = 1; SJ <= Nse(PS.IAxisDim[1]); SJ++) {
					S = EtitDispSel(SJ, PS.IAxisDim[1]);
					
					
					
					// Each legend label is centred on its bar, using the same offsets as
					// DrawPieces.
					SSI = PS.PlotAreaBox.ITop + (SI - 1) * IBGrpW + (SJ - 1) * IBarW + IBarW / 2;
					if (PS.bLegTitColor) {
						PS.fntLegend.foreColor = GetColor(IGetColorNumber(SJ));
					}
					MLabl(S, PS.FrameBox.ILeft, SSI, 4, PS.fntLegend);
				}
				PS.fntLegend.foreColor = TextColor;
				
				if (PS.IPlotGroupDirection == 0) {
					// Integer division makes this true only when (SI-1) is a multiple of
					// NPGTitleSuppression+1. With a value of 2, groups 1, 4 and 7 get titles.
					if (SI == (SI - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1) {
						//Title will just be one, to right of legend labels
						S = EtitDispSel(SI, PS.IAxisDim[2]) + ":";
						SSI = PS.PlotAreaBox.ITop + (SI - 1) * IBGrpW;
						MLabl(S, PS.FrameBox.ILeft, SSI, 7, PS.fntXAxis);
						
					}
				} else {
					//Normal way    XAxis titles are vertically centered between PGroups
					if (SI == (SI - 1) / (PS.NPGTitleSuppression + 1) * (PS.NPGTitleSuppression + 1) + 1) {
						if ((NumXAxisLines == 1)) {
							SAbreviatedTitle = AbrevVert(EtitDispSel(SI, PS.IAxisDim[2]), IBGrpW - IBGrpSpc, " ", PS.IAxisDim[2], PS.fntXAxis.font);
							SSI = PS.XAxisBox.ITop + (SI - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							MLablVert2(SAbreviatedTitle, PS.XAxisBox.ILeft, SSI, 5, PS.fntXAxis);
						} else {
							Abrev2Lines(EtitDispSel(SI, PS.IAxisDim[2]), IBGrpW - IBGrpSpc, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref SAbreviatedTitle, ref SAbreviatedTitle2);
							SSI = PS.XAxisBox.ITop + (SI - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							MLablVert2(SAbreviatedTitle, PS.XAxisBox.ILeft, SSI, 5, PS.fntXAxis);
							
							SSI = PS.XAxisBox.ITop + (SI - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							// The second line sits one font height to the right of the first, at
							// the same vertical centre.
							MLablVert2(SAbreviatedTitle2, PS.XAxisBox.ILeft + PS.fntXAxis.Height, SSI, 5, PS.fntXAxis);
						}
					}
				}
				if (SI == 1) {
					
					//The "height" of the legend is the same as ONE of the bar groups
					PS.LegendBox.ITop = PS.PlotAreaBox.ITop;
					// The legend's height is that of one bar group, and its box takes the right
					// half of the margin to the left of the plot area.
					PS.LegendBox.IHeight = Nse(PS.IAxisDim[1]) * IBarW;
					
					//Set up the `Placing of legend
					PS.LegendBox.IWid = (PS.PlotAreaBox.ILeft - PS.InternalMarginBox.ILeft) / 2;
					PS.LegendBox.ILeft = PS.InternalMarginBox.ILeft + PS.LegendBox.IWid;
					
					//Space for XAxis titles
					if ((PS.IPlotGroupDirection != 0) ) {
						//Normal way.. need this stuff still...
						
						PS.LegendBox.IWid -= PS.fntXAxis.Height;
						PS.LegendBox.ILeft += PS.fntXAxis.Height;
					}
					
				}
				// A tooltip is set only for title boxes that already exist.
				if (PS.PlotGroupTitleBoxes[SI] != null) {
					PS.PlotGroupTitleBoxes[SI].strToolTip = EtitDispSel(SI, PS.IAxisDim[2]);
				}
			}
			
			
			if ((PS.bMarkScale2PlotGroups && PS.IScale == 3)) {
				int Cur;
				MBx tmpBox;
				int Which;
				
				bool bScale2 = false;
				
				Cur = PS.IAxisDim[PS.IScale2Axis];
				for (int PG = 1; PG <= Nse(PS.IAxisDim[2]); PG++) {
					// bScale2 is assigned only when IScale2Axis is 2; for any other axis it stays
					// false, and no marks are drawn.
					if (PS.IScale2Axis == 2) {
						//Separate called for each Plot Group
						Which = IseDBP(PG, Cur);
						
						bScale2 = PS.ISeF_ScaleTwo.Get(Which);
					}
					
					if (bScale2) {
						SSI = PS.PlotAreaBox.ITop + (PG - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
						MarkActual(PS.FrameBox.ILeft, SSI, 6, mPen, true);
						// The hover box is 10 by 10 and centred on the mark.
						tmpBox = new MBx(this, PS.FrameBox.ILeft - 5, SSI - 5, 10, 10);
						tmpBox.strToolTip = "Scale 2 Mark";
						PS.Scale2MarkBoxes.Add(tmpBox);
					}
				}
			}
		}
		
		public override void ClipZeroExcluded(int intScale, ref double Value, int J_PP)
		{
			// A scale lying entirely above zero is shifted down by its start, and one lying
			// entirely below zero is shifted by its end. Example: ScalStr 100 turns 130 into 30.
			// Scale numbers other than 1 and 2 leave the value unchanged.
			if (intScale == 1) {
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
		
		/// <summary>
		/// Clamps the bar length to that scale's unit range, truncating the limit to an int. A
		/// value already inside the range is left as it is.
		/// </summary>
		public override void UserScaleTrim(int J, int I, bool bScale2)
		{
			if (bScale2) {
				if (IDataU[J, I] < ScalStrUnits2) {
					IDataU[J, I] = (int) ScalStrUnits2;
				} else if (IDataU[J, I] > ScalEndUnits2) {
					IDataU[J, I] = (int) ScalEndUnits2;
				}
			} else {
				if (IDataU[J, I] < ScalStrUnits) {
					IDataU[J, I] = (int) ScalStrUnits;
				} else if (IDataU[J, I] > ScalEndUnits) {
					IDataU[J, I] = (int) ScalEndUnits;
				}
			}
		}
	} // End ClassHBarplot
} // End ChartItDB
