/*
 * Lays out and draws a horizontal stacked bar chart: each plot group is a horizontal band, and the
 * bars of a group are laid end to end along the horizontal value scale, with negative pieces left
 * of the zero axis and non-negative pieces right of it. SetupLegend sizes and places the legend
 * and the frame. SetupFrame_PlotAreaBox then reserves room for group titles and the optional
 * tabular area, calls Setup_Scale to set the pixel step, the value per pixel and the zero-axis
 * position, and derives group and bar heights from the final frame. DrawFrame, DrawPieces,
 * DrawTitles, ReDrawFrameFront and TrendLine all read the shared IBGrpW, IBGrpSpc, IBarW, IZAxis
 * and IZAxis2 fields, so the setup steps must run before any drawing. A second value scale (IScale
 * 3) gets its own frame copy, tick step and zero axis.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MDAccess;
using ChartItDB;
using MDA;
using ET;
//
namespace MDAccess
{
	public class HSBPlot : VSBPlot
	{
        /// <summary>
        /// Reuses the base construction and only tags the plot as HSB and not a series plot; the
        /// methods here branch on PM.IPTy, so this tag selects their HSB paths.
        /// </summary>
        public HSBPlot(frmMain fMainI, frmPlot fPlotI)
            : base(fMainI, fPlotI)
        {
                PM.IPTy = PlotTypeCode.HSB;
                PM.bPlotTypeSeries = false;
        }
		/// <summary>
		/// Draws a trend line turned on its side: the group position (X) runs down from the frame
		/// top and the value (Y) runs across from the zero axis IZAxis. a = SumXY/SumXX is the
		/// slope in pixels per pixel and c = SumXYA/SumXX is the slope in value units per pixel;
		/// both become 0 when |SumXX| is below fMain.MinDiv, which gives a flat line instead of a
		/// division by a near-zero sum.
		/// </summary>
		public override void TrendLine(double SumXY, double SumXYA, double SumXX, double AverageY, int IAverageY, double AverageX, int IZAxis, int XPos, double ValuPerUnit, int IScale, int NAverage2, string LineTitle)
		{
			double a, b, c, d, e;
			string StrLine, StrX1 = "", StrX2 = "";
			mPen = new Pen(PS.FrameBox.boxOutlineColor);
			a = (System.Math.Abs(SumXX) < fMain.MinDiv ?0.0 : SumXY / SumXX);
			c = (System.Math.Abs(SumXX) < fMain.MinDiv ?0.0 : SumXYA / SumXX );
			// The pixel intercept is chosen so the line passes through the average point; e.g. a =
			// 2, IAverageY = 50 and AverageX = 30 give b = 50 - 60 = -10.
			b = IAverageY - a * AverageX;
			// The average point is marked IAverageY right of the zero axis and AverageX below the
			// frame top, and mbx0 gives it a 10x10 hover box centred on it.
			Mark(IZAxis + IAverageY, PS.FrameBox.ITop + (int) AverageX, 1, mPen);
			MBx mbx0 = new MBx(this, IZAxis + IAverageY - 5, PS.FrameBox.ITop + (int) AverageX - 5, 10, 10);
			int y1, y2, x1, x2;
			int indl;
            // Start position relative to the frame top: the gap between the frame and the plot
            // area plus half a bar, which is the middle of the first group's bar.
            indl = (PS.PlotAreaBox.ITop - PS.FrameBox.ITop) + (IBGrpW - IBGrpSpc) / 2;
			y1 = (int) (a * (int) indl + b);
			y2 = (int) (a * XPos + b);
			// d and e are the values at the start and the end, projected from AverageY with the
			// value slope c, while y1 and y2 are the matching pixel offsets from the zero axis.
			d = AverageY - (AverageX - indl) * c;
			e = AverageY + (XPos - AverageX) * c;
            // Both ends become absolute only after y1, y2, d and e are computed, because those
            // formulas need positions relative to the frame top, as AverageX is.
            indl += PS.FrameBox.ITop;
            int iEnd = XPos + PS.FrameBox.ITop;
			// Continuing the example, indl = 20 gives y1 = 2*20 - 10 = 30, so with IZAxis = 100
			// the line starts at x1 = 130.
			x1 = IZAxis + y1;
			x2 = IZAxis + y2;
			// Multiplying by the group pitch turns the per-pixel slope into change per group for
			// the slope label.
			c *= IBGrpW;
			StrLine = LineTitle + " Slope = " + StrD(c, GetNumDecPlaces(c, IScale, 0, 0));
			// The line is drawn only if both ends lie strictly between 0 and the plot box's right
			// edge and its horizontal extent is no wider than the plot box; otherwise only a note
			// is written.
			if (x1 > 0 && x1 < PS.PlotBox.IRight && x2 > 0 && x2 < PS.PlotBox.IRight && System.Math.Abs(x2 - x1) <= PS.PlotBox.IWid)
			{
				MLine(x1, (int) indl, x2 - x1, iEnd - indl, mPen);
				Mark(x1, (int) indl, 1, mPen);
				Mark(x2, iEnd, 1, mPen);
				MBx mbx1 = new MBx(this, x1 - 5, (int) indl - 5, 10, 10);
				MBx mbx2 = new MBx(this, x2 - 5, iEnd - 5, 10, 10);
				StrX1 = StrD(d, GetNumDecPlaces(d, IScale, 0, 0));
				StrX2 = StrD(e, GetNumDecPlaces(e, IScale, 0, 0));
				// The hover boxes on the two ends carry the optional line title and the end value,
				// and they are collected in PS.StatLineBoxes together with the intercept box.
				mbx1.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Trend Line Start\n" + StrX1;
				mbx2.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Trend Line End\n" + StrX2;
				PS.StatLineBoxes.Add(mbx1);
				PS.StatLineBoxes.Add(mbx2);
				if (PS.bDisplayStatLineValues)
				{
					MLabl(StrD(d, GetNumDecPlaces(d, IScale, 0, 0)), x1, (int) indl, (int) MidPosCode.Center, PS.fntTabular);
					MLabl(StrD(e, GetNumDecPlaces(e, IScale, 0, 0)), x2, iEnd, (int) MidPosCode.Center, PS.fntTabular);
				}
				int I1 = (int)PS.PlotObj.MeasureString(StrLine, PS.fntTabular.font).Width;
				if (PS.bDisplayStatLineLabels)
				{
					// The slope text is written starting at the end point's x, on the frame's
					// bottom edge.
					MLabl(StrLine, x2, PS.FrameBox.IBottom, (int) TopPosCode.Left, PS.fntTabular);
				}
			}
			else
			{
				// In the off-page case the slope text gets a suffix and is written at the top-left
				// corner, and no end marks or hover boxes are made.
				StrLine = StrLine + " is off page.";
				int I1 = (int) PS.PlotObj.MeasureString(StrLine, PS.fntTabular.font).Width;
				MLabl(StrLine, 0, 0, 0, PS.fntTabular);
			}
			// StrLine is reused for the average value, which becomes both the optional label at
			// the intercept and that box's tooltip.
			StrLine = StrD(AverageY, GetNumDecPlaces(AverageY, IScale, 0, 0));
			if (PS.bDisplayStatLineValues)
			{
				MLabl(StrLine, IZAxis + IAverageY, PS.FrameBox.ITop + (int) AverageX, (int) MidPosCode.Center, PS.fntTabular);
			}
			mbx0.strToolTip = (LineTitle.Length > 0 ? LineTitle + "\n" : "") + "Average Line/Trend Line Intercept\n" + StrLine;
			PS.StatLineBoxes.Add(mbx0);
		}
		/// <summary>
		/// Sizes the legend for NBars entries and positions it together with the frame box. Each
		/// entry is " - " plus the bar's title. Top and bottom locations lay the entries out in
		/// rows across the page, and the other locations stack them in one column. The frame is
		/// moved only when the user has not positioned it.
		/// </summary>
		public override void SetupLegend()
		{
			int I;
			int ISum = 0;
			MaxLegTit = 0;
			SetLegendPieceHeightWidth();
			for (I = 1; I <= NBars; I++)
			{
				ISum = (int) PS.PlotObj.MeasureString(" - " + EtitDispSel(I, PS.IAxisDim[1]), PS.fntLegend.font).Width;
				if (ISum > MaxLegTit)
					MaxLegTit = ISum;
			}
			// MaxLegTit becomes the width of one legend cell: the widest entry text plus one
			// legend piece and one average character. It decides how many entries fit on a row.
			MaxLegTit += LegPieceWid + PS.fntLegend.AvgWidth;
			PS.FrameBox.IDepthUp = PS.IDepthUp;
			PS.FrameBox.IDepthRight = PS.IDepthRight;
			// The frame starts at the left margin and stops one scale character short of the right
			// margin; the side-legend branch may narrow it again.
			if (!PS.FrameBox.bUserPositioned)
			{
				PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft;
				PS.FrameBox.IWid = PS.InternalMarginBox.IRight - (PS.fntScale.AvgWidth + PS.FrameBox.ILeft);
			}
			// Row layout, used for legends above or below the plot, or under the tabular area when
			// the legend is not merged with it.
			if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.Above || PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.Below || (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UnderTabular && !ILegendWithTabular()))
			{
				ISum = PS.fntLegend.AvgWidth;
				for (I = 1; I <= NBars; I++)
				{
					ISum += LegPieceWid + (int) PS.PlotObj.MeasureString(" - " + EtitDispSel(I, PS.IAxisDim[1]), PS.fntLegend.font).Width + PS.fntLegend.AvgWidth;
				}
				// ISum is the width of all entries on one row, with one average character at the
				// start and one after each entry.
				bLegendOneLine = (ISum > PS.InternalMarginBox.IWid ? false : true);
				if (bLegendOneLine)
				{
					NLegLines = 1;
					NLegTitPerLine = NBars;
					PS.LegendBox.IWid = ISum;
				}
				else
				{
					// Wrapped layout: entries per row = usable width / cell width (at least 1),
					// and rows = NBars / per row rounded up. E.g. NBars = 5 with 2 per row gives
					// 2, raised to 3 since 2*2 < 5; double spacing turns 3 rows into 2*3-1 = 5
					// lines.
					NLegTitPerLine = (PS.InternalMarginBox.IWid - 2 * PS.fntLegend.AvgWidth) / MaxLegTit;
					if (NLegTitPerLine < 1)
						NLegTitPerLine = 1;
					NLegLines = NBars / NLegTitPerLine;
					if (NLegLines * NLegTitPerLine < NBars)
						NLegLines++;
					if (NLegLines > 1)
					{
						if (PS.bVerticalLegendDoubleSpace)
							NLegLines = (NLegLines * 2) - 1;
					}
					// Entries per row are capped at NBars so a short list does not get an
					// over-wide box.
					if (NLegTitPerLine > NBars)
						NLegTitPerLine = NBars;
					PS.LegendBox.IWid = NLegTitPerLine * MaxLegTit;
					PS.LegendBox.IWid += PS.fntLegend.AvgWidth;
				}
				PS.LegendBox.IWid += PS.fntLegend.AvgWidth;
				// The legend is centred across the plot box, and its height holds the rows plus
				// one line of padding above and below.
				PS.LegendBox.ILeft = (PS.PlotBox.IWid - PS.LegendBox.IWid) / 2;
				PS.LegendBox.IHeight = ((NLegLines + 2) * PS.fntLegend.Height);
				// Location 1 and under-tabular put the legend at the top of the plot; the other
				// row locations place it just above the tabular box.
				if (PS.ILegendLocation == 1 || PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UnderTabular)
					SetupPlotTop(ref PS.LegendBox.ITop);
				else
					PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + PS.fntBase.Height);
				if (!PS.FrameBox.bUserPositioned)
				{
					if (PS.ILegendLocation == 1 || PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UnderTabular)
					{
						// With the legend on top, the frame starts below the legend and the scale
						// labels and runs down to the tabular box; 3D depth taller than a scale
						// line pushes it lower.
						PS.FrameBox.ITop = PS.LegendBox.IBottom + PS.fntBase.Height + PS.fntScale.Height;
						if (PS.I3D == 1 && PS.IDepthUp > PS.fntScale.Height)
							PS.FrameBox.ITop += PS.IDepthUp - PS.fntScale.Height;
						PS.FrameBox.IHeight = PS.TabularUnderBox.ITop - PS.FrameBox.ITop;
						if (PS.TabularUnderBox.IHeight > 0)
							PS.FrameBox.IHeight -= ICH;
						if (PS.IScale != 1)
							PS.FrameBox.IHeight -= PS.fntScale.Height;
					}
					else
					{
						// With the legend below, the frame starts at the top, its height leaves
						// room for the legend and a line of spacing, and the legend is then put
						// just under the frame, and also under the bottom scale labels when IScale
						// isn't 1.
						SetupPlotTop(ref PS.FrameBox.ITop);
						PS.FrameBox.ITop += PS.fntScale.Height;
						if (PS.I3D == 1 && PS.IDepthUp > PS.fntScale.Height)
							PS.FrameBox.ITop += PS.IDepthUp - PS.fntScale.Height;
						PS.FrameBox.IHeight = PS.TabularUnderBox.ITop - (PS.FrameBox.ITop + PS.fntLegend.Height + PS.LegendBox.IHeight);
						PS.FrameBox.IHeight -= ICH;
						if (PS.IScale != 1)
							PS.FrameBox.IHeight -= PS.fntScale.Height;
						PS.LegendBox.ITop = PS.FrameBox.IBottom + PS.fntBase.Height;
						if (PS.IScale != 1)
							PS.LegendBox.ITop += PS.fntScale.Height;
					}
				}
			}
			else
			{
				// Column layout: the width is one cell and the height is NBars lines plus two, or,
				// with double spacing, one extra line between each pair of entries (NBars = 4
				// gives 9 lines).
				PS.LegendBox.IWid = MaxLegTit + PS.fntLegend.AvgWidth;
				PS.LegendBox.IHeight = ((NBars + 2) * PS.fntLegend.Height);
				if (PS.bVerticalLegendDoubleSpace)
					PS.LegendBox.IHeight = ((NBars + 2 + (NBars - 1)) * PS.fntLegend.Height);
				// Default column placement is the left margin, centred vertically in the space
				// above the tabular box; the named locations below override one or both
				// coordinates. Locations 9 and 10 and a legend merged with the tabular area are
				// not moved here.
				if (PS.ILegendLocation != 9 && PS.ILegendLocation != 10 && !ILegendWithTabular())
				{
					PS.LegendBox.ITop = PS.InternalMarginBox.ITop + (PS.InternalMarginBox.IHeight - (PS.TabularUnderBox.IHeight + PS.LegendBox.IHeight)) / 2;
					PS.LegendBox.ILeft = PS.InternalMarginBox.ILeft;
				}
				if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.CenterLeft)
					PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
				else if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.CenterLeftLower)
					PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);
				else if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.CenterRight)
					PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
				else if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UpperRight)
				{
					PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
					PS.LegendBox.ITop = PS.InternalMarginBox.ITop + ICH;
				}
				else if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.LowerRight)
				{
					PS.LegendBox.ILeft = PS.PlotBox.IWid - (PS.LegendBox.IWid + Margin("R"));
					PS.LegendBox.ITop = PS.TabularUnderBox.ITop - (PS.LegendBox.IHeight + ICH);
				}
				if (!PS.FrameBox.bUserPositioned)
				{
					SetupPlotTop(ref PS.FrameBox.ITop);
					PS.FrameBox.ITop += PS.fntScale.Height;
					if (PS.I3D == 1 && PS.IDepthUp > PS.fntScale.Height)
						PS.FrameBox.ITop += PS.IDepthUp - PS.fntScale.Height;
					PS.FrameBox.IHeight = PS.TabularUnderBox.ITop - PS.FrameBox.ITop;
					if (PS.TabularUnderBox.IHeight > 0)
						PS.FrameBox.IHeight -= ICH;
					if (PS.IScale != 1)
						PS.FrameBox.IHeight -= PS.fntScale.Height;
					// Left-side legends push the frame right of the legend. Otherwise the frame
					// begins one x-axis character in and, for a legend at the side, ends one
					// legend character before the legend.
					if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.Left || PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UpperLeft || PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UnderTabularLeftAligned)
					{
						PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + PS.LegendBox.IWid + PS.fntLegend.AvgWidth;
						PS.FrameBox.IWid = PS.InternalMarginBox.IWid - (PS.fntScale.AvgWidth + PS.FrameBox.ILeft);
					}
					else
					{
						PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + PS.fntXAxis.AvgWidth;
						if (PS.ILegendLocation != 9 && PS.ILegendLocation != 10 && !ILegendWithTabular())
						{
							PS.FrameBox.IWid = PS.LegendBox.ILeft - PS.fntLegend.AvgWidth - PS.FrameBox.ILeft;
						}
					}
				}
			}
			// In 3D the frame gives up the right-hand depth so the extruded side fits in the space
			// laid out above.
			if (!PS.FrameBox.bUserPositioned && PS.I3D == 1)
			{
				PS.FrameBox.IWid -= PS.IDepthRight;
			}
		}

        /// <summary>
        /// Returns the width to reserve for horizontal group titles: the widest title of the group
        /// dimension with a trailing colon, measured in the x-axis font, plus one average
        /// character. With no groups it returns just that character.
        /// </summary>
        public virtual int GetAxisTitleWidth()
        {
            int w;
            int I;
            int MaxAxisTitLen = 0;

            for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
            {
                w = (int)PS.PlotObj.MeasureString(EtitDispSel(I, PS.IAxisDim[2]) + ":", PS.fntXAxis.font).Width;
                if (w > MaxAxisTitLen)
                {
                    MaxAxisTitLen = w;
                }
            }
            MaxAxisTitLen += PS.fntXAxis.AvgWidth;
            return MaxAxisTitLen;
        }
        /// <summary>
        /// Completes the layout begun by SetupLegend. It returns false when the plot can't fit,
        /// after drawing a message, or when the legend font had to shrink. Order matters: ticks are
        /// reduced first, then the frame is narrowed for titles and rounded to whole tick steps,
        /// then Setup_Scale fixes the scale, and only then are group and bar heights taken from the
        /// final frame height.
        /// </summary>
        public override bool SetupFrame_PlotAreaBox()
		{
			int IStep = 0;
			int A;
			bool bOne = false;
			bool bTicksChanged = false;

            PS.MaxAxisTitLen = GetAxisTitleWidth();

            // With tick reduction on, a scale not set by the user has its ticks halved when NTicks
            // + 2 copies of its wider end label (with a leading space) don't fit across the frame;
            // scales with negative ticks or with 2 or fewer ticks are left alone.
            if (PS.bReduceTicks)
            {
                if (PS.IUserSetScale1 != 1)
                {
                    if ((PS.FrameBox.IWid < (NTicks + 2) * System.Math.Max((int)PS.PlotObj.MeasureString(" " +
                                StrD_Scale(ScalStr, GetNumDecPlaces(ScalStr, 1, 0, 0), 1), PS.fntScale.font).Width, (int)PS.PlotObj.MeasureString(" " +
                                StrD_Scale(ScalEnd, GetNumDecPlaces(ScalEnd, 1, 0, 0), 1), PS.fntScale.font).Width) &&
                        NTicks > 2 && NTicksNeg == 0))
                    {
                        DecreaseTickMarksByHalf(ref NTicks, ref VSpan, ref ScalIncr, ScalStr, ref ScalEnd);
                    }
                }
                if (PS.IUserSetScale2 != 1 && PS.IScale == 3)
                {
                    if ((PS.FrameBox.IWid < (NTicks2 + 2) * System.Math.Max((int)PS.PlotObj.MeasureString(" " +
                                StrD_Scale(ScalStr2, GetNumDecPlaces(ScalStr2, 1, 0, 0), 2), PS.fntScale.font).Width, (int)PS.PlotObj.MeasureString(" " +
                                StrD_Scale(ScalEnd2, GetNumDecPlaces(ScalEnd2, 1, 0, 0), 2), PS.fntScale.font).Width
                        ) &&
                            NTicks2 > 2 && NTicksNeg2 == 0))
                    {
                        DecreaseTickMarksByHalf(ref NTicks2, ref VSpan2, ref ScalIncr2, ScalStr2, ref ScalEnd2);
                    }
                }
            }

			if (!PS.FrameBox.bUserPositioned)
			{
                // Reserves room left of the frame for group titles: the title width when titles
                // read horizontally (or for HPB), and one font height when they are turned
                // vertical.
                if (PS.IPlotGroupDirection == 0 || PM.IPTy == PlotTypeCode.HPB)
                {
                    PS.FrameBox.ILeft += PS.MaxAxisTitLen;
                    PS.FrameBox.IWid -= PS.MaxAxisTitLen;
                }
                else
                {
                    PS.FrameBox.ILeft += PS.fntXAxis.Height;
                    PS.FrameBox.IWid -= PS.fntXAxis.Height;
                }
                PS.ITabularReset = 0;
				// If the frame is shorter than three scale lines, the tabular area is switched
				// off, its height is given back to the frame, and ITabularReset records that it
				// was on. A legend that was under the tabular area moves to location 10 when IMPP
				// > 0, or to location 9 with the legend laid out again.
				if (PS.ITabular == (int) TabularCode.eParameter.Tabular && PS.FrameBox.IHeight < (3 * PS.fntScale.Height))
				{
					PS.ITabular = (int) TabularCode.eParameter.Off;
					PS.FrameBox.IHeight = PS.FrameBox.IHeight + PS.TabularUnderBox.IHeight;
					PS.TabularUnderBox.IHeight = 0;
					PS.TabularUnderBox.ITop = PS.InternalMarginBox.IBottom;
					if (PS.bFootnote)
						PS.TabularUnderBox.ITop -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;
					PS.ITabularReset = (int) TabularCode.eParameter.Tabular;
					if (PS.ILegendLocation == (int) PlotStat1.eLegendLocCode.UnderTabular)
                        if (PS.IMPP > 0)
                        {
                            PS.ILegendLocation = 10;
                        }
                        else
                        {
                            PS.ILegendLocation = 9;
                            SetupLegend();  
                        }


				}
				// The width is truncated to a multiple of NTicks so that every tick step is a
				// whole number of pixels; e.g. 503 with 5 ticks becomes 500.
				if (NTicks > 0)
				{
					PS.FrameBox.IWid = PS.FrameBox.IWid / (NTicks) * (NTicks);
				}
			}

			if (!PS.TabularUnderBox.bOff && PS.ITabular == (int) TabularCode.eParameter.Tabular)
				PS.TabularUnderBox.Draw();
			if (!Setup_Scale(ref IStep, ref bTicksChanged))
				return false;
			// IBGrpSpc is the gap between groups: one x-axis line plus ICW for HPB, or ICH
			// otherwise. In 3D the upward depth takes the place of ICW for HPB and is added to ICH
			// otherwise.
			if (PM.IPTy == PlotTypeCode.HPB)
			{
                IBGrpSpc = PS.fntXAxis.Height + ICW;
				if (PS.I3D == 1)
                    IBGrpSpc = PS.fntXAxis.Height + PS.IDepthUp;
			}
			else
			{
				IBGrpSpc = ICH;
				if (PS.I3D == 1)
					IBGrpSpc = ICH + PS.IDepthUp;
			}
			PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft;
			PS.PlotAreaBox.IWid = PS.FrameBox.IWid;
			PS.PlotAreaBox.ITop = PS.FrameBox.ITop + IBGrpSpc;
			PS.PlotAreaBox.IHeight = PS.FrameBox.IHeight - IBGrpSpc;
			// The group pitch is the plot area height split evenly among the groups, and the bar
			// uses the pitch less the gap. For HPB the bars share that space side by side, and the
			// pitch is rebuilt from the whole bar widths to drop the remainder.
			IBGrpW = PS.PlotAreaBox.IHeight / NBGrps;
			IBarW = IBGrpW - IBGrpSpc;
			if (PM.IPTy == PlotTypeCode.HPB)
			{
                IBarW = (IBGrpW - IBGrpSpc) / NBars;
                IBGrpW = IBarW * NBars + IBGrpSpc;
			}
			if (PM.IPTy == PlotTypeCode.HPB && NBGrps == 1 && NBars == 1)
				bOne = true;
			else if (PM.IPTy == PlotTypeCode.HSB && NBGrps == 1)
				bOne = true;
			// A lone bar is halved and centred in the frame. E.g. a frame height of 400 with ICH
			// 20 gives a pitch of 380, which is halved to 190; the top becomes the frame top +
			// 105, and the pitch becomes 210 with the gap.
			if (bOne)
			{
				IBGrpW /= 2;
				PS.PlotAreaBox.ITop = PS.FrameBox.ITop + (PS.FrameBox.IHeight - IBGrpW) / 2;
				PS.PlotAreaBox.IHeight = IBGrpW;
				IBarW = IBGrpW;
				IBGrpW += IBGrpSpc;
			}
			NumXAxisLines = 1;
			// Horizontal titles go to two lines when auto mode finds a space, underscore or hyphen
			// in any title, or when two lines are forced, provided the plot is HSB and the bar is
			// taller than two x-axis lines. By precedence the test is (bBlanks && auto) || forced.
			// Half the reserved title width is then handed back to the frame, and the scale is
			// rebuilt.
			if (PS.IPlotGroupDirection == 0)
			{
				bool bBlanks = false;
				for (A = 1; A <= Nse(PS.IAxisDim[2]); A++)
				{
					if (EtitDispSel(A, PS.IAxisDim[2]).Contains(" ") || EtitDispSel(A, PS.IAxisDim[2]).Contains("_") || EtitDispSel(A, PS.IAxisDim[2]).Contains("-"))
                        {
                            bBlanks = true;
						    break;
					    }
                }
				if ((bBlanks && PS.IXAxisLines == 0 || PS.IXAxisLines == 2) && (PM.IPTy == PlotTypeCode.HSB && IBarW > (2 * PS.fntXAxis.Height)))
				{
					PS.MaxAxisTitLen = (PS.MaxAxisTitLen + 1) / 2;
					PS.FrameBox.ILeft -= PS.MaxAxisTitLen;
					PS.FrameBox.IWid += PS.MaxAxisTitLen;
					if (NTicks > 0)
					{
						PS.FrameBox.IWid = PS.FrameBox.IWid / NTicks * NTicks;
					}
					PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft;
					PS.PlotAreaBox.IWid = PS.FrameBox.IWid;
					NumXAxisLines = 2;
					if (!Setup_Scale(ref IStep, ref bTicksChanged))
						return false;
				}
			}
			else if ((PS.IXAxisLines == 2) || (PS.IXAxisLines == 0 && IBarW < PS.MaxAxisTitLen))
			{
				// Vertical titles get a second line, one more font height taken from the frame,
				// when two lines are forced or when the bar is narrower than the widest title.
				PS.FrameBox.ILeft += PS.fntXAxis.Height;
				PS.FrameBox.IWid -= PS.fntXAxis.Height;
				if (NTicks > 0)
				{
					PS.FrameBox.IWid = PS.FrameBox.IWid / NTicks * NTicks;
				}
				PS.PlotAreaBox.ILeft = PS.FrameBox.ILeft;
				PS.PlotAreaBox.IWid = PS.FrameBox.IWid;
				NumXAxisLines = 2;
				if (!Setup_Scale(ref IStep, ref bTicksChanged))
					return false;
			}
			// Group pitch for the tabular area: the frame width shared among the groups, less one
			// legend piece when the legend sits in the tabular area.
			ITabUnderGrpW = IBGrpW;
			if (PS.ITabular == (int) TabularCode.eParameter.Tabular)
			{
				ITabUnderGrpW = PS.FrameBox.IWid / NBGrps;
				if (ILegendWithTabular())
				   ITabUnderGrpW = (PS.FrameBox.IWid - LegPieceWid) / NBGrps;
			}
			// Fails when the groups would get less than a pixel each, when the bar has no height,
			// or when ten scale characters or fewer fit across.
			if (PS.FrameBox.IHeight <= NBGrps || IBarW <= 0 || PS.FrameBox.IWid <= 10 * PS.fntScale.AvgWidth)
			{
				MLabl("Plot does not fit with current Text Group sizes.", (int)(PS.PlotBox.IWid / 2), (int) (PS.PlotBox.IHeight / 2), (int) TopPosCode.Bottom, PS.fntBase);
				return false;
			}
			// The title box spans all the groups less the trailing gap and sits directly left of
			// the plot area.
			PS.XAxisBox.ITop = PS.PlotAreaBox.ITop;
			PS.XAxisBox.IHeight = NBGrps * IBGrpW - IBGrpSpc;
			PS.XAxisBox.IWid = PS.MaxAxisTitLen;
			// Vertical HSB titles use one font height per title line instead of the measured title
			// width.
			if (PS.IPlotGroupDirection != 0)
			{
				if (PM.IPTy == PlotTypeCode.HPB && NumXAxisLines == 2)
					PS.XAxisBox.IWid += PS.fntXAxis.Height;
				if (PM.IPTy == PlotTypeCode.HSB)
					PS.XAxisBox.IWid = NumXAxisLines * PS.fntXAxis.Height;
			}
			PS.XAxisBox.ILeft = PS.PlotAreaBox.ILeft - PS.XAxisBox.IWid;
			// HPB with horizontal titles adds an x-axis line above the title box. If the legend
			// font is taller than a bar, it is replaced with an 8-point font of the same family
			// and the method returns false.
			if (PM.IPTy == PlotTypeCode.HPB && PS.IPlotGroupDirection == 0)
			{
				PS.XAxisBox.ITop -= PS.fntXAxis.Height;
				PS.XAxisBox.IHeight = PS.XAxisBox.IHeight + PS.fntXAxis.Height;
				if (PS.fntLegend.Height > IBarW)
				{
					PS.fntLegend.font = new Font(PS.fntLegend.font.FontFamily, 8);
					return false;
				}
			}
			else if (PM.IPTy == PlotTypeCode.HPB && IBarW < PS.fntLegend.Height)
			{
				// Otherwise, when the bar is shorter than the label font, the title box grows by
				// the difference, split evenly above and below the bars.
				PS.XAxisBox.ITop -= (PS.fntLegend.Height - IBarW) / 2;
				PS.XAxisBox.IHeight = PS.XAxisBox.IHeight + (PS.fntLegend.Height - IBarW);
			}
			else if (PM.IPTy == PlotTypeCode.HSB && IBarW < PS.fntXAxis.Height)
			{
				PS.XAxisBox.ITop -= (PS.fntXAxis.Height - IBarW) / 2;
				PS.XAxisBox.IHeight = PS.XAxisBox.IHeight + (PS.fntXAxis.Height - IBarW);
			}
			return true;
		}
        /// <summary>
        /// Derives the pixel step and the zero axis from the current frame width, and runs again
        /// whenever that width changes. IZAxis sits NTicksNeg steps in from the frame left; e.g.
        /// left 100, step 50 and two negative ticks give 200. IStep is an out value, and with a
        /// second scale it ends up holding that scale's step.
        /// </summary>
        public override bool Setup_Scale(ref int IStep, ref bool bScaleLabelsAdded)
        {
            if (NTicks > 0)
            {
                IStep = PS.FrameBox.IWid / NTicks;
            }

            // The value that one horizontal pixel represents.
            ValuPerUnit = VSpan / PS.FrameBox.IWid;
            IZAxis = PS.FrameBox.ILeft + NTicksNeg * IStep;

            if (PS.IScale == 3)
            {
                // Room for the bi-scale titles (two lines of legend or x-axis font, above and/or
                // below the frame) is taken only once; bScaleLabelsAdded stops the later call from
                // SetupFrame_PlotAreaBox taking it again.
                if (!PS.FrameBox.bUserPositioned && !bScaleLabelsAdded)
                {
                    int I;
                    if (PS.IScale2Axis == 1)
                    {
                        I = PS.fntLegend.Height;
                    }
                    else
                    {
                        I = PS.fntXAxis.Height;
                    }

                    if (NBiScaleElements[1] == 1)
                    {
                        PS.FrameBox.ITop += I * 2;
                        PS.FrameBox.IHeight -= I * 2;
                    }

                    if (NBiScaleElements[2] == 1)
                    {
                        PS.FrameBox.IHeight -= I * 2;
                    }

                    bScaleLabelsAdded = true;
                }
                // The second scale works on a copy of the frame so its rounding to NTicks2 steps
                // leaves FrameBox unchanged, yet its zero axis is still measured from
                // FrameBox.ILeft.
                PS.FrameBox.CopyTo(PS.FrameBox2);
                if (NTicks2 > 0)
                {
                    PS.FrameBox2.IWid = PS.FrameBox2.IWid / NTicks2 * NTicks2;
                }

                if (NTicks2 > 0)
                {
                    IStep = PS.FrameBox2.IWid / NTicks2;
                }

                ValuPerUnit2 = VSpan2 / PS.FrameBox2.IWid;
                IZAxis2 = PS.FrameBox.ILeft + NTicksNeg2 * IStep;
            }


            // The same fit test as SetupFrame_PlotAreaBox: the frame must be wider than 2*5
            // average scale characters.
            if (PS.FrameBox.IHeight <= NBGrps || PS.FrameBox.IWid <= 2 * PS.fntScale.AvgWidth * 5)
            {
                MLabl("Plot does not fit with current Text Group sizes.", (int)(PS.PlotBox.IWid / 2), (int)(PS.PlotBox.IHeight / 2), (int)TopPosCode.Bottom, PS.fntBase);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Draws the stacked bars, last group first, each in its band at PlotAreaBox.ITop +
        /// (IX-1)*IBGrpW, and records each piece's rectangle in PlotPieceBoxes and each group's
        /// title rectangle in PlotGroupTitleBoxes. IDataU gives each piece's length in pixels, and
        /// the sign of vData picks its side of the axis.
        /// </summary>
        public override void DrawPieces()
		{
			int ITop, IX, I;
			int ISum = 0;
			SetPlotPieceUnitValuesStacked();
			for (IX = NBGrps; IX >= 1; IX--)
			{
				int IZAxis;
				// Groups on the second scale stack from IZAxis2; the local variable hides the
				// field of the same name.
				if (IsScale2(1, IX))
                    IZAxis = this.IZAxis2;
				else
					IZAxis = this.IZAxis;
				if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                    UserScaleTrim2(0, IX, IsScale2(1, IX));
				// ISum is the total (negative) length of all negative pieces, so negative stacking
				// begins at the far left end of the group.
				ISum = 0;
				for (I = 1; I <= NBars; I++)
				{
					if (IDataU[I, IX] < 0)
					{
						ISum += IDataU[I, IX];
					}
				}
				int ISum2 = 0;
				// Negative pieces run from the last bar to the first, each starting where the
				// previous one ended. E.g. bar 1 = -30 and bar 2 = -20 give ISum = -50: bar 2 is
				// drawn from IZAxis-50 for 20 pixels and bar 1 from IZAxis-30 for 30, ending at
				// the axis. So bar 1 sits next to the axis on both sides.
				for (int I2 = NBars; I2 >= 1; I2 = I2 - 1)
				{
					if (vData[I2, IX] < 0.0)
					{
						ITop = PS.PlotAreaBox.ITop + (IX - 1) * IBGrpW;
						if (PS.bUseFillTypes)
						{
							// With fill types on, the hatch style cycles through FillTypeOrd every
							// MaxFillTypes bars, in the bar's colour on white.
							mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(I2 - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(I2)), Color.White);
						}
						PlotPieceBar(IZAxis + (ISum + ISum2), ITop, -IDataU[I2, IX], IBarW, PS.IDepthUp, PS.IDepthRight, 1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, I2);
						ISum2 -= IDataU[I2, IX];
						// After ISum2 has advanced, adding back IDataU (which is negative) gives
						// the piece's left edge again.
						PS.PlotPieceBoxes[I2, IX].SetLocation(IZAxis + (ISum + ISum2) + IDataU[I2, IX], ITop, IBarW, -IDataU[I2, IX]);
					}
				}
				PS.PlotGroupTitleBoxes[IX].SetLocation(PS.XAxisBox.ILeft, PS.PlotAreaBox.ITop + (IX - 1) * IBGrpW, IBGrpW - IBGrpSpc, PS.XAxisBox.IWid);
				ISum2 = 0;
				// Non-negative pieces stack rightward from the zero axis in bar order, and ISum2
				// is reset so they start at the axis.
				for (int I2 = 1; I2 <= NBars; I2++)
				{
					if (vData[I2, IX] >= 0.0)
					{
						ITop = PS.PlotAreaBox.ITop + (IX - 1) * IBGrpW;
						if (PS.bUseFillTypes)
						{
							mBrush = new HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(I2 - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(I2)), Color.White);
						}
						PlotPieceBar(IZAxis + ISum2, ITop, IDataU[I2, IX], IBarW, PS.IDepthUp, PS.IDepthRight, 1, PS.I3D, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, I2);
						ISum2 += IDataU[I2, IX];
						PS.PlotPieceBoxes[I2, IX].SetLocation(IZAxis + ISum2 - IDataU[I2, IX], ITop, IBarW, IDataU[I2, IX]);
					}
				}
			}

		}
		/// <summary>
		/// Draws the frame, the zero axis (and the second one on a dual scale), tick marks and
		/// scale labels. Scale 1 is labelled along the top edge with ticks pointing down. IScale 2
		/// repeats the same ticks and labels along the bottom edge, while IScale 3 puts its own
		/// second scale there, followed by the bi-scale titles.
		/// </summary>
		public override void DrawFrame()
		{
			int X = 0;
			int Y, I;
			int IStep = 0, ILabelWid;
			double SMult;
			string Str;
			PS.FrameBox.Draw();
			mPen = new Pen(PS.FrameBox.boxOutlineColor);
			// The zero axis is drawn both as a vertical line and as a zero-width bar, so a 3D
			// frame shows depth at the axis.
			if (!PS.FrameBox.bOff)
                DrawFrameGridLine(IZAxis);
			if (!PS.FrameBox.bOff)
				MBar(IZAxis, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight, PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D, PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor, PS.FrameBox.bBox, mPen);
			if (!PS.FrameBox.bOff && PS.IScale == 3)
				MBar(IZAxis2, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight, PS.FrameBox.IDepthUp, PS.FrameBox.IDepthRight, PS.FrameBox.IFill, PS.I3D, PS.FrameBox.IColor, PS.FrameBox.IShade, PS.FrameBox.ShadeToColor, PS.FrameBox.bBox, mPen);
			if (NTicks > 0)
				IStep = PS.FrameBox.IWid / NTicks;
			// The scale box sits above the frame and is widened to the left by the first label's
			// width.
			Str = StrD_Scale(ScalStr, GetNumDecPlaces(ScalStr, 1, 0, 0), 1);
			ILabelWid = Math.Abs((int) PS.PlotObj.MeasureString(Str, PS.fntScale.font).Width);
			PS.Scale1Box.IHeight = PS.fntScale.Height;
			PS.Scale1Box.ITop = PS.FrameBox.ITop - PS.Scale1Box.IHeight;
			PS.Scale1Box.ILeft = PS.FrameBox.ILeft - ILabelWid;
			PS.Scale1Box.IWid = PS.FrameBox.IWid + ILabelWid;
			PS.Scale1Box.Draw();
			// For IScale 2 the box below the frame mirrors the top one; for IScale 3 it is moved
			// after the second scale's first label is measured.
			if (PS.IScale == 2 || PS.IScale == 3)
			{
				PS.Scale2Box.ITop = PS.FrameBox.IBottom;
				PS.Scale2Box.IHeight = PS.fntScale.Height;
				PS.Scale2Box.ILeft = PS.Scale1Box.ILeft;
				PS.Scale2Box.IWid = PS.Scale1Box.IWid;
				if (PS.IScale == 2)
					PS.Scale2Box.Draw();
			}
			// Tick X (0..NTicks) stands for ScalStr + X*ScalIncr at FrameBox.ILeft + X*IStep. The
			// minor tick sits half a step before it, so X = 0 draws neither a minor nor a major
			// tick, only a label.
			for (X = 0; X <= NTicks; X++)
			{
				SMult = ScalStr + X * ScalIncr;
				Str = StrD_Scale(SMult, GetNumDecPlaces(SMult, 1, 0, 0), 1);
				Y = PS.FrameBox.ILeft + X * IStep;
				I = Y - IStep / 2;
				if (X > 0)
				{
					if (PS.IMinorTicks == 1 && !PS.FrameBox.bOff)
						MLine(I, PS.FrameBox.ITop, 0, ICW / 2, mPen);
					if (!PS.FrameBox.bOff)
						MLine(Y, PS.FrameBox.ITop, 0, ICW, mPen);
					if (PS.IScale == 2 && !PS.FrameBox.bOff)
					{
						if (PS.IMinorTicks2 == 1)
							MLine(I, PS.FrameBox.IBottom - ICW / 2, 0, ICW / 2, mPen);
						MLine(Y, PS.FrameBox.IBottom - ICW, 0, ICW, mPen);
					}
				}
				// Top labels are skipped only when IScale 2 suppresses the first scale.
				if (PS.IScale != 2 || PS.ISuppressFirstScale != 1)
					MLabl(Str, Y, PS.FrameBox.ITop, (int) TopPosCode.Left, PS.fntScale);
				if (PS.IScale == 2)
					MLabl(Str, Y, PS.FrameBox.IBottom, (int) TopPosCode.Center, PS.fntScale);
			}
			// Second scale: ticks on the bottom edge at FrameBox2 steps, with labels below the
			// frame carrying a trailing space.
			if (PS.IScale == 3)
			{
				if (NTicks2 > 0)
				{
					IStep = PS.FrameBox2.IWid / NTicks2;
				}
				Str = StrD_Scale(ScalStr2, GetNumDecPlaces(ScalStr2, 2, 0, 0), 2);
				ILabelWid = Math.Abs((int) PS.PlotObj.MeasureString(Str, PS.fntScale.font).Width);
				PS.Scale2Box.ILeft = PS.FrameBox.ILeft - ILabelWid;
				PS.Scale2Box.IWid = PS.FrameBox.IWid + ILabelWid;
				PS.Scale2Box.Draw();
				for (X = 0; X <= NTicks2; X++)
				{
					SMult = ScalStr2 + X * ScalIncr2;
					Str = StrD_Scale(SMult, GetNumDecPlaces(SMult, 2, 0, 0), 2);
					Y = PS.FrameBox2.ILeft + X * IStep;
					I = Y - IStep / 2;
					if (X > 0 && !PS.FrameBox.bOff)
					{
                        {
                            if (PS.IMinorTicks2 == 1)
								MLine(I, PS.FrameBox.IBottom - ICW / 2, 0, ICW / 2, mPen);
							MLine(Y, PS.FrameBox.IBottom - ICW, 0, ICW, mPen);
						}
					}
					MLabl(Str+" ", Y, PS.FrameBox.IBottom, (int) TopPosCode.Center, PS.fntScale);
				}
				DrawHorzBiScaleLabels();
			}
		}

        /// <summary>
        /// A grid line is a vertical line across the full frame height at the given x.
        /// </summary>
        public override void DrawFrameGridLine(int IGridLineLocation)
        {
            MLine(IGridLineLocation, PS.FrameBox.ITop, 0, PS.FrameBox.IHeight, mPen);
        }
        /// <summary>
        /// Redraws what must appear in front of the bars: the front outline, the zero axis and,
        /// when enabled, a grid line at each tick after the first. Pie plots return at once. The
        /// second scale repeats this with its own switch and tick count.
        /// </summary>
        public override void ReDrawFrameFront()
		{
			int X, Y, IStep = 0;
			if (PM.IPTy == PlotTypeCode.Pies) return;
			mPen = new Pen(PS.FrameBox.boxOutlineColor);
			PS.FrameBox.DrawFrontOutline();
			DrawFrameGridLine(IZAxis);
			if (NTicks > 0)
				IStep = PS.FrameBox.IWid / NTicks;
			for (X = 0; X <= NTicks; X++)
			{
				Y = PS.FrameBox.ILeft + X * IStep;
				if (X > 0 && PS.IScaleGridLines == 1)
					DrawFrameGridLine(Y);
			}
			if (PS.IScale == 3)
			{
				DrawFrameGridLine(IZAxis2);
				if (NTicks2 > 0)
					IStep = PS.FrameBox.IWid / NTicks2;
				for (X = 0; X <= NTicks2; X++)
				{
					Y = PS.FrameBox.ILeft + X * IStep;
					if (X > 0 && PS.IScaleGridLines2 == 1)
                        DrawFrameGridLine(Y);
				}
			}
		}
		/// <summary>
		/// Writes the group titles down the left side and, on a dual scale, marks the groups
		/// plotted on scale 2. Only every (NPGTitleSuppression + 1)th title is drawn, but every
		/// group's title box still gets the full title as its tooltip.
		/// </summary>
		public override void DrawTitles()
		{
			int I, Y1, Y2;
			string Str1 = "", Str2 = "";
			PS.XAxisBox.Draw();
			if (PS.IPlotGroupDirection == 0)
			{
				for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
				{
					// True for I = 1, N+2, 2N+3 and so on; with NPGTitleSuppression = 2, titles 1,
					// 4 and 7 are drawn.
					if (I == ((I - 1) / (PS.NPGTitleSuppression + 1)) * (PS.NPGTitleSuppression + 1) + 1)
					{
						if (NumXAxisLines == 1)
						{
                            Str1 = EtitDispSel(I, PS.IAxisDim[2]) + ":";
							Y1 = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
							MLabl(Str1, PS.FrameBox.ILeft, Y1, (int) MidPosCode.Right, PS.fntXAxis);     // Position 4
						}
						else
						{
                            // Two-line form: the title is split to fit MaxAxisTitLen, and the two
                            // lines sit half a line above and half a line below the bar's middle.
                            Abrev2Lines(EtitDispSel(I, PS.IAxisDim[2]), PS.MaxAxisTitLen, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref Str1, ref Str2);
							Y1 = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2 - PS.fntXAxis.font.Height / 2;
							MLabl(Str1, PS.FrameBox.ILeft, Y1, (int) MidPosCode.Right, PS.fntXAxis);     // Position 4
							Y2 = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2 + PS.fntXAxis.font.Height / 2;
							MLabl(Str2, PS.FrameBox.ILeft, Y2, (int) MidPosCode.Right, PS.fntXAxis);     // Position 4
						}
					}
					if (PS.PlotGroupTitleBoxes[I] != null)
						PS.PlotGroupTitleBoxes[I].strToolTip = EtitDispSel(I, PS.IAxisDim[2]);
				}
			}
			else
			{
				for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
				{
					if (I == ((I - 1) / (PS.NPGTitleSuppression + 1)) * (PS.NPGTitleSuppression + 1) + 1)
					{
						if (NumXAxisLines == 1)
						{
							// Vertical titles are shortened to fit the bar width and drawn
							// rotated, right-aligned to the title box's right edge; in two-line
							// form the first line sits one font height further left.
							Str1 = AbrevVert(EtitDispSel(I, PS.IAxisDim[2]), IBarW, " ", PS.IAxisDim[2], PS.fntXAxis.font);
							Y1 = PS.XAxisBox.ITop + (I - 1) * IBGrpW + IBarW / 2;
							MLablVert2(Str1, PS.XAxisBox.IRight, Y1, (int) MidPosCode.Right, PS.fntXAxis);             // Position 4
						}
						else
						{
							Abrev2Lines(EtitDispSel(I, PS.IAxisDim[2]), IBarW, " ", PS.IAxisDim[2], PS.fntXAxis.font, ref Str1, ref Str2);
							Y1 = PS.XAxisBox.ITop + (I - 1) * IBGrpW + IBarW / 2;
							MLablVert2(Str1, PS.XAxisBox.IRight - PS.fntXAxis.Height, Y1, (int) MidPosCode.Right, PS.fntXAxis);         // Position 4
							Y1 = PS.XAxisBox.ITop + (I - 1) * IBGrpW + IBarW / 2;
							MLablVert2(Str2, PS.XAxisBox.IRight, Y1, (int) MidPosCode.Right, PS.fntXAxis);         // Position 4
						}
					}
					if (PS.PlotGroupTitleBoxes[I] != null)
						PS.PlotGroupTitleBoxes[I].strToolTip = EtitDispSel(I, PS.IAxisDim[2]);
				}
				
			}

			// bAdd starts false and changes only when the scale-2 axis is 2, so marks appear only
			// for groups whose element is flagged in ISeF_ScaleTwo on that axis. Each mark gets a
			// hover box kept in Scale2MarkBoxes.
			if (PS.bMarkScale2PlotGroups && PS.IScale == 3)
			{
				MBx mbx;
				int ISe;
				bool bAdd = false;
				ISe = PS.IAxisDim[PS.IScale2Axis];
				for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
				{
					if (PS.IScale2Axis == 2)
					{
						int IA2 = IseDBP(I, ISe);
						if (PS.ISeF_ScaleTwo[IA2])
							bAdd = true;
						else
							bAdd = false;
					}
					if(bAdd)
					{
						Y1 = PS.PlotAreaBox.ITop + (I - 1) * IBGrpW + (IBGrpW - IBGrpSpc) / 2;
						MarkActual(PS.FrameBox.ILeft, Y1, 6, this.mPen, true);
						mbx = new MBx(this, PS.FrameBox.ILeft - 5, Y1 - 5, 10, 10);
						mbx.strToolTip = "Scale 2 Mark";
						PS.Scale2MarkBoxes.Add(mbx);
					}
				}
			}
		}

		/// <summary>
		/// Writes the dual-scale titles. When NBiScaleElements flags the matching side, the first
		/// element not on scale 2 is centred above the top scale labels and the first element on
		/// scale 2 is centred below the bottom ones. The elements come from the axis named by
		/// IScale2Axis.
		/// </summary>
		public void DrawHorzBiScaleLabels()
		{
			int I;
			int ISub = 0;
			int ISe, I2, IY1, IY2, ILock;
			String Str1 = "", Str2 = "";
			Color cColorSave = PS.fntLegend.foreColor;
			ISe = PS.IAxisDim[PS.IScale2Axis];
			// Legend-axis elements use the legend font, and others use the x-axis font. With
			// legend title colouring, the legend font's colour is changed for each title and
			// restored at the end.
			fontClass fCXALgeSm = (PS.IScale2Axis == 1 ? PS.fntLegend : PS.fntXAxis);

			if (NBiScaleElements[1] == 1)
			{
				for (I = 1; I <= Nse(ISe); I++)
				{
                    ISub = IseDBP(I, ISe);
                    if (!PS.ISeF_ScaleTwo[ISub])
					{
						Str1 = MD.EtitDBP(ISub, ISe);
						if (PS.bLegTitColor && PS.IScale2Axis == 1)

							PS.fntLegend.foreColor = GetColor(IGetColorNumber(I));
						ILock = (int)PS.PlotObj.MeasureString(Str1, fCXALgeSm.font).Width;
						I2 = PS.FrameBox.ILeft + (PS.FrameBox.IWid - ILock) / 2;
						// The upper title sits one scale line plus two title lines above the frame
						// top.
						IY1 = PS.FrameBox.ITop - (PS.fntScale.Height + 2 * fCXALgeSm.Height);
						MLabl(Str1, I2, IY1, (int) MidPosCode.Left, fCXALgeSm);
                        break;
                   }
				}
			}

			ISe = PS.IAxisDim[PS.IScale2Axis];
			if (NBiScaleElements[2] == 1)
			{
				for (I = 1; I <= Nse(ISe); I++)
				{
                    ISub = IseDBP(I, ISe);
                    if (PS.ISeF_ScaleTwo[ISub])
					{
						Str2 = MD.EtitDBP(ISub, ISe);
						if (PS.bLegTitColor && PS.IScale2Axis == 1)
							PS.fntLegend.foreColor = GetColor(IGetColorNumber(I));
						ILock = (int)PS.PlotObj.MeasureString(Str2, fCXALgeSm.font).Width;
						I2 = PS.FrameBox.ILeft + (PS.FrameBox.IWid - ILock) / 2;
						// The lower title sits one scale line plus one title line below the frame
						// bottom.
						IY2 = PS.FrameBox.IBottom + (PS.fntScale.Height + fCXALgeSm.Height);
						MLabl(Str2, I2, IY2, (int) MidPosCode.Left, fCXALgeSm);
                        break;
					}
				}
			}
			if (PS.bLegTitColor && PS.IScale2Axis == 1)
				PS.fntLegend.foreColor = cColorSave;
		}
	}
}
