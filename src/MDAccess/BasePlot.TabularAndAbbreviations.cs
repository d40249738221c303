/*
 * Draws numeric data labels for a chart in one of several tabular styles, and shortens titles to
 * fit a pixel width or height. DrawTabular first measures every formatted value to get per-series
 * widths and set tooltips. For the table-underneath style it then scales the shared vData array in
 * place by powers of ten so the numbers fit each column, draws row titles and values, and copies
 * the saved values back at the end. The other styles place labels at bar ends, at segment centres
 * or on a diagonal, and track stacked offsets in running sums. Abrev, Abrev2Lines and AbrevVert
 * try date formats for the time dimension before falling back to StandardAbrev or
 * StandardAbrevVert, which drop vowels and then truncate.
 */
using System;
using ChartItDB;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

using MDA;

namespace MDAccess
{
	public partial class BasePlot
	{
		public virtual void DrawTabular()
		{
			int I = 0;
			int II;
			int III = 0;
			int J;
			int L = 0;
			int N = 0;
			int Ititle = 0;
			int[] IBGrpDLen = new int[NBars + 1];
			string strtemp = "";
			string DecPlaceText = "";
			int[] iDecPlaces = new int[NBars + 1];
			int[] iDecDef = new int[NBars + 1];
			int mHeight = 0;
			int IIUV = 0;
			int IIOV = 0;
			Array vDataSaved = null;


			// First pass: IBGrpDLen[L] ends as the widest measured value string of series L across
			// all groups. iDecDef[L] holds the decimal places of its first group's value, which
			// the table sizing below uses. Each existing plot piece gets a tooltip of the series
			// title and the formatted value on two lines.
			L = 1;
			while (L <= NBars)
			{
				IBGrpDLen[L] = 0;
				I = 1;
				while (I <= NBGrps)
				{
					strtemp = Str_vData(L, I);
					if (I == 1)
					{
						iDecDef[L] = GetNumDecPlaces(vData[L, I], 0, L, I);
					}
					Ititle = (int)PS.PlotObj.MeasureString(strtemp, PS.fntTabular.font).Width;
					if (Ititle > IBGrpDLen[L])
					{
						IBGrpDLen[L] = Ititle;
					}

					if (PS.PlotPieceBoxes[L, I] != null)
						PS.PlotPieceBoxes[L, I].strToolTip = EtitDispSel(L, PS.IAxisDim[1]) + "\r\n" + strtemp;
					I++;
				}
				L++;
			}
			mPen = new Pen(GetColor(0));
			// The font colours are saved because the per-series colouring below writes into the
			// shared font objects; they are put back after each group.
			if (PS.ITabular != 0)
			{
				Color fontColor, fontLegColor;
				fontColor = PS.fntTabular.foreColor;
				fontLegColor = PS.fntLegend.foreColor;
				if (PS.ITabular == 3)
				{
					// The clone keeps the unscaled values so the in-place division below can be
					// undone by the Array.Copy at the end of the method.
					vDataSaved = (Array)vData.Clone();
					L = 1;
					while (L <= NBars)
					{
						// When the widest value is wider than the column room (ITabUnderGrpW -
						// ICW), the excess pixels are divided by the average character width and
						// rounded to a digit count. Example: widest 70 px, room 50 px, average 7
						// px gives 20 / 7 ≈ 2.86, so 3 digits. If the value shows decimals, those
						// digits plus the decimal point are dropped first: with 2 decimals, 3 - 3
						// = 0 scaling digits, and a negative result is clamped to 0.
						if (IBGrpDLen[L] > (ITabUnderGrpW - ICW))
						{
							iDecPlaces[L] = Convert.ToInt32((float)(IBGrpDLen[L] - (ITabUnderGrpW - ICW)) / (float)PS.fntTabular.AvgWidth);
							if (iDecDef[L] > 0)
							{
								iDecPlaces[L] = iDecPlaces[L] - (iDecDef[L] + 1);
								if (iDecPlaces[L] < 0)
								{
									iDecPlaces[L] = 0;
								}
								iDecDef[L] = 0;
							}
						}
						I = 1;
						while (I <= NBGrps)
						{
							N = 1;
							while (N <= iDecPlaces[L])
							{
								// This scales the stored data in place, dividing by 10 once for
								// each dropped digit. Every later Str_vData and vData test in this
								// draw sees the scaled value, and the row title gets a "(000…)"
								// suffix so the reader can tell the values were scaled. The
								// unscaled values are put back at the end of the draw.
								vData[L, I] = vData[L, I] / 10;
								N++;
							}
							I++;
						}
						L++;
					}
					// The second pass re-measures the now-scaled values. mHeight becomes the
					// widest value over all series and is used as the width of the right-aligned
					// value column in each group.
					L = 1;
					while (L <= NBars)
					{
						IBGrpDLen[L] = 0;
						I = 1;
						while (I <= NBGrps)
						{
							strtemp = Str_vData(L, I);
							Ititle = (int)(PS.PlotObj.MeasureString(strtemp, PS.fntTabular.font).Width);
							if (Ititle > IBGrpDLen[L])
							{
								IBGrpDLen[L] = Ititle;
							}
							I++;
						}
						if (IBGrpDLen[L] > mHeight)
						{
							mHeight = IBGrpDLen[L];
						}
						L++;
					}
					I = 1;
					while (I <= NBars)
					{
						II = PS.TabularUnderBox.ITop + (I - 1) * PS.fntTabular.Height;
						if (PM.IPTy == PlotTypeCode.HSB || PM.IPTy == PlotTypeCode.HPB)
						{
							II = II + PS.fntTabular.Height;
						}
						PS.TabularUnderLineBoxes[I].SetLocation(PS.TabularUnderBox.ILeft, II, PS.fntTabular.Height, PS.TabularUnderBox.IWid);
						L = I;
						if (PS.bTabularUnderneathOrderReverse)
						{
							L = NBars - I + 1;
						}
						PS.TabularUnderLineBoxes[I].strToolTip = EtitDispSel(L, PS.IAxisDim[1]);
						I++;
					}
				}

				// Main loop: one pass per group I, drawing the label of every series for that
				// group.
				I = 1;
				while (I <= NBGrps)
				{
					int IDg;
					if (PS.ITabular == 3)//Tabular Underneath
					{
						int iMaxWidDecPlace = 0;

						L = 1;
						while (L <= NBars)
						{
							strtemp = Str_vData_NDP(L, I, iDecPlaces[L]);
							int ID = (int)PS.PlotObj.MeasureString(strtemp, PS.fntTabular.font).Width;
							if (ID > iMaxWidDecPlace)
							{
								iMaxWidDecPlace = ID;
							}
							L++;
						}

						// Row titles are drawn once, on the first group. The width given to Abrev
						// runs from the inner margin to the centre of the first column, less half
						// the widest value, the width of the scale suffix and one average
						// character, so the title stops short of the values. The suffix has one
						// zero per dropped digit; for example, 3 digits give "(000)".
						if (I == 1)
						{
							for (N = 1; N <= NBars; N++)
							{
								L = N;
								strtemp = EtitDispSel(L, PS.IAxisDim[1]);

								DecPlaceText = "";
								if (iDecPlaces[L] > 0)
								{
									DecPlaceText = "(" + Strings.StrDup(iDecPlaces[L], "0") + ")";
								}
								int IDDecTex2 = (int)PS.PlotObj.MeasureString(DecPlaceText, PS.fntTabular.font).Width;
								strtemp = Abrev(strtemp, PS.PlotAreaBox.ILeft - PS.InternalMarginBox.ILeft + (ITabUnderGrpW - IBGrpSpc) / 2 - (IBGrpDLen[L] / 2 + IDDecTex2 + PS.fntTabular.AvgWidth), "", PS.IAxisDim[1], PS.fntTabular.font);

								strtemp = strtemp + DecPlaceText;

								if (PS.bTabColor)
								{
									PS.fntTabular.foreColor = GetColor(IGetColorNumber(L));
								}

                                // L is swapped for the reversed row only after the title and
                                // colour were chosen, so the title of series N lands on row NBars
                                // - N + 1.
                                if (fMain.CP.PS.bTabularUnderneathOrderReverse)
                                {
                                    L = NBars - N + 1;
                                }

								II = PS.TabularUnderBox.ITop + (L - 1) * PS.fntTabular.Height;
								if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB)
								{
									II = II + PS.fntTabular.Height;
								}

								MLabl(strtemp, PS.TabularUnderBox.ILeft, II, 0, PS.fntTabular);
								PS.fntTabular.foreColor = fontColor;
							}
						}
						// For horizontal bars the first table row carries group titles. Each title
						// is abbreviated to one column width less one character and placed at the
						// column's value edge (centre plus mHeight / 2) with anchor 8. The line
						// under that row is drawn only on the first group.
						if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB)
						{
							// groupby
							strtemp = EtitDispSel(I, PS.IAxisDim[2]);
							strtemp = Abrev(strtemp, ITabUnderGrpW - PS.fntTabular.AvgWidth, "", PS.IAxisDim[2], PS.fntTabular.font);
							III = PS.PlotAreaBox.ILeft + (I - 1) * ITabUnderGrpW + (ITabUnderGrpW - IBGrpSpc) / 2 + mHeight / 2;

							MLabl(strtemp, III, PS.TabularUnderBox.ITop, 8, PS.fntTabular);
							if (I == 1)
							{
								PS.TabularUnderBox.DrawHorzLine(PS.fntTabular.Height);
							}
						}
					}

					// IIUV and IIOV are running pixel sums of the positive and non-positive
					// stacked segments in this group. They reset for each group so every stack
					// starts at the baseline.
					IIUV = 0;
					IIOV = 0;

					// Offset for legend text beside a diagonal label: one font height along a 45
					// degree line, split into equal x and y parts. For example, a 20 px font gives
					// 14 px.
					int AbrevHt = (int)((float)PS.fntTabular.Height * Math.Sin(Math.PI / 4));
					
					//for each y value in each x value, draw data label
					for (J = 1; J <= NBars; J++)
					{
						L = J;

						if (PS.bTabColor)
						{
							PS.fntTabular.foreColor = GetColor(IGetColorNumber(L));
						}

						if (PS.bLegTitColor)
						{
							PS.fntLegend.foreColor = GetColor(IGetColorNumber(L));
						}

						// The default x is the left edge of group I; the branches below add a bar
						// offset or replace it. Series on the second scale measure from baseline
						// IZAxis2, and all others from IZAxis.
						III = PS.PlotAreaBox.ILeft + (I - 1) * ITabUnderGrpW;

						// Z2 Axis
						if (IsScale2(L, I))
						{
							IDg = IZAxis2;
						}
						else
						{
							IDg = IZAxis;
						}

						if (PS.ITabular == 3)
						{// Tabular-Underneath
							strtemp = Str_vData_NDP(L, I, iDecPlaces[L]);
							// Values are right-aligned: the right edge is the column centre plus
							// half of mHeight, minus the string's own width, so every value in a
							// column ends at the same x.
							III = PS.PlotAreaBox.ILeft + (I - 1) * ITabUnderGrpW + (ITabUnderGrpW - IBGrpSpc) / 2 + mHeight / 2 - (int)PS.PlotObj.MeasureString(strtemp, PS.fntTabular.font).Width;
							if (fMain.CP.PS.bTabularUnderneathOrderReverse)
							{
								L = NBars - J + 1;
							}
							II = PS.TabularUnderBox.ITop + (L - 1) * PS.fntTabular.Height;
							if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB)
							{
								II = II + PS.fntTabular.Height;
							}
							MLabl(strtemp, III, II, 0, PS.fntTabular);
							// When ILegendLocation is 11, a legend piece for series J is drawn
							// LegPieceWid in from the table's right edge on the same row.
							if (PS.ILegendLocation == 11)
							{
								DrawLegendPiece(J, PS.TabularUnderBox.IRight - LegPieceWid, II);
							}
						}

						else if (PS.ITabular == 1)
						{  // tabular atop

							// Side-by-side bars step right by one bar width per series and are
							// labelled at the bar centre. The y is IDg minus IDataU, the bar's
							// pixel length from the baseline. For VPBwLine only the series before
							// the last take this branch; the last one is labelled by the next
							// branch at the group centre.
							if (PM.IPTy == PlotTypeCode.VPB || ((PM.IPTy == PlotTypeCode.VPBwLine) && (L != NBars)))
							{
								III = III + (L - 1) * IBarW;
								MLabl(Str_vData(L, I), III + IBarW / 2, IDg - IDataU[L, I], 3, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - IDataU[L, I] - PS.fntTabular.Height, 3, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.Lines) || (PM.IPTy == PlotTypeCode.VPBwLine ||
								PM.IPTy == PlotTypeCode.VSBwLine) && (L == NBars))
							{
								// Because && binds tighter than ||, the branch above takes every
								// series of a Lines chart but only the last series of the two
								// overlay types.
								III = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
								MLabl(Str_vData(L, I), III, IDg - IDataU[L, I], 3, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLabl(EtitDispSel(L, PS.IAxisDim[1]), III, IDg - IDataU[L, I] - PS.fntTabular.Height, 3, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.VSB || (PM.IPTy == PlotTypeCode.VSBwLine && L != NBars)))
							{ //stacked
								// Stacked: the running sum grows before the label is drawn, so the
								// label sits at the outer end of this segment. Positive and
								// non-positive values stack separately.
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + IBarW / 2, IDg - (IIUV), 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - IIUV - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + IBarW / 2, IDg - (IIOV), 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - IIOV - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
							}

							else if (PM.IPTy == PlotTypeCode.Layers)
							{
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIUV, 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIUV - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIOV, 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIOV - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.HSB)
							{ //stacked
								// Horizontal stacks swap the axes: the group sets y, and x is the
								// segment's middle, which is the baseline plus the running sum
								// minus half this segment.
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW;
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLabl(Str_vData(L, I), (IDg) + (IIUV) - IDataU[L, I] / 2, III, 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), (IDg) + (IIUV) - IDataU[L, I] / 2, III - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), (IDg) + (IIOV) - IDataU[L, I] / 2, III, 3, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), (IDg) + (IIOV) - IDataU[L, I] / 2, III - PS.fntTabular.Height, 3, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.HPB)
							{
								// Horizontal side-by-side bars: y is the centre of bar L within
								// group I, and x is the bar end, drawn with anchor 5.
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (L - 1) * IBarW + IBarW / 2;
								MLabl(Str_vData(L, I), IDg + IDataU[L, I], III, 5, PS.fntTabular);

							}
						}
						else if (PS.ITabular == 2)
						{
							// Inside style: labels sit at the middle of each bar or segment with
							// anchor 6, and legend text goes half a font height above them.
							if (PM.IPTy == PlotTypeCode.VPB || ((PM.IPTy == PlotTypeCode.VPBwLine) && (L != NBars)))
							{
								III = III + (L - 1) * IBarW;
								MLabl(Str_vData(L, I), III + IBarW / 2, IDg - (IDataU[L, I] / 2), 6, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - (IDataU[L, I] / 2) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.Lines) || (PM.IPTy == PlotTypeCode.VPBwLine ||
								PM.IPTy == PlotTypeCode.VSBwLine) && (L == NBars))
							{
								// lines or overlay side by side
								III = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
								MLabl(Str_vData(L, I), III, IDg - (IDataU[L, I]), 6, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLabl(EtitDispSel(L, PS.IAxisDim[1]), III, IDg - (IDataU[L, I]) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.VSB || (PM.IPTy == PlotTypeCode.VSBwLine) &&
								   (L != NBars)))
							{ //stacked
								// Unlike the other stacked branches, the positive sum grows after
								// labelling, so IDg - IIUV - half the segment is this segment's
								// middle. Example: earlier segments total 40 px and this one is 30
								// px, so the label sits at IDg - 55.
								if (vData[L, I] > 0)
								{
									MLabl(Str_vData(L, I), III + IBarW / 2, IDg - (IIUV) - (IDataU[L, I] / 2), 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - (IIUV) - (IDataU[L, I] / 2) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
									IIUV += IDataU[L, I];
								}
								else
								{
									// A non-positive segment is added first and half of it is then
									// added back, which again gives the segment's middle.
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + IBarW / 2, IDg - (IIOV) + IDataU[L, I] / 2, 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2, IDg - (IIOV) + IDataU[L, I] / 2 - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.Layers)
							{
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - (IIUV) + (IDataU[L, I] / 2), 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2, IDg - (IIUV) + (IDataU[L, I] / 2) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - (IIOV) + IDataU[L, I] / 2, 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2, IDg - (IIOV) + IDataU[L, I] / 2 - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.HSB)
							{  //stacked
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW;
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLabl(Str_vData(L, I), (IDg) + (IIUV) - IDataU[L, I] / 2, III + (IBarW / 2), 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), (IDg) + (IIUV) - IDataU[L, I] / 2, III + (IBarW / 2) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLabl(Str_vData(L, I), (IDg) + (IIOV) - IDataU[L, I] / 2, III + (IBarW / 2), 6, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLabl(EtitDispSel(L, PS.IAxisDim[1]), (IDg) + (IIOV) - IDataU[L, I] / 2, III + (IBarW / 2) - PS.fntTabular.Height / 2, 3, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.HPB)
							{
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (L - 1) * IBarW + IBarW / 2;
								MLabl(Str_vData(L, I), IDg + (IDataU[L, I] / 2), III, 6, PS.fntTabular);
							}
						}
						else if (PS.ITabular == 4)
						{
							// The diagonal style uses the same anchor points as the above-bar
							// style, drawn from the bottom-left corner. Legend text moves AbrevHt
							// left and up, which is one line above the value across the diagonal.
							if (PM.IPTy == PlotTypeCode.VPB || ((PM.IPTy == PlotTypeCode.VPBwLine) && (L != NBars)))
							{
								III = III + (L - 1) * IBarW;
								MLablDiagonal(Str_vData(L, I), III + IBarW / 2, IDg - IDataU[L, I], LabelPoint.BottomLeft, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2 - AbrevHt, IDg - IDataU[L, I] - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.Lines) || (PM.IPTy == PlotTypeCode.VPBwLine ||
								PM.IPTy == PlotTypeCode.VSBwLine) && (L == NBars))
							{
								III = PS.PlotAreaBox.ILeft + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
								MLablDiagonal(Str_vData(L, I), III, IDg - IDataU[L, I], LabelPoint.BottomLeft, PS.fntTabular);
								if (PS.ILegendLocation == 11)
								{
									MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III - AbrevHt, IDg - IDataU[L, I] - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
								}
							}
							else if ((PM.IPTy == PlotTypeCode.VSB || (PM.IPTy == PlotTypeCode.VSBwLine &&
								L != NBars)))
							{ //stacked
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), III + IBarW / 2, IDg - (IIUV), LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2 - AbrevHt, IDg - (IIUV) - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), III + IBarW / 2, IDg - (IIOV), LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III + IBarW / 2 - AbrevHt, IDg - (IIOV) - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}
							}

							else if (PM.IPTy == PlotTypeCode.Layers)
							{
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIUV, LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2 - AbrevHt, IDg - IIUV - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), III + (IBGrpW - IBGrpSpc) / 2, IDg - IIOV, LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), III + (IBGrpW - IBGrpSpc) / 2 - AbrevHt, IDg - IIOV - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}
							}
							else if (PM.IPTy == PlotTypeCode.HSB)
							{ //stacked
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW;
								if (vData[L, I] > 0)
								{
									IIUV = IIUV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), (IDg) + (IIUV) - IDataU[L, I] / 2, III, LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), (IDg) + (IIUV) - IDataU[L, I] / 2 - AbrevHt, III - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}
								else
								{
									IIOV = IIOV + IDataU[L, I];
									MLablDiagonal(Str_vData(L, I), IDg + (IIOV) - IDataU[L, I] / 2, III, LabelPoint.BottomLeft, PS.fntTabular);
									if (PS.ILegendLocation == 11)
									{
										MLablDiagonal(EtitDispSel(L, PS.IAxisDim[1]), IDg + (IIOV) - IDataU[L, I] / 2 - AbrevHt, III - AbrevHt, LabelPoint.BottomLeft, PS.fntLegend);
									}
								}

							}
							else if (PM.IPTy == PlotTypeCode.HPB)
							{
								III = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (L - 1) * IBarW + IBarW / 2;
								MLablDiagonal(Str_vData(L, I), IDg + IDataU[L, I], III, LabelPoint.BottomLeft, PS.fntTabular);
							}
						}
					}
					// end for each y
					PS.fntTabular.foreColor = fontColor;
					PS.fntLegend.foreColor = fontLegColor;
					I++;
				}
				// vDataSaved is only set in the table-underneath style. Array.Copy walks both
				// rectangular arrays in the same row-major order, so every scaled value gets its
				// original back.
				if (vDataSaved != null)
				{
					Array.Copy(vDataSaved, vData, vDataSaved.Length);
				}
			}
		}
		public void DrawAnnotations()
		{
			if (PS.bSuppressAnnotations == true)
			{
				return;
			}
			foreach (AnnotationClass ac in PS.Annotations)
			{
				// For position 0 the box's top-left is first set from PlotBox through
				// SetITopILeftFromPercentOffPos. Every other position draws with its box
				// unchanged.
				if (ac.IPosition == 0)
				{
					ac.Box.SetITopILeftFromPercentOffPos(PS.PlotBox);
					ac.Draw(this);
				}
				else if (ac.IPosition == 1)
				{
					ac.Draw(this);
				}
				else
				{
					ac.Draw(this);
				}
			}
		}
		/// <summary>
		/// The trimmed title plus trailer is returned unchanged when it fits in IWid pixels. For
		/// the time dimension, a title that parses as a date is first shown as a short date. If
		/// that is still too wide, it becomes the month number, a slash and the year's characters
		/// after the first two. Only a failed parse, or a dimension other than time, falls through
		/// to StandardAbrev.
		/// </summary>
		public string Abrev(string strTitlI, int IWid, string strTrail, int ITitleDim, Font mFont)
		{
			string Abrev = "";

			Abrev = strTitlI.Trim() + strTrail;
			if (PS.PlotObj.MeasureString(Abrev, mFont).Width > IWid)
			{  //if too long, abbreviate
				if (ITitleDim == MD.ITimeDim)
				{  //abbreviate dates
					try
					{
						DateTime Dto = Convert.ToDateTime(Abrev);
						Abrev = Dto.ToShortDateString();
						if (PS.PlotObj.MeasureString(Abrev, mFont).Width > IWid)
						{
							Abrev = Dto.Month.ToString() + "/" + Dto.Year.ToString().Substring(2);
							return Abrev;
						}
					}
					catch
					{
						Abrev = StandardAbrev(Abrev, IWid, strTrail, mFont);
					}
				}
				else
				{  //abbreviate text
					Abrev = StandardAbrev(Abrev, IWid, strTrail, mFont);
				}
			}
			return Abrev;
		}
		/// <summary>
		/// Splits a title into strTitl and strTitl2 through the ref parameters; strTitl2 stays
		/// empty when one line is enough.
		/// </summary>
		public void Abrev2Lines(string strTitlI, int IWid, string strTrail, int ITitleDim, Font mFont, ref string strTitl, ref string strTitl2)
		{
			strTitl = "";
			strTitl2 = "";
			int ILeft = 0;
			int IRight = 0;

			strTitl = strTitlI.Trim() + strTrail;
			// A parsed date always goes on two lines, month/day/ over the year, even when it would
			// fit on one. If either line is too wide, it falls back to the month over the
			// two-digit year.
			if (ITitleDim == MD.ITimeDim)
			{  //break dates into month/year
				try
				{
					DateTime Dto = Convert.ToDateTime(strTitl);
					strTitl = Dto.Month.ToString() + "/" + Dto.Day.ToString() + "/";
					strTitl2 = Dto.Year.ToString();
					if (PS.PlotObj.MeasureString(strTitl, mFont).Width > IWid || PS.PlotObj.MeasureString(strTitl2, mFont).Width > IWid)
					{
						strTitl = Dto.Month.ToString();
						strTitl2 = Dto.Year.ToString().Substring(2);
					}
					return;
				}
				catch
				{
					//not a date, split as text
				}
			}
			// Looks for a space up to a quarter of the length on either side of the middle,
			// checking left before right at each distance. Example: "North Region" (12 chars)
			// starts at index 6, 'R'; k = 1 finds the space at index 5, giving "North" and
			// "Region". If no space is found, ILeft stays at the middle and the split falls inside
			// a word.
			ILeft = strTitlI.Length / 2;
			IRight = ILeft / 2;
			for (int k = 0; k <= IRight && k < strTitlI.Length; k++)
			{
				if (strTitlI.Substring(ILeft - k, 1) == " ")
				{
					ILeft -= k;  //split after word left of center
					break;
				}
				else if (strTitlI.Substring(ILeft + k, 1) == " ")
				{
					ILeft += k;  //split after word right of center
					break;
				}
			}
			// The width test measures the original text without the trailer. Each half is then
			// shortened to IWid on its own, while a title that fits stays whole in strTitl.
			if (PS.PlotObj.MeasureString(strTitlI, mFont).Width > IWid && ILeft > 0)
			{  //if too long and there are spaces on both sides, split into two lines
				strTitl = strTitlI.Substring(0, ILeft).Trim();
				strTitl2 = strTitlI.Substring(ILeft).Trim();
				strTitl = StandardAbrev(strTitl, IWid, strTrail, mFont);
				strTitl2 = StandardAbrev(strTitl2, IWid, strTrail, mFont);
			}
			else
			{
				strTitl = StandardAbrev(strTitl, IWid, strTrail, mFont);
				return;
			}
		}
		/// <summary>
		/// Returns the title untouched when it fits. Otherwise it drops vowels from right to left
		/// until the title is narrower than IWid, then cuts characters off the end.
		/// </summary>
		public string StandardAbrev(string strTitl, int IWid, string strTrail, Font mFont)
		{
			int I = strTitl.Length - 1 - strTrail.Length;
			int J;
			string cTS = " ";

			if (PS.PlotObj.MeasureString(strTitl, mFont).Width <= IWid)
			{
				return strTitl;
			}
			//first, look for the third from the last vowel to remove, prefer to remove spaces
			while (I >= 1)
			{
				J = strTitl.Length - strTrail.Length;
				// A vowel is removed only when I > 1 and the character before it passes the "a" to
				// "Z" test. That test is a culture-sensitive string comparison, not a
				// character-code range. Example: for "Revenue", the 'u' after 'n' goes first,
				// giving "Revene", and the scan next removes the 'e' after 'v', giving "Revne".
				if ("aeiouAEIOU".IndexOf(strTitl.Substring(I - 1, 1)) >= 0 && I > 1)
				{
					cTS = strTitl.Substring(I - 2, 1);
					if (cTS.CompareTo("a") >= 0 && cTS.CompareTo("Z") <= 0)
					{  //remove vowel preceded by a character
						if (I < J)
						{
							strTitl = strTitl.Substring(0, I - 1) + strTitl.Substring(I);
						}
						else
						{
							strTitl = strTitl.Substring(0, I - 1) + strTrail;
						}
						if (PS.PlotObj.MeasureString(strTitl, mFont).Width < IWid)
						{
							return strTitl;
						}
					}
				}
				I--;
			}
			//second, shorten to fixed length
			while (strTitl.Length > 1 && PS.PlotObj.MeasureString(strTitl, mFont).Width > IWid)
			{
				// Truncation always keeps at least one character, even when IWid is narrower than
				// any glyph, and the trailer is not kept here.
				strTitl = strTitl.Substring(0, strTitl.Length - 1);
			}
			return strTitl;
		}
		/// <summary>
		/// Same flow as Abrev, but measures the height of text laid out with DirectionVertical,
		/// passing PlotBox.IHeight as the layout width to MeasureString.
		/// </summary>
		public string AbrevVert(string strTitlI, int IHeight, string strTrail, int ITitleDim, Font mFont)
		{
			string Abrev = "";
			Abrev = strTitlI.Trim() + strTrail;
			StringFormat drawFormat = new StringFormat();
			drawFormat.FormatFlags = StringFormatFlags.DirectionVertical;
			if (PS.PlotObj.MeasureString(Abrev, mFont, PS.PlotBox.IHeight, drawFormat).Height > IHeight)
			{ //if too long, abbreviate
				if (ITitleDim == MD.ITimeDim)
				{  //abbreviate dates
					try
					{
						DateTime Dto = Convert.ToDateTime(Abrev);
						Abrev = Dto.ToShortDateString();
						if (PS.PlotObj.MeasureString(Abrev, mFont, PS.PlotBox.IHeight, drawFormat).Height > IHeight)
						{
							Abrev = Dto.Month.ToString() + "/" + Dto.Year.ToString().Substring(2);
							return Abrev;
						}
					}
					catch
					{
						Abrev = StandardAbrevVert(Abrev, IHeight, strTrail, mFont, drawFormat);
					}
				}
				else
				{  //abbreviate text
					Abrev = StandardAbrevVert(Abrev, IHeight, strTrail, mFont, drawFormat);
				}
			}
			return Abrev;
		}
		/// <summary>
		/// Vertical twin of StandardAbrev that compares measured heights with IHeight. It has no
		/// opening fit test and starts removing vowels at once; AbrevVert calls it only after the
		/// text has failed to fit.
		/// </summary>
		public string StandardAbrevVert(string strTitl, int IHeight, string strTrail, Font mFont, StringFormat drawFormat)
		{
			int I = strTitl.Length - 1 - strTrail.Length;
			int J;
			string cTS = " ";

			//first, look for the third from the last vowel to remove, prefer to remove spaces
			while (I >= 1)
			{
				J = strTitl.Length - strTrail.Length;
				if ("aeiouAEIOU".IndexOf(strTitl.Substring(I - 1, 1)) >= 0 && I > 1)
				{
					cTS = strTitl.Substring(I - 2, 1);
					if (cTS.CompareTo("a") >= 0 && cTS.CompareTo("Z") <= 0)
					{  //remove vowel preceded by a character
						if (I < J)
						{
							strTitl = strTitl.Substring(0, I - 1) + strTitl.Substring(I);
						}
						else
						{
							strTitl = strTitl.Substring(0, I - 1) + strTrail;
						}
						if (PS.PlotObj.MeasureString(strTitl, mFont, PS.PlotBox.IHeight, drawFormat).Height < IHeight)
						{
							return strTitl;
						}
					}
				}
				I--;
			}
			//second, shorten to fixed length
			while (strTitl.Length > 1 && PS.PlotObj.MeasureString(strTitl, mFont, PS.PlotBox.IHeight, drawFormat).Height > IHeight)
			{
				strTitl = strTitl.Substring(0, strTitl.Length - 1);
			}
			return strTitl;
		}

	}// End of class BasePlot
}
