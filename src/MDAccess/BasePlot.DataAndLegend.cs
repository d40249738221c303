/*
 * Sorts plot elements, works out value ranges for one or two value scales, picks axis tick steps,
 * and draws the heading, legend and bi-scale labels of a plot. Sorting rewrites the selection
 * order through IseSet and then calls ReadData, so vData reflects the new order before anything
 * else reads it. The range methods share the dblMaxValuT/dblMinValuT and
 * dblDataMaxValu/dblDataMinValu fields: SetDefaultMaxMin seeds them, GetDataMaxMin and
 * GetMaxMinForPlot widen them, and DataScale turns a finished range into a start, an increment and
 * a tick count. IsScale2 decides, for every value, whether it counts toward the first scale or the
 * second.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MDA;
using MDGenSubs;
using ET;
using Microsoft.VisualBasic;

namespace MDAccess {
    public partial class BasePlot {

        /// <summary>
        /// Sorts each plot dimension by title or by value, then rereads data and optionally
        /// reapplies selections. ISortByTitle 3 sorts both groups and pieces by title, 2 sorts only
        /// groups by title and 1 sorts only pieces by title. Any other value sorts both by the
        /// value arrays vHighD*.
        /// </summary>
        public void SortData() {
            int I;
            if (PM.IPTy == PlotTypeCode.Grid && PS.bColumnGroupsOn && PS.bRowGroupsOn) {
                I = 4;
            } else if (PM.IPTy == PlotTypeCode.Grid && (PS.bRowGroupsOn || PS.bColumnGroupsOn)) {
                I = 3;
            } else {
                I = 2;
            }
            // In a grid with both group kinds, dimension 4 is sorted by the group settings and
            // dimension 3 by the piece settings.
            if (I == 4) {
                if (PS.ISortGroups > 0) {
                    if (PS.ISortByTitle == 3 || PS.ISortByTitle == 2) {
                        SortDimbyTitle((short)4, (short)PS.ISortGroups);
                    } else {
                        SortDimbyValue((short)4, vHighD4, (short)PS.ISortGroups);
                    }
                }
                if (PS.ISortPieces > 0) {
                    if (PS.ISortByTitle == 3 || PS.ISortByTitle == 1) {
                        SortDimbyTitle((short)3, (short)PS.ISortPieces);

                    } else {
                        SortDimbyValue((short)3, vHighD3, (short)PS.ISortPieces);
                    }
                }
            }
            // With one group kind on, both branches sort dimension 3, using the group or piece
            // setting that matches whichever kind is on.
            if (I == 3) {
                if (PS.bColumnGroupsOn && PS.ISortGroups > 0) {
                    if (PS.ISortByTitle == 3 || PS.ISortByTitle == 2) {
                        SortDimbyTitle((short)3, (short)PS.ISortGroups);
                    } else {
                        SortDimbyValue((short)3, vHighD3, (short)PS.ISortGroups);
                    }
                }
                if (PS.bRowGroupsOn && PS.ISortPieces > 0) {
                    if (PS.ISortByTitle == 3 || PS.ISortByTitle == 1) {
                        SortDimbyTitle((short)3, (short)PS.ISortPieces);

                    } else {
                        SortDimbyValue((short)3, vHighD3, (short)PS.ISortPieces);
                    }
                }
            }

            // Dimensions 2 (groups) and 1 (pieces) are sorted for every plot type, after any grid
            // dimensions.
            if (PS.ISortGroups > 0) {
                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 2) {
                    SortDimbyTitle((short)2, (short)PS.ISortGroups);
                } else {
                    SortDimbyValue((short)2, vHighD2, (short)PS.ISortGroups);
                }
            }
            if (PS.ISortPieces > 0) {
                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 1) {
                    SortDimbyTitle((short)1, (short)PS.ISortPieces);

                } else {
                    // When pieces are sorted by value on group 1, the data is read first so
                    // vHighD1 holds current values for the sort.
                    if (PS.ISortPiecesOnGroup1 == 1) {
                        ReadData();
                    }
                    SortDimbyValue((short)1, vHighD1, (short)PS.ISortPieces);
                }
            }

            // Rereads once after all sorting so vData follows the new element order.
            ReadData();
            if (PS.ISortGroups > 0 || PS.ISortPieces > 0) {
                if (PS.IChgSelOrder == 1) {
                    SetSelections();
                }
            }

        }
        /// <summary>
        /// Every data refresh in this class goes through here, so a subclass can change how vData
        /// is filled by overriding it.
        /// </summary>
        public virtual void ReadData() {
            DataReadAct();
        }

        /// <summary>
        /// Sorts groups (axis 2) and pieces (axis 1) with the GSubs sort routines, using index
        /// arrays as permutations. Scatter and Bubble plots are never sorted. Groups are sorted
        /// first and the data is reread, so the piece sort sees values in the new group order.
        /// </summary>
        public virtual void SortDataX() {


            int i, d, I;
            int I2;
            int NSort;
            double[] DiscVals;
            string[] CodeVals;
            DateTime[] DateVals;
            bool bDateIsSortable;
            I2 = 2;

            bDateIsSortable = true;
            if (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.Bubble) {
                return;
            }


            if (PS.ISortGroups > 0) {

                // Arrays are 1-based, so each one has one extra slot that stays unused.
                IOrderXPG = new int[Nse(PS.IAxisDim[2]) + 1];
                IOrderOld = new int[Nse(PS.IAxisDim[2]) + 1];
                DiscVals = new double[Nse(PS.IAxisDim[2]) + 1];
                CodeVals = new string[Nse(PS.IAxisDim[2]) + 1];

                // IOrderXPG starts as the identity permutation, and IOrderOld keeps the current
                // selection index of each position. DiscVals holds the largest piece value of each
                // group, starting from piece 1, so groups sort by their peak value.
                for (i = 1; i <= Nse(PS.IAxisDim[2]); i++) {
                    IOrderXPG[i] = i;
                    IOrderOld[i] = Ise(i, PS.IAxisDim[2]);
                    DiscVals[i] = vData[1, i];
                    CodeVals[i] = EtitSel(i, PS.IAxisDim[2]);
                    for (d = 1; d <= Nse(PS.IAxisDim[1]); d++) {

                        if (vData[d, i] > DiscVals[i]) {
                            DiscVals[i] = vData[d, i];
                        }
                    }

                }
                I = Nse(PS.IAxisDim[2]);
                NSort = PS.ISortGroups;

                // For a title sort, titles are sorted as dates only when every title parses with
                // Convert.ToDateTime. The first failure stops the check, and the titles are then
                // sorted as strings.
                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 2) {
                    bDateIsSortable = true;
                    DateVals = new System.DateTime[Nse(PS.IAxisDim[2]) + 1];
                    for (d = 1; d <= Nse(PS.IAxisDim[2]); d++) {
                        try {
                            DateVals[d] = System.Convert.ToDateTime(CodeVals[d]);
                        } catch {
                            bDateIsSortable = false; break;
                        }
                    }
                    if (bDateIsSortable) {
                        GSubs.SortDtW(ref DateVals, ref IOrderXPG, ref I, ref I2, ref NSort);
                    } else {
                        GSubs.SortCW2(ref CodeVals, ref IOrderXPG, ref I, ref I2, ref NSort);
                    }
                } else {
                    GSubs.SortDW(ref DiscVals, ref IOrderXPG, ref I, ref I2, ref NSort);
                }

                // Rewrites the selection order from the permutation. Example: IOrderOld =
                // {10,11,12} and a sort result IOrderXPG = {2,1,3} give positions 1..3 the indexes
                // 11, 10, 12.
                for (i = 1; i <= Nse(PS.IAxisDim[2]); i++) {
                    IseSet(i, PS.IAxisDim[2], IOrderOld[IOrderXPG[i]]);
                }
                // Rereading here makes vData follow the new group order before the pieces are
                // sorted.
                ReadData();
            }
            if (PS.ISortPieces > 0) {

                IOrderXPP = new int[Nse(PS.IAxisDim[1]) + 1];
                IOrderOld = new int[Nse(PS.IAxisDim[1]) + 1];
                DiscVals = new double[Nse(PS.IAxisDim[1]) + 1];
                CodeVals = new string[Nse(PS.IAxisDim[1]) + 1];
                int NSort2;
                // NSort2 is the number of pieces taking part in the sort. For bar-with-line plots
                // on two scales (IScale 3), the last piece is left out and keeps its place.
                NSort2 = Nse(PS.IAxisDim[1]);
                if ((PM.IPTy == PlotTypeCode.VSBwLine || PM.IPTy == PlotTypeCode.VPBwLine) && PS.IScale == 3) {
                    NSort2--;
                }

                for (i = 1; i <= NSort2; i++) {
                    IOrderXPP[i] = i;
                    IOrderOld[i] = Ise(i, PS.IAxisDim[1]);
                    // Pieces are sorted by their value in group 1 only, not by a maximum over all
                    // groups.
                    DiscVals[i] = vData[i, 1];
                    CodeVals[i] = EtitSel(i, PS.IAxisDim[1]);
                }

                NSort = PS.ISortPieces;



                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 1) {
                    bDateIsSortable = true;
                    DateVals = new System.DateTime[Nse(PS.IAxisDim[1]) + 1];
                    // The date check runs over all Nse pieces, including one left out of NSort2.
                    for (d = 1; d <= Nse(PS.IAxisDim[1]); d++) {
                        try {
                            DateVals[d] = System.Convert.ToDateTime(CodeVals[d]);
                        } catch {
                            bDateIsSortable = false; break;
                        }
                    }
                    if (bDateIsSortable) {
                        GSubs.SortDtW(ref DateVals, ref IOrderXPP, ref NSort2, ref I2, ref NSort);
                    } else {
                        GSubs.SortCW2(ref CodeVals, ref IOrderXPP, ref NSort2, ref I2, ref NSort);
                    }
                } else {
                    GSubs.SortDW(ref DiscVals, ref IOrderXPP, ref NSort2, ref I2, ref NSort);
                }

                // Only the first NSort2 positions are rewritten, so an excluded last piece keeps
                // its selection index.
                for (i = 1; i <= NSort2; i++) {
                    IseSet(i, PS.IAxisDim[1], IOrderOld[IOrderXPP[i]]);
                }
                ReadData();
            }
            // Selections are reapplied only when something was sorted and IChgSelOrder is 1.
            if (PS.ISortGroups > 0 || PS.ISortPieces > 0) {
                if (PS.IChgSelOrder == 1) {
                    SetSelections();
                }
            }
        }



        /// <summary>
        /// Seeds the range fields before values are gathered. With IncludeZero set (nonzero), min
        /// and max start at 0, so the final range always spans zero.
        /// </summary>
        public void SetDefaultMaxMin() {
            dblMaxValuT = 0;
            dblMinValuT = 0;

            // With IncludeZero off, max starts at -MaxDouble and min at +MaxDouble, so the first
            // real value replaces both. If no value arrives, max stays below min, and later code
            // resets that range to 0..0.
            if (PS.IncludeZero1 == 0) {
                dblMaxValuT = -fMain.MaxDouble;
                dblMinValuT = fMain.MaxDouble;

            }

            dblMaxValuT2 = 0;
            dblMinValuT2 = 0;
            if (PS.IncludeZero2 == 0) {
                dblMaxValuT2 = -fMain.MaxDouble;
                dblMinValuT2 = fMain.MaxDouble;

            }

            // The raw-data range starts from the same seeds as the plot totals.
            dblDataMaxValu = dblMaxValuT;
            dblDataMinValu = dblMinValuT;
            dblDataMaxValu2 = dblMaxValuT2;
            dblDataMinValu2 = dblMinValuT2;


        }

        /// <summary>
        /// Scans every combination of the dimensions on axes 3 to 7, reading each plot and merging
        /// its range, so all plots can share one scale. It runs only once until
        /// PS.IGotMaxMinForAllPlots is cleared. The ranges add up across plots only when
        /// PS.IScaleAcrossAllPlots is nonzero, because GetMaxMinForPlot reseeds otherwise.
        /// </summary>
        public void GetMaxMinForAllPlots() {


            int i4, i3, i2, i1, iLC;
            int[] IStore = new int[8];
            int[] IEnd = new int[8];

            if (PS.IGotMaxMinForAllPlots == 1) {
                return;
            }
            SetDefaultMaxMin();

            // Axis slots with no dimension get dimension i. Slots beyond MD.NDim loop once (IEnd
            // 1). Real dimensions loop over their Nse count, and IStore saves the current IX of
            // each dimension so it can be restored.
            PS.IX[0] = 1;
            for (int i = 1; i <= 7; i++) {
                if (PS.IAxisDim[i] == 0) {
                    PS.IAxisDim[i] = i;
                }
                if (i > MD.NDim) {
                    IEnd[i] = 1;
                    IStore[i] = 1;
                } else {
                    IEnd[PS.IAxisDim[i]] = Nse(PS.IAxisDim[i]);
                    IStore[i] = PS.IX[i];
                }
            }

            // Axes 1 and 2 are the pieces and groups inside one plot, so only axes 3 to 7 are
            // iterated. Example: three dimensions with identity axes and 6 elements in dimension 3
            // give 6 ReadData calls.
            for (iLC = 1; iLC <= IEnd[PS.IAxisDim[7]]; iLC++) {
                PS.IX[PS.IAxisDim[7]] = iLC;
                for (i2 = 1; i2 <= IEnd[PS.IAxisDim[6]]; i2++) {
                    PS.IX[PS.IAxisDim[6]] = i2;
                    for (i3 = 1; i3 <= IEnd[PS.IAxisDim[5]]; i3++) {
                        PS.IX[PS.IAxisDim[5]] = i3;
                        for (i4 = 1; i4 <= IEnd[PS.IAxisDim[4]]; i4++) {
                            PS.IX[PS.IAxisDim[4]] = i4;
                            for (i1 = 1; i1 <= IEnd[PS.IAxisDim[3]]; i1++) {
                                PS.IX[PS.IAxisDim[3]] = i1;
                                ReadData();
                                GetMaxMinForPlot();
                            }
                        }
                    }
                }
            }
            // Puts back the saved position on every dimension and rereads, so vData again holds
            // the plot that was current before the scan.
            for (int i = 1; i <= 7; i++) {
                PS.IX[PS.IAxisDim[i]] = IStore[PS.IAxisDim[i]];
            }
            ReadData();
            PS.IGotMaxMinForAllPlots = 1;
        }
        /// <summary>
        /// Finds the value range of the current plot in dblMaxValuT/dblMinValuT and their scale-2
        /// copies.
        /// </summary>
        public void GetMaxMinForPlot() {
            // Without scaling across all plots, each plot's range starts fresh. Otherwise earlier
            // plots' ranges are kept and widened.
            if (PS.IScaleAcrossAllPlots == 0) {
                SetDefaultMaxMin();
            }



            GetDataMaxMin();
            // Stacked plot types use stack totals rather than single values. For each group,
            // negative pieces add into the minimum and positive pieces into the maximum.
            if (PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.Layers || PM.IPTy == PlotTypeCode.HSB || PM.IPTy == PlotTypeCode.VSBwLine) {

                for (int i = 1; i <= Nse(PS.IAxisDim[2]); i++) {
                    int I1, i1;
                    double dblValu;

                    // The stack starts as piece 1's value and is routed by piece 1's scale.
                    // Example: pieces 3, -2, 4, -1 give min 3 -> 0 -> -2 -> -3 and max 3 -> 7, so
                    // the range is -3..7.
                    double dblMaxValuTT = vData[1, i];
                    double dblMinValuTT = vData[1, i];
                    SetMaxMinValue(dblMinValuTT, dblMaxValuTT, 1, i);
                    I1 = Nse(PS.IAxisDim[1]);
                    if (PM.IPTy == PlotTypeCode.VSBwLine) {
                        I1--;
                    }
                    // For VSBwLine, I1 leaves out the last piece, which is the line and is handled
                    // below.
                    for (i1 = 2; i1 <= I1; i1++) {
                        dblValu = vData[i1, i];
                        if (dblValu < 0) {
                            if (dblMinValuTT > 0) {
                                dblMinValuTT = 0;
                            }
                            dblMinValuTT = dblMinValuTT + dblValu;
                        } else {
                            if (dblMaxValuTT < 0) {
                                dblMaxValuTT = 0;
                            }
                            dblMaxValuTT = dblMaxValuTT + dblValu;
                        }
                    }
                    SetMaxMinValue(dblMinValuTT, dblMaxValuTT, 1, i);
                    // The line piece of VSBwLine counts as a single value on its own scale, not as
                    // part of the stack.
                    if (PM.IPTy == PlotTypeCode.VSBwLine) {
                        i1 = Nse(PS.IAxisDim[1]);
                        dblValu = vData[i1, i];
                        SetMaxMinValue(dblValu, dblValu, i1, i);
                    }
                }
            } else {
                // Non-stacked plots merge the raw data range, which GetDataMaxMin just computed,
                // into the plot totals.
                if (dblDataMaxValu > dblMaxValuT) {
                    dblMaxValuT = dblDataMaxValu;
                }
                if (dblDataMinValu < dblMinValuT) {
                    dblMinValuT = dblDataMinValu;
                }

                if (dblDataMaxValu2 > dblMaxValuT2) {
                    dblMaxValuT2 = dblDataMaxValu2;
                }
                if (dblDataMinValu2 < dblMinValuT2) {
                    dblMinValuT2 = dblDataMinValu2;
                }


            }
            // A range where max is still below min (no data, with IncludeZero off) becomes 0..0.
            if (dblMaxValuT < dblMinValuT) {
                dblMaxValuT = 0; dblMinValuT = 0;
            }
            if (dblMaxValuT2 < dblMinValuT2) {
                dblMaxValuT2 = 0; dblMinValuT2 = 0;
            }
        }
        /// <summary>
        /// Finds the raw minimum and maximum of vData for the first and second scale, and their
        /// union in the Total fields. Each value is routed through SetDataMaxMinValue.
        /// </summary>
        public virtual void GetDataMaxMin() {
            int I, J;
            int NS;

            NS = Nse(PS.IAxisDim[2]);
            // For Bubble plots, the last group is left out of the range.
            if (PM.IPTy == PlotTypeCode.Bubble) {
                NS--;
            }
            for (I = 1; I <= NS; I++) {
                for (J = 1; J <= Nse(PS.IAxisDim[1]); J++) {
                    dblValu = vData[J, I];
                    SetDataMaxMinValue(dblValu, J, I);

                }
            }

            // An empty scale, whose sentinels were never replaced, is set to 0..0 before the
            // totals are formed.
            if (dblDataMaxValu < dblDataMinValu) {
                dblDataMaxValu = 0; dblDataMinValu = 0;
            }

            if (dblDataMaxValu2 < dblDataMinValu2) {
                dblDataMaxValu2 = 0; dblDataMinValu2 = 0;
            }

            // The total maximum takes the larger of the two scale maximums.
            dblDataMaxValuTotal = dblDataMaxValu;
            dblDataMinValuTotal = dblDataMinValu;
            if (dblDataMaxValu2 > dblDataMaxValuTotal) {
                dblDataMaxValuTotal = dblDataMaxValu2;
            }
            // This compares the second scale's minimum against the running total minimum, so the
            // total takes the smaller of the two minimums as its minimum.
            if (dblDataMinValu2 < dblDataMinValuTotal) {
                dblDataMinValuTotal = dblDataMinValu2;
            }
        }
        /// <summary>
        /// Widens the plot totals of the scale chosen by IsScale2(I1, I2) so they cover
        /// dblMin..dblMax. It never narrows, so callers must seed the fields first.
        /// </summary>
        public void SetMaxMinValue(double dblMin, double dblMax, int I1, int I2) {

            if (IsScale2(I1, I2)) {
                if (dblMax > dblMaxValuT2) {
                    dblMaxValuT2 = dblMax;
                }
                if (dblMin < dblMinValuT2) {
                    dblMinValuT2 = dblMin;
                }

                return;
            } else {
                if (dblMax > dblMaxValuT) {
                    dblMaxValuT = dblMax;
                }
                if (dblMin < dblMinValuT) {
                    dblMinValuT = dblMin;
                }
                return;
            }

        }
        /// <summary>
        /// Widens the raw-data range of the chosen scale with a single value. It only widens, so it
        /// depends on SetDefaultMaxMin having seeded the fields.
        /// </summary>
        public void SetDataMaxMinValue(double dblValu, int I1, int I2) {
            if (IsScale2(I1, I2)) {

                if (dblValu > dblDataMaxValu2) {
                    dblDataMaxValu2 = dblValu;
                }
                if (dblValu < dblDataMinValu2) {
                    dblDataMinValu2 = dblValu;
                }
                return;
            } else {
                if (dblValu > dblDataMaxValu) {
                    dblDataMaxValu = dblValu;
                }
                if (dblValu < dblDataMinValu) {
                    dblDataMinValu = dblValu;
                }
                return;

            }

        }
        public bool IsScale2(int J, int I) {
            bool blnReturn = false;
            if (PS.IScale == 3) {
                if (PS.IScale2Axis == 1) {
                    blnReturn = PS.ISeF_ScaleTwo.Get(MD.IseDBP(J, PS.IAxisDim[1]));
                } else {
                    blnReturn = PS.ISeF_ScaleTwo.Get(MD.IseDBP(I, PS.IAxisDim[2]));
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Counts elements on the scale-2 axis whose flag is off (intScale 1) or on (intScale 2).
        /// Any other intScale gives 0. Suppressed labels give 0 and Bubble plots always give 1,
        /// without counting.
        /// </summary>
        public int CountBiScaleElements(int intScale) {
            int I, D, IBD, Ret;
            Ret = 0;
            if (PS.ISuppressBiscaleLabels == 1) {
                return 0;
            }
            if (PM.IPTy == PlotTypeCode.Bubble) {
                return 1;
            }
            D = PS.IAxisDim[PS.IScale2Axis];
            for (I = 1; I <= Nse(D); I++) {
                IBD = IseDBP(I, D);

                if (intScale == 1) {
                    if (!PS.ISeF_ScaleTwo.Get(IBD)) {
                        Ret++;
                    }
                } else if (intScale == 2) {
                    if (PS.ISeF_ScaleTwo.Get(IBD)) {
                        Ret++;
                    }
                }
            }
            return Ret;
        }


        /// <summary>
        /// Draws, vertically beside the frame, the title of the element when exactly one element is
        /// on a scale. Scale 1's title goes left of its labels and scale 2's title goes right. The
        /// legend font is used when the scale axis is pieces, and the x-axis font otherwise.
        /// </summary>
        public virtual void DrawBiScaleLabels(int MaxScale1LabelWidth, int MaxScale2LabelWidth) {
            int i;
            int J, D3;
            int X, Y;
            string strBiLabA = "", strBiLabB = "";
            int JSLen;
            Color colBuf;

            D3 = PS.IAxisDim[PS.IScale2Axis];
            fontClass Ft = PS.IScale2Axis == 1 ? PS.fntLegend : PS.fntXAxis;
            // The legend colour may be changed per title below, so it is saved here and restored
            // at the end.
            colBuf = PS.fntLegend.foreColor;
            if (NBiScaleElements[1] == 1) {
                for (i = 1; i <= Nse(D3); i++) {
                    J = IseDBP(i, D3);
                    if (!PS.ISeF_ScaleTwo.Get(J)) {
                        strBiLabA = MD.EtitDBP(J, D3);
                        if (PS.bLegTitColor && PS.IScale2Axis == 1) {
                            PS.fntLegend.foreColor = GetColor(IGetColorNumber(i));
                        }

                        JSLen = strBiLabA.Length;
                        // A vertical title takes about one font height per character. If that is
                        // taller than the frame, it is shortened to fit. Example: frame height 300
                        // and font height 14 with 30 characters: 420 > 300, so JSLen = 21 and the
                        // title is cut to 21 average widths.
                        if (JSLen * Ft.Height > PS.FrameBox.IHeight) {
                            JSLen = PS.FrameBox.IHeight / Ft.Height;
                            strBiLabA = Abrev(strBiLabA, JSLen * Ft.AvgWidth, "", PS.IAxisDim[PS.IScale2Axis], Ft.font);
                            JSLen = strBiLabA.Length;
                        }

                        // X clears the widest scale-1 label plus three average character widths. Y
                        // centres the text: with frame height 300 and 21 × 14 = 294, it starts 3
                        // pixels below the top.
                        X = PS.FrameBox.ILeft - (MaxScale1LabelWidth + 3 * Ft.AvgWidth);
                        Y = PS.FrameBox.ITop + (PS.FrameBox.IHeight - JSLen * Ft.Height) / 2;
                        MLablVertical(strBiLabA, X, Y, 0, Ft);
                        // Only the first matching element is drawn.
                        break;
                    }
                }
            }
            D3 = PS.IAxisDim[PS.IScale2Axis];
            // Same steps for the one scale-2 element, placed right of the frame, past the widest
            // scale-2 label plus two average widths.
            if (NBiScaleElements[2] == 1) {
                for (i = 1; i <= Nse(D3); i++) {
                    J = IseDBP(i, D3);
                    if (PS.ISeF_ScaleTwo.Get(J)) {
                        strBiLabB = MD.EtitDBP(J, D3);
                        if (PS.bLegTitColor && PS.IScale2Axis == 1) {
                            PS.fntLegend.foreColor = GetColor(IGetColorNumber(i));
                        }

                        JSLen = strBiLabB.Length;
                        if (JSLen * Ft.Height > PS.FrameBox.IHeight) {
                            JSLen = PS.FrameBox.IHeight / Ft.Height;
                            strBiLabB = Abrev(strBiLabB, JSLen * Ft.AvgWidth, "", PS.IAxisDim[PS.IScale2Axis], Ft.font);
                            JSLen = strBiLabB.Length;
                        }

                        X = PS.FrameBox.IRight + (MaxScale2LabelWidth + 2 * Ft.AvgWidth);
                        Y = PS.FrameBox.ITop + (PS.FrameBox.IHeight - JSLen * Ft.Height) / 2;
                        MLablVertical(strBiLabB, X, Y, 0, Ft);

                        break;

                    }
                }
            }
            // Restores the legend colour only in the case where it could have been changed.
            if (PS.bLegTitColor && PS.IScale2Axis == 1) {
                PS.fntLegend.foreColor = colBuf;
            }

        }

        /// <summary>
        /// Derives the axis start, increment, end, span and tick counts from a value range. The
        /// increment is a power of ten, which can be halved or divided by ten when more tick marks
        /// are asked for. Example: min -23 and max 73 give start -100 and increment 100. With
        /// PS.IMoreTickMarks set, this becomes 4 ticks of 50 from -100 to 100. Pie plots leave
        /// every ref value unchanged.
        /// </summary>
        public void DataScale(double dblMaxValuT, double dblMinValuT, ref double ScalIncr, ref double ScalStr, ref double ScalEnd, ref double VSpan, ref int NTicks, ref int NTicksNeg) {
            double dblBufValu;
            double dblStep;
            bool bSearch;
            int IPosScale, INegScale;

            if (PM.IPTy == PlotTypeCode.Pies) {
                return;
            }
            INegScale = 0;

            // Values within 0.00001 of zero count as zero. There is a positive part whenever max
            // is above that limit or there are no negatives, so an all-zero range still gets a
            // positive tick.
            if (dblMinValuT < -0.00001) {
                INegScale = 1;
            }
            IPosScale = 0;
            if (dblMaxValuT > 0.00001 || INegScale == 0) {
                IPosScale = 1;
            }
            // A maximum within fMain.MinDiv of 100 snaps to exactly 100, which avoids an extra
            // tick.
            if (Math.Abs(dblMaxValuT - 100) < fMain.MinDiv) {
                dblMaxValuT = 100;
            }
            // A range under 0.01 falls back to |max|, and then to 0.01, so the step search always
            // has a positive width.
            dblBufValu = dblMaxValuT - dblMinValuT;
            if (dblBufValu < 0.01) {
                dblBufValu = Math.Abs(dblMaxValuT);
            }
            if (dblBufValu < 0.01) {
                dblBufValu = 0.01;
            }

            // The step grows from 0.001 by factors of ten until it reaches the range, and the
            // increment is one tenth of that step. Example: range 96 stops at 100 and gives
            // increment 10. A range above 1e16 ends the loop with ScalIncr unchanged.
            bSearch = true;
            dblStep = 0.0001;
            for (int i = 1; i <= 20 & bSearch; i++) {
                dblStep = dblStep * 10;
                if (dblBufValu <= dblStep) {
                    ScalIncr = dblStep / 10;
                    bSearch = false;
                }
            }
            // The (int) cast truncates toward zero, so a negative minimum can lie above the start.
            // Example: -23 with increment 10 gives -20, so the start steps down to -30.
            ScalStr = (int)(dblMinValuT / ScalIncr) * ScalIncr;
            if (INegScale == 1 && dblMinValuT < ScalStr) {
                ScalStr = ScalStr - ScalIncr;
            }
            // The increment is worked out again from max minus the rounded start, because moving
            // the start down can widen the range past the next power of ten. Example: 73 - (-30) =
            // 103 gives increment 100 and start -100.
            dblBufValu = dblMaxValuT - ScalStr;
            if (dblBufValu < 0.01) {
                dblBufValu = 0.01;
            }
            bSearch = true;
            dblStep = 0.0001;
            for (int i = 1; i <= 20 & bSearch; i++) {
                dblStep = dblStep * 10;
                if (dblBufValu <= dblStep) {
                    ScalIncr = dblStep / 10;
                    bSearch = false;
                }
            }
            ScalStr = (int)(dblMinValuT / ScalIncr) * ScalIncr;
            if (INegScale == 1 && dblMinValuT < ScalStr) {
                ScalStr = ScalStr - ScalIncr;
            }
            // Negative ticks count steps from the start until a tick reaches zero or passes max.
            // At most PlotPointSize ticks are counted, and that value is also the fallback.
            NTicks = 0;
            if (INegScale == 1) {
                bExit = false;
                for (int i = 1; !bExit && i <= PlotPointSize; i++) {
                    if (-0.00001 < ScalStr + i * ScalIncr || dblMaxValuT < ScalStr + i * ScalIncr) {
                        NTicks = i;
                        bExit = true;
                    }
                }
                if (!bExit) {
                    NTicks = PlotPointSize;
                }
            }
            // NTicksNeg is the number of ticks below zero. Positive ticks are added until a tick
            // passes max. Example: start -100 and increment 100 give 1 negative and 1 positive
            // tick.
            NTicksNeg = NTicks;
            if (IPosScale == 1) {
                bExit = false;
                for (int i = 1; !bExit && i <= PlotPointSize; i++) {
                    if (dblMaxValuT < ScalStr + (NTicksNeg + i) * ScalIncr) {
                        NTicks = NTicks + i;
                        bExit = true;
                    }
                }
                if (!bExit) {
                    NTicks = NTicks + PlotPointSize;
                }
            }
            // More tick marks: a single tick is multiplied by PlotPointSize with one tenth of the
            // increment. Two ticks with max under 1.5 increments become 3 half-size ticks, with a
            // doubled negative count capped at 3. Otherwise 2 or 3 ticks are doubled at half the
            // increment.
            if (PS.IMoreTickMarks == 1) {
                if (NTicks == 1) {
                    NTicksNeg = NTicksNeg * PlotPointSize;
                    NTicks = NTicks * PlotPointSize;
                    ScalIncr = ScalIncr / 10;
                } else if (NTicks == 2 && dblMaxValuT < ScalStr + 1.5 * ScalIncr) {
                    NTicks = 3;
                    NTicksNeg = NTicksNeg * 2; if (NTicksNeg == 4) { NTicksNeg = 3; }
                    ScalIncr = ScalIncr / 2;
                } else if (NTicks == 2 || NTicks == 3) {
                    NTicksNeg = NTicksNeg * 2;
                    NTicks = NTicks * 2;
                    ScalIncr = ScalIncr / 2;
                }
            }
            // The end is the start plus the tick count times the increment, so it is the first
            // tick at or above max.
            VSpan = NTicks * ScalIncr;
            ScalEnd = ScalStr + VSpan;
        }
        /// <summary>
        /// Draws heading and legend in an order set by their locations. Heading location 5
        /// suppresses the heading. The legend is skipped when ILegendLocation equals PlotPointSize
        /// or when it is shown with the tabular output.
        /// </summary>
        public void DrawHeadingLegend() {
            // With heading location 4 and a legend not at location 9, the legend is drawn before
            // the heading.
            if (PS.IHeadingLocation == 4 && (PS.ILegendLocation != 9)) {
                if (PS.ILegendLocation != PlotPointSize && !ILegendWithTabular()) {
                    DrawLegend();
                }
                if (PS.IHeadingLocation != 5) {
                    DrawHeading();
                }
                return;
            }
            if (PS.IHeadingLocation != 5) {
                DrawHeading();
            }
            if (PS.ILegendLocation != PlotPointSize && !ILegendWithTabular()) {
                DrawLegend();
            }
        }
        /// <summary>
        /// Outside MDA mode, strHTit is drawn once with the font height set to the heading box
        /// height, and the old height is restored afterwards. In MDA mode, a heading appears only
        /// for data with more than two dimensions.
        /// </summary>
        public virtual void DrawHeading() {
            if (MD.IsMDA == false) {
                if (strHTit.Length > 0) {
                    int Hold;
                    Hold = PS.fntPageHeading.Height;
                    PS.fntPageHeading.Height = PS.HeadingBox.IHeight;
                    MLabl(strHTit, PS.HeadingBox.ILeft, PS.HeadingBox.ITop, 0, PS.fntPageHeading);
                    PS.fntPageHeading.Height = Hold;
                }
                return;
            }
            if (NDim() > 2 && PS.IHeadingLocation != 5) {
                if (PS.HeadingBox.bPicture) {
                    PS.HeadingBox.Draw();
                }
                MLabl(strHTit, PS.HeadingBox.ILeft, PS.HeadingBox.ITop, 0, PS.fntPageHeading);
            }
        }
        /// <summary>
        /// Draws the legend box and one piece, title and tooltip per piece (1..NBars). Locations 1
        /// and 2, and 11 when not tabular, lay entries in rows of NLegTitPerLine; other locations
        /// give one entry per line. Scale-2 pieces can get a mark and a hit box, and the legend
        /// font colour is restored at the end.
        /// </summary>
        public virtual void DrawLegend() {

            int i;
            int JSTyp;
            int J, K;
            int KP, JFont;
            int NCharInGroup;

            int iLegOffset = 8;
            

            int iLineOffset = PS.bVerticalLegendDoubleSpace ? 2 : 1;



            // Location 9 positions the box by percentage offsets relative to the plot box before
            // it is drawn.
            if (PS.ILegendLocation == 9) {
                PS.LegendBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
            }
            PS.LegendBox.Draw();

            JSTyp = PS.IAxisDim[PS.IScale2Axis];
            int J2;
            MBx Bx;

            Color colBuf = PS.fntLegend.foreColor;

            if (PS.ILegendLocation == 1 || PS.ILegendLocation == 2 || (PS.ILegendLocation == 11 && !ILegendWithTabular())) {
                KP = 0;
                
                // Rows are drawn from last to first, and entry KP is (row - 1) × NLegTitPerLine +
                // column. Example: 7 pieces in rows of 3 leave only KP 7 in row 3, because 8 and 9
                // exceed NBars and are skipped.
                for (i = NLegLines; i >= 1; i--) {
                    JFont = PS.LegendBox.ILeft + PS.fntLegend.AvgWidth  + LegPieceWid + PS.fntLegend.AvgWidth;
                    for (J = 1; J <= NLegTitPerLine; J++) {
                        KP = ((i - 1) * NLegTitPerLine) + J;
                        if (KP <= NBars) {
                            if (J > 1) {
                                // In one-line mode, each entry starts after the measured width of
                                // the previous title plus a piece and a character. Otherwise
                                // entries sit in fixed MaxLegTit-wide columns.
                                if (bLegendOneLine == true) {
                                    JFont = JFont + LegPieceWid + (int)PS.PlotObj.MeasureString(" - " + EtitDispSel(J - 1, PS.IAxisDim[1]), PS.fntLegend.font).Width + PS.fntLegend.AvgWidth;
                                } else {
                                    JFont = JFont + MaxLegTit;
                                }
                            }
                            // Each row is one font height lower, or two with double spacing, below
                            // a first row one font height under the box top.
                            K = PS.LegendBox.ITop  + PS.fntLegend.Height + ((i - 1) * PS.fntLegend.Height * iLineOffset);
                            int XPosPiece = JFont - LegPieceWid;
                            DrawLegendPiece(KP, XPosPiece, K);
                            if (PS.bLegTitColor) {
                                PS.fntLegend.foreColor = GetColor(IGetColorNumber(KP));
                            }
                            MLabl(" - " + EtitDispSel(KP, PS.IAxisDim[1]), JFont, K, 0, PS.fntLegend);
                            PS.LegendPieceBoxes[KP].strToolTip = EtitDispSel(KP, PS.IAxisDim[1]);
                            // The scale-2 mark is drawn only for two-scale, non-pie plots whose
                            // scale axis is pieces, and only when scale 2 does not hold exactly
                            // one element. That single element is already named by
                            // DrawBiScaleLabels. The mark sits under the piece centre, with a 10 ×
                            // 10 hit box for its tooltip.
                            if (PS.bMarkScale2PlotGroups) {
                                if (PS.IScale == 3 && PS.IScale2Axis == 1 && PM.IPTy != PlotTypeCode.Pies) {
                                    if (NBiScaleElements[2] != 1) {
                                        J2 = IseDBP(KP, JSTyp);

                                        if (PS.ISeF_ScaleTwo.Get(J2)) {
                                            NCharInGroup = XPosPiece + LegPieceWid / 2;
                                            MarkActual(NCharInGroup, K + PS.fntLegend.Height, iLegOffset, mPen, true);
                                        
                                            Bx = new MBx(this, NCharInGroup - 5, K + PS.fntLegend.Height - 5, 10, 10);
                                            Bx.strToolTip = "Scale 2 Mark";
                                            PS.Scale2MarkBoxes.Add(Bx);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else {
                // The slot i sets the vertical position, with slot 2i - 1 under double spacing.
                // With reverse order, slot i shows piece NBars - i + 1, so piece 1 lands at the
                // bottom.
                for (i = NBars; i >= 1; i--) {
                    
                    KP = i;
                    JFont = PS.LegendBox.ILeft + PS.fntLegend.AvgWidth + LegPieceWid;
                    K = PS.LegendBox.ITop + KP * PS.fntLegend.Height;
                    if (PS.bVerticalLegendDoubleSpace) {
                        K = PS.LegendBox.ITop + (KP + KP - 1) * PS.fntLegend.Height;
                    }
                    if (fMain.CP.PS.bVerticalLegendOrderReverse) {
                        KP = NBars - i + 1;
                    }
                    int XPosPiece = JFont - LegPieceWid;
                    DrawLegendPiece(KP, XPosPiece, K);
                    if (PS.bLegTitColor) {
                        PS.fntLegend.foreColor = GetColor(IGetColorNumber(KP));
                    }
                    MLabl(" - " + EtitDispSel(KP, PS.IAxisDim[1]), JFont, K, 0, PS.fntLegend);
                    PS.LegendPieceBoxes[KP].strToolTip = EtitDispSel(KP, PS.IAxisDim[1]);
                    if (PS.bMarkScale2PlotGroups) {
                        if (PS.IScale == 3 && PS.IScale2Axis == 1 && PM.IPTy != PlotTypeCode.Pies) {
                            if (NBiScaleElements[2] != 1) {
                                J2 = IseDBP(KP, JSTyp);

                                if (PS.ISeF_ScaleTwo.Get(J2)) {
                                    NCharInGroup = XPosPiece + LegPieceWid / 2;
                                    MarkActual(NCharInGroup, K + PS.fntLegend.Height, iLegOffset, mPen, true);

                                    Bx = new MBx(this, NCharInGroup - 5, K + PS.fntLegend.Height - 5, 10, 10);
                                    Bx.strToolTip = "Scale 2 Mark";
                                    PS.Scale2MarkBoxes.Add(Bx);
                                }
                            }

                        }
                    }
                }
            }
            PS.fntLegend.foreColor = colBuf;
        }

        /// <summary>
        /// Draws the sample of piece J at the given point and records its hit box in
        /// PS.LegendPieceBoxes[J]. The sample is a bar, a line or a pie wedge, depending on the
        /// plot type. Other plot types draw nothing.
        /// </summary>
        public void DrawLegendPiece(int J, int IXPosPiece, int IYPos) {

            int D1;
            int DepthUp, DepthRight;
            // Legend samples use half the plot's 3D depth.
            DepthUp = PS.IDepthUp / 2;
            DepthRight = PS.IDepthRight / 2;



            // Bar-type plots, and bar-with-line plots for every piece except the last (the line),
            // get a bar sample. In 3D, the face is narrowed by LegPieceFntAvgWid to leave room for
            // the depth.
            if (PM.IPTy == PlotTypeCode.VPB || PM.IPTy == PlotTypeCode.VSB || PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB || PM.IPTy == PlotTypeCode.Layers || ((PM.IPTy == PlotTypeCode.VSBwLine || PM.IPTy == PlotTypeCode.VPBwLine) && J != NBars)) {
                if (PS.I3DLegend == 1) {
                    D1 = LegPieceWid - LegPieceFntAvgWid;
                } else {
                    D1 = LegPieceWid;
                }
                // Fill types cycle by piece number: piece 1 uses FillTypeOrd[0], and piece
                // MaxFillTypes + 1 wraps back to it. The brush is stored in the mBrush field
                // before drawing.
                if (PS.bUseFillTypes) {
                    mBrush = new System.Drawing.Drawing2D.HatchBrush((HatchStyle)(frmMain.FillStyles[PS.FillTypeOrd[((J - 1) % frmMain.MaxFillTypes)], PS.IFillStyleGroup]), GetColor(IGetColorNumber(J)), Color.White);
                }
                PlotPieceBar(IXPosPiece, IYPos, D1, LegPieceHgt, DepthUp, DepthRight, 1, PS.I3DLegend, PS.IShadeFront, PS.PlotPieceShadeToColor, true, PS.OutlinePen, J);
                PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, LegPieceHgt, D1);
                return;
            }
            // Line plots, and the last piece of a bar-with-line plot, get a line sample lowered by
            // LegPieceFntAvgWid.
            if (PM.IPTy == PlotTypeCode.Lines || ((PM.IPTy == PlotTypeCode.VPBwLine || PM.IPTy == PlotTypeCode.VSBwLine) && J == NBars)) {

                PlotPieceLine(IXPosPiece, IYPos + LegPieceFntAvgWid, LegPieceWid, 0, new Pen(GetColor(IGetColorNumber(J))), J, PS.bUseLineTypes, false, false, true);
                PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, LegPieceHgt, LegPieceWid);
                return;
            }
            if (PM.IPTy == PlotTypeCode.Pies) {
                Color colorPiece = GetColor(IGetColorNumber(J));
                if(PS.bUseFillTypes){
                    mBrush = new System.Drawing.Drawing2D.HatchBrush((HatchStyle)(frmMain.FillStyles[PS.FillTypeOrd[((J - 1) % frmMain.MaxFillTypes)], PS.IFillStyleGroup]), GetColor(IGetColorNumber(J)), Color.White);
                }

                // A 3D pie sample is a flatter wedge, half as tall with depth LegPieceHgt / 2 and
                // raised by a quarter height. A flat sample uses a full-height wedge with no
                // depth.
                if (PS.I3DLegend == 1) {
                    PlotPieceWedge(IXPosPiece, IYPos + LegPieceFntAvgWid - LegPieceHgt / 4, LegPieceWid, LegPieceWid / 2, -15, 30, LegPieceHgt / 2, 1, PS.I3DLegend, colorPiece, PS.OutlinePen, J);
                } else {
                    PlotPieceWedge(IXPosPiece, IYPos + LegPieceFntAvgWid, LegPieceWid, LegPieceWid, -20, 40, 0, 1, PS.I3DLegend, colorPiece, PS.OutlinePen, J);
                }
                PS.LegendPieceBoxes[J].SetLocation(IXPosPiece, IYPos, LegPieceHgt, LegPieceWid);
                return;
            }

        }
    }
}
