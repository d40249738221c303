/*
 * Builds a tabular plot whose body is a DataTable DT, filled by one of four builders chosen by the
 * row and column grouping flags, and writes its cells as text labels under the frame. DrawPlot
 * runs the whole sequence: it opens the database and checks for at least two dimensions with
 * non-empty selections. It then reads, scales, sorts and drops data, and after DrawInit has
 * TabularGrid build DT before DrawTabular reads it. ITabUnderGrpW, which DrawTabular uses for
 * column positions, is set in SetupFrame_PlotAreaBox, which also places the frame, x-axis box and
 * tabular box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;

namespace MDAccess
{
    public class TabularGridPlot : GridPlot
    {

        /// <summary>
        /// Registers the plot as the tabular type with a detail menu.
        /// </summary>
        public TabularGridPlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.Tabular;
            PM.bHasDetailMenu = true;
        }

        public override bool DrawPlot()
        {
            // Any non-zero tabular mode is forced to 3, the only mode in which DrawTabular writes
            // cell values; the legend location is fixed at 10.
            if (PS.ITabular != 0) PS.ITabular = 3;
            PS.ILegendLocation = 10;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Each early return gives false to the caller and skips all drawing below.
            if (!OpenDb(true))
            {
                return false;
            }
            // The table needs at least two dimensions, and every dimension must have at least one
            // selected element.
            if (NDim() < 2)
            {
                return false;
            }
            GetSelections();
            for (int i = 1; i <= NDim(); i++)
            {
                if (Nse(i) == 0)
                {
                    return false;
                }
                if (PS.IX[i] == 0)
                {
                    MessageBox.Show("PS.IX[" + i.ToString() + "] is " + PS.IX[i].ToString());
                }
            }
            ReadData();
            SetDefaultMaxMin();
            GetMaxMinForPlot();
            SetNumDecPlaces();
            // Sorting and zero dropping run after the scale and decimal places are set and before
            // DrawInit, so the drawn table uses the reordered data.
            if (PS.ISortPieces > 0 || PS.ISortGroups > 0)
            {
                SortData();
            }
            if (PS.IDropData == 1)
            {
                DropZeros();
            }
            // Titles, legend, table text and annotations are drawn only if DrawInit succeeds.
            // TabularGrid must come before DrawTabular because DrawTabular reads DT.
            if (DrawInit())
            {
                TabularGrid();
                DrawTitles();
                DrawHeadingLegend();
                DrawTabular();
                DrawAnnotations();
            }

            // Selections are read again after drawing, and a non-zero ITabularReset sets ITabular
            // back from the forced 3.
            GetSelections();
            if (PS.ITabularReset != 0)
            {
                PS.ITabular = PS.ITabularReset;
            }

            int iIndNew2 = 1;
            if (NDim() > 2) iIndNew2 = PS.IX[PS.IAxisDim[3]];
            int iProdInd = 1;
            if (NDim() >= 4)
            {
                for (int i = 4; i <= NDim(); i++)
                {
                    iProdInd *= Nse(PS.IAxisDim[i - 1]);
                    iIndNew2 += (PS.IX[PS.IAxisDim[i]] - 1) * iProdInd;
                }
                Nse(PS.IAxisDim[NDim()]);
            }

            fPlot.PointToScreen(new System.Drawing.Point(PS.ScreenLocBox.ILeft, PS.ScreenLocBox.ITop));

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;
        }

        /// <summary>
        /// Replaces DT with the table from exactly one of four builders, chosen by the grouping
        /// flags read from fMain.CP.PS rather than from this plot's PS.
        /// </summary>
        public override void TabularGrid()
        {

            // This empty table is replaced in every branch, since the four flag combinations cover
            // all cases.
            DT = new System.Data.DataTable();

            if (!fMain.CP.PS.bRowGroupsOn && !fMain.CP.PS.bColumnGroupsOn)
            {
                DT = TGNoRowGroupsNoColumnGroups();
                return;
            }

            if (fMain.CP.PS.bRowGroupsOn && !fMain.CP.PS.bColumnGroupsOn)
            {
                DT = TGRowGroupsNoColumnGroups();
                return;
            }

            if (!fMain.CP.PS.bRowGroupsOn && fMain.CP.PS.bColumnGroupsOn)
            {
                DT = TGNoRowGroupsColumnGroups();
                return;
            }

            if (fMain.CP.PS.bRowGroupsOn && fMain.CP.PS.bColumnGroupsOn)
            {
                DT = TGRowGroupsColumnGroups();
                return;
            }
        }

        /// <summary>
        /// Writes the table text. In mode 3 it also works out, per row, how many powers of ten to
        /// divide the values by so the widest one fits a column, and shows that count after the row
        /// label as zeros in brackets.
        /// </summary>
        public override void DrawTabular()
        {
            int iZeros;
            int i, j;
            int iStrLen;
            int iBarW;
            int iIndNew;

            int[] iZerosArr;
            int[] iExtraLenArr;
            string vInString = "";
            string sUnderlines = "";
            Color cMorColor;

            int iMaxStrLen = 0;
            // Finds the widest rendered cell in pixels, skipping row 0 and column 0 of DT.
            for (j = 1; j <= DT.Rows.Count - 1; j++)
            {
                for (i = 1; i <= DT.Columns.Count - 1; i++)
                {
                    vInString = DT.Rows[j][i].ToString();
                    iStrLen = (int)PS.PlotObj.MeasureString(vInString, PS.fntTabular.font).Width;
                    if (iStrLen > iMaxStrLen) iMaxStrLen = iStrLen;
                } //i
            } //j

            mPen = new Pen(GetColor(0));
            if (PS.ITabular != 0)
            {
                cMorColor = PS.fntTabular.foreColor;
                iZerosArr = new int[NBars + 1];
                iExtraLenArr = new int[NBars + 1];
                if (PS.ITabular == 3)
                {
                    for (j = 1; j <= NBars; j++)
                    {
                        // iExtraLenArr[j] counts the characters after the first '.' in vInString,
                        // which here still holds the last cell measured above, so every row gets
                        // the same count.
                        iStrLen = vInString.IndexOf(".") + 1;
                        if (iStrLen > 0)
                        {
                            iExtraLenArr[j] = vInString.Length - iStrLen;
                        } //iStrLen>0

                        if (iMaxStrLen > ITabUnderGrpW - ICTW)
                        {
                            // Digits to drop: the overflow in pixels over the column's usable
                            // width, in average character widths, plus one. Example: widest 90 px,
                            // usable 60 px and AvgWidth 7 give 30 / 7 + 1 = 5. Decimal digits and
                            // the point are dropped first, so two decimals turn 5 into 2, clamped
                            // at zero.
                            iZerosArr[j] = (iMaxStrLen - (ITabUnderGrpW - ICTW)) / PS.fntTabular.AvgWidth + 1;
                            if (iExtraLenArr[j] > 0)
                            {
                                iZerosArr[j] = iZerosArr[j] - (iExtraLenArr[j] + 1);
                                if (iZerosArr[j] < 0) iZerosArr[j] = 0;
                                iExtraLenArr[j] = 0;
                            } //iExtraLenArr[j] > 0

                            for (i = 1; i <= NBGrps; i++)
                            {
                                for (iZeros = 1; iZeros <= iZerosArr[j]; iZeros++)
                                {
                                    // Each dropped digit divides every value in the row by 10,
                                    // changing vData itself for the rest of the draw.
                                    vData[j, i] = vData[j, i] / 10;
                                } //iZeros
                            } //i
                        } //iMaxStrLen > ITabUnderGrpW - ICTW

                    } //j

                    // The widest width is measured again from the rescaled values as Str_vData
                    // renders them.
                    iMaxStrLen = 0;
                    for (j = 1; j <= NBars; j++)
                    {
                        for (i = 1; i <= NBGrps; i++)
                        {
                            vInString = Str_vData(j, i);

                            iStrLen = (int)PS.PlotObj.MeasureString(vInString, PS.fntTabular.font).Width;
                            if (iStrLen > iMaxStrLen) iMaxStrLen = iStrLen;
                        }//i
                    } //j

                }//ITabular == 3

                for (i = 1; i <= DT.Columns.Count - 1; i++)
                {
                    if (PS.ITabular == 3)
                    {
                        int iMaxStrLen2 = 0;
                        for (j = 1; j <= NBars; j++)
                        {
                            vInString = DT.Rows[j][i].ToString();

                            iStrLen = (int)PS.PlotObj.MeasureString(vInString, PS.fntTabular.font).Width;
                            if (iStrLen > iMaxStrLen2) iMaxStrLen2 = iStrLen;
                        }//j

                        // Row labels are written once, during the first column's pass, at the left
                        // of the tabular box.
                        if (i == 1)
                        {
                            for (j = 1; j <= NBars; j++)
                            {
                                vInString = DT.Rows[j][i].ToString();

                                if (iZerosArr[j] > 0)
                                {
                                    // The suffix shows the scaling, for example (00) for a row
                                    // divided by 100.
                                    sUnderlines = "(" + Strings.StrDup(iZerosArr[j], "0") + ")";
                                }//iZeros > 0

                                iStrLen = (int)PS.PlotObj.MeasureString(sUnderlines, PS.fntTabular.font).Width;

                                // Abrev shortens the label to the space from the internal margin
                                // to the left edge of the first column's right-aligned values,
                                // less the suffix width and one average character.
                                vInString = Abrev(vInString, PS.PlotAreaBox.ILeft - PS.InternalMarginBox.ILeft +
                                (ITabUnderGrpW - IBGrpSpc) / 2 - (iMaxStrLen / 2 + iStrLen + PS.fntTabular.AvgWidth),
                                "", PS.IAxisDim[1], PS.fntTabular.font);

                                vInString = vInString + sUnderlines;

                                if (PS.bTabColor)
                                {
                                    PS.fntTabular.foreColor = GetColor(IGetColorNumber(j));
                                }//bTabColor

                                // Row j is drawn j - 1 font heights below the top of the tabular
                                // box, so DT row 0 lands one line above it.
                                iIndNew = PS.TabularUnderBox.ITop + (j - 1) * PS.fntTabular.Height;
                                MLabl(vInString, PS.TabularUnderBox.ILeft, iIndNew, 0, PS.fntTabular);

                                // The font colour is shared state, so the saved colour is put back
                                // after each row label.
                                PS.fntTabular.foreColor = cMorColor;
                            } //j
                        } //i == 1
                    } //PS.ITabular == 3                  

                    for (j = 0; j <= DT.Rows.Count - 1; j++)
                    {
                        if (PS.bTabColor)
                        {
                            PS.fntTabular.foreColor = GetColor(IGetColorNumber(j));
                        }//bTabColor

                        int iIndNew2 = PS.PlotAreaBox.ILeft + (i - 1) * ITabUnderGrpW;

                        if (IsScale2(j, i))
                        {
                            iBarW = IZAxis2;
                        }
                        else
                        {
                            iBarW = IZAxis;
                        } //End if

                        if (PS.ITabular == 3)
                        {
                            // Rescaled rows show the divided value from Str_vData; all other rows,
                            // including row 0, show DT's own text.
                            vInString = (j >= 1 && j <= NBars && i <= NBGrps && iZerosArr[j] > 0) ? Str_vData(j, i) : DT.Rows[j][i].ToString();

                            // Values are right-aligned on the column centre plus half the widest
                            // value. Example: a column at 100 with width 60 and spacing 10 centres
                            // at 125; with widest 40, a 30 px string starts at 125 + 20 - 30 = 115
                            // and ends at 145.
                            iIndNew2 = PS.PlotAreaBox.ILeft + (i - 1) * ITabUnderGrpW + (ITabUnderGrpW - IBGrpSpc) / 2 + iMaxStrLen / 2 -
                            (int)PS.PlotObj.MeasureString(vInString, PS.fntTabular.font).Width;

                            iIndNew = PS.TabularUnderBox.ITop + (j - 1) * PS.fntTabular.Height;
                            MLabl(vInString, iIndNew2, iIndNew, 0, PS.fntTabular);
                        } //ITabular == 3
                    } //j
                    PS.fntTabular.foreColor = cMorColor;
                } //i
            } //ITabular != 0
        }

        /// <summary>
        /// Lays out the frame as one x-axis font line under the heading, with the x-axis box below
        /// it and the tabular box below that. Returns false with a message when the groups cannot
        /// fit.
        /// </summary>
        public override bool SetupFrame_PlotAreaBox()
        {
            // A user-positioned frame keeps its place; otherwise it goes under the heading,
            // centred in the internal margin.
            if (!PS.FrameBox.bUserPositioned)
            {
                PS.FrameBox.ITop = PS.HeadingBox.IBottom;
                PS.FrameBox.ILeft = PS.InternalMarginBox.ILeft + (PS.InternalMarginBox.IWid - PS.FrameBox.IWid) / 2;
            }

            PS.FrameBox.IHeight = PS.fntXAxis.Height;
            SetIBGW();

            // Tabular columns use the same width as the plot groups computed by SetIBGW.
            ITabUnderGrpW = IBGrpW;

            // Fails when the frame is no wider than one pixel per group or the bar width is not
            // positive.
            if (PS.FrameBox.IWid <= NBGrps || IBarW <= 0)
            {
                MLabl("Plot does not fit with current Text Group sizes.", PS.PlotBox.IWid / 2, PS.PlotBox.IHeight / 2, 6, PS.fntBase);
                return false;
            }

            PS.XAxisBox.ITop = PS.FrameBox.IBottom;
            PS.XAxisBox.ILeft = PS.FrameBox.ILeft;
            PS.XAxisBox.IWid = PS.FrameBox.IWid;

            if (PS.IPlotGroupDirection == 0)
            {
                // IXAxisLines 0 lets ChkXAxisTitLines choose the title line count; otherwise the
                // set count is used, and two lines double the x-axis box height.
                if (PS.IXAxisLines == 0)
                {
                    ChkXAxisTitLines();
                }
                else
                {
                    NumXAxisLines = PS.IXAxisLines;
                } //End if

                if (NumXAxisLines == 2)
                {
                    PS.XAxisBox.ITop = PS.FrameBox.IBottom;
                    PS.XAxisBox.IHeight = 2 * PS.fntXAxis.Height;
                } //NumXAxisLines == 2
            } //IPLotGroupDirection == 0

            // The tabular box starts right under the x-axis box, and its frame is drawn only in
            // mode 3.
            PS.TabularUnderBox.ITop = PS.XAxisBox.IBottom;
            if (!PS.TabularUnderBox.bOff && PS.ITabular == 3) {
                PS.TabularUnderBox.Draw();
            }
            return true;
        }

    }
}
