/*
 * Shows the current multidimensional data selection as a table on the plot form. The constructor
 * builds a hidden DataGridView. DrawPlot opens the database and reads values into a 2-, 3- or
 * 4-dimensional array, chosen by whether row groups and/or column groups are on. It then
 * optionally sorts and drops all-zero elements, builds or picks a DataTable, binds it to the grid
 * and copies the grid's image into the plot bitmap. ReadData, GetDataMaxMin, SortDataX, DropZeros
 * and the table builders all use the same row/column group test, so the array one of them reads
 * must be the one the last ReadData filled. When data editing is on, leaving a changed cell writes
 * the parsed value back to the database by position, with the CellEnter/CellLeave pair and a
 * one-shot flag limiting this to one write per cell visit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using MDGenSubs;
using MDA;
using VB = Microsoft.VisualBasic;

namespace MDAccess
{
    /// <summary>
    /// The data arrays are indexed from 1 in every dimension: each size is the element count plus
    /// one, and index 0 is allocated but left unused.
    /// </summary>
    public class GridPlot : BasePlot
    {
        /// <summary>
        /// Filled by DataReadAct3Dims when exactly one of row groups or column groups is on,
        /// indexed by positions along PS.IAxisDim[1], [2] and [3] in that order.
        /// </summary>
        public double[,,] vData3D;
        /// <summary>
        /// Filled by DataReadAct4Dims when both row groups and column groups are on, indexed by
        /// positions along PS.IAxisDim[1] to [4] in that order.
        /// </summary>
        public double[,,,] vData4D;
        /// <summary>
        /// Set false at the start of TabularGrid's rebinding and true once the grid is filled, so
        /// code reacting to grid events can tell a half-loaded table from a loaded one.
        /// </summary>
        public bool bTableLoaded = false;
        /// <summary>
        /// One-shot guard for UpdateDataValu: cleared in DG_CellEnter and set as soon as an update
        /// passes its first check, so a cell visit produces at most one write.
        /// </summary>
        public bool bCellUpdateCalled;
        /// <summary>
        /// Formatted text of the current cell when it was entered; DG_CellLeave compares it with
        /// strCellEnd to decide whether anything changed.
        /// </summary>
        public string strCellStart;
        public string strCellEnd;

        /// <summary>
        /// Marks the plot as a non-series grid plot, creates the grid control with row adding and
        /// deleting disabled, read-only and hidden, wires its event handlers and adds it to the
        /// plot form; DrawPlot and TabularGrid make it visible later.
        /// </summary>
        public GridPlot(frmMain fMainI, frmPlot fPlotI) : base(fMainI, fPlotI)  // Sub New
        {
            PM.IPTy = PlotTypeCode.Grid;
            PM.bPlotTypeSeries = false;

            DG = new MyGrid();    // for Visual Studio 2010

            // 
            // DG 
            // 
            DG.AllowUserToAddRows = false;    // Default is True
            DG.AllowUserToDeleteRows = false;        // Default is True
            // Column widths, row heights and header height all follow content, so the table's size
            // changes with the formatted values and titles it shows.
            DG.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            DG.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            DG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;    // Used in PlotDataGridView
            DG.Location = new Point(0, 50);
            DG.Name = "DG";
            DG.ReadOnly = true;
            DG.Size = new Size(704, 524);
            DG.TabIndex = 0;
            // Kept hidden until TabularGrid has bound a table to it.
            DG.Visible = false;
            DG.SortCompare += new DataGridViewSortCompareEventHandler(DG_SortCompare);
            DG.MouseMove += new MouseEventHandler(DG_MouseMove);    // for Visual Studio 2010
            DG.CellLeave += new DataGridViewCellEventHandler(DG_CellLeave);     // for Visual Studio 2010
            // The handler cancels every data error, so the grid raises no error dialog of its own
            // for values it cannot format or parse.
            DG.DataError += new DataGridViewDataErrorEventHandler(DG_DataError);    // comment out when debugging
            DG.CellEnter += new DataGridViewCellEventHandler(DG_CellEnter);     // for Visual Studio 2010
            DG.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(DG_ColumnHeaderMouseClick);     // for Visual Studio 2010
            // Background takes the frame box colour; DrawPlot reapplies it on each draw, but only
            // when the frame box is not turned off.
            DG.BackgroundColor = PS.FrameBox.IColor;
            // The grid becomes a child control of the plot form; RemoveGrid removes and disposes
            // it.
            fPlot.Controls.Add(DG);
        }
        /// <summary>
        /// Outside cross-tab mode, records the grid's sorted column and direction as an ordering
        /// setting (the column name passed through GSubs.AddBraket, then "Asc " or "Desc ") and
        /// redraws the plot. In cross-tab mode columns are not sortable and the click is ignored.
        /// </summary>
        private void DG_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!PS.bGridCrossTab)
            {
                // Only a sort order whose name starts with "Desc" counts as descending; both
                // Ascending and None map to "Asc ".
                string StrCA = (DG.SortOrder.ToString().StartsWith("Desc") ? "Desc " : "Asc ");            // sort order for columns clicked plot
                PS.CIS.GridColumnarOrder = GSubs.AddBraket(DG.SortedColumn.Name) + " " + StrCA;
                DrawPlot();
            }
        }
        /// <summary>
        /// Picks a worksheet name and exports every grid column and row through ExcelExport2. The
        /// name is the heading title, or else the database name, or else the current date and time,
        /// each cleaned by fMain.ReplaceBadExcelChars. Any exception is reduced to a single message
        /// box.
        /// </summary>
        public override void OutputExcel2()
        {
            string strWS = "";
            ExcelExport2 objEX2 = new ExcelExport2();
            try
            {
                strWS = fMain.ReplaceBadExcelChars(strHTit);
                if (strWS.Length == 0) { strWS = fMain.ReplaceBadExcelChars(MD.Name); }
                if (strWS.Length == 0) { strWS = fMain.ReplaceBadExcelChars(VB.DateAndTime.Now.ToString()); }
                // Excel limits sheet names to 31 characters, so a 40-character title keeps only
                // its first 31.
                if (strWS.Length > 31) { strWS = strWS.Substring(0, 31); }
                objEX2.OutputExcel2(strWS, DG, DG.Columns.Count, DG.Rows.Count);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Excel Export problem.");
            }
        }
        /// <summary>
        /// Sets the grid's read-only state from the editing flag. With editing on, cells enter edit
        /// mode as soon as they are entered, while the first (title) column stays read-only. Any
        /// row or column groups are switched off after a notice that they do not display while
        /// editing.
        /// </summary>
        public override void AllowGridEditing()
        {
            DG.ReadOnly = !PS.bDataEditingOn;
            if (PS.bDataEditingOn)
            {
                DG.EditMode = DataGridViewEditMode.EditOnEnter;
                // Guarded because the grid may have no columns yet, before the first table is
                // bound.
                if (DG.Columns.Count > 0)
                {
                    DG.Columns[0].ReadOnly = true;
                }
                if (PS.bColumnGroupsOn || PS.bRowGroupsOn)
                {
                    System.Windows.Forms.MessageBox.Show("Row Groups and Column Groups will not display when Data Editing is On.", "Data Edit is On.", System.Windows.Forms.MessageBoxButtons.OK);
                    PS.bColumnGroupsOn = false;
                    PS.bRowGroupsOn = false;
                    // Notifies the main form that the plot settings changed, passing the text
                    // "Data Editing On" as the reason.
                    fMain.PlotChanged("Data Editing On");
                }
            }
        }
        /// <summary>
        /// Reads the full cube for the three axis dimensions into a new vData3D. Every non-axis
        /// dimension stays at its current selection (PS.IX), while the three nested loops walk all
        /// selected elements of IAxisDim[1] to [3]. Each selection index is turned into a database
        /// position with IseDBP before MD.DbReadByPos is called. Values may be multiplied by a data
        /// factor, per-element maxima for value sorting are tracked, and a percentage rescale may
        /// follow.
        /// </summary>
        public void DataReadAct3Dims()
        {
            int K, L, M, IP;
            bool B_VHD;
            double DBval = 0;

            // Each size is the element count plus one because indices start at 1; for example 4, 3
            // and 2 selected elements give a 5 x 4 x 3 array.
            vData3D = new double[Nse(PS.IAxisDim[1]) + 1, Nse(PS.IAxisDim[2]) + 1, Nse(PS.IAxisDim[3]) + 1];

            // ISortByTitle 3 makes SortDataX order both groups and pieces by their titles, so the
            // value maxima are collected only for other settings, and only when a sort is
            // requested.
            if (PS.ISortByTitle != 3)
            {    // if not sorting by data average
                if (PS.ISortGroups > 0 || PS.ISortPieces > 0)
                {  // if sorting by data max in group or piece
                    B_VHD = true;
                    // vHighD4 is allocated here but never updated by the 3D read, so its entries
                    // stay 0.
                    vHighD4 = new double[Nse(PS.IAxisDim[4]) + 1];
                    vHighD3 = new double[Nse(PS.IAxisDim[3]) + 1];
                    vHighD2 = new double[Nse(PS.IAxisDim[2]) + 1];
                    vHighD1 = new double[Nse(PS.IAxisDim[1]) + 1];

                    // Each maximum starts at -MaxDouble, so the first value read replaces it even
                    // when that value is negative.
                    for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
                    {          // find tallest row group
                        vHighD3[M] = -fMain.MaxDouble;
                    }
                    for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                    {          // find tallest column group
                        vHighD2[L] = -fMain.MaxDouble;
                    }
                    for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                    {          // find tallest series group
                        vHighD1[K] = -fMain.MaxDouble;
                    }
                }
                else
                {
                    B_VHD = false;
                }
            }
            else
            {
                B_VHD = false;
            }

            // Seeds IEP with the database position of the current selection on every dimension.
            // The loops below overwrite only the three axis dimensions, so every other dimension
            // is read at its fixed selection.
            for (K = 1; K <= NDim(); K++)
            {
                IP = IseDBP(PS.IX[K], K);
                IEP[K] = IP;
            }

            for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
            {          // Read rest of 3D data
                IP = IseDBP(M, PS.IAxisDim[3]);
                IEP[PS.IAxisDim[3]] = IP;
                for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                {
                    IP = IseDBP(L, PS.IAxisDim[2]);
                    IEP[PS.IAxisDim[2]] = IP;
                    for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                    {
                        IP = IseDBP(K, PS.IAxisDim[1]);
                        IEP[PS.IAxisDim[1]] = IP;
                        // IEP carries the positions for all dimensions; the value stored at that
                        // cell comes back in DBval.
                        MD.DbReadByPos(ref IEP, ref DBval);
                        if (PS.IUseDataFactor != 0)
                        {
                            // GetDataFactor receives the indices on the first two axes only; for
                            // example a value of 12 with a factor of 0.5 is stored as 6.
                            DBval = DBval * GetDataFactor(PS.IUseDataFactor, K, L);
                        }
                        vData3D[K, L, M] = DBval;
                        if (B_VHD)
                        {
                            if (DBval > vHighD3[M]) vHighD3[M] = DBval;
                            if (DBval > vHighD2[L]) vHighD2[L] = DBval;
                            if (DBval > vHighD1[K])
                            {
                                // With ISortPiecesOnGroup1 set, a dimension-1 element's maximum is
                                // taken only from the first column (L == 1), so piece maxima
                                // reflect the first group alone.
                                if (PS.ISortPiecesOnGroup1 == 0 || L == 1) vHighD1[K] = DBval;
                            }
                        }
                    }      // next ii loop
                }          // next jj loop
            }              // next kk loop
            // Percent-of-plot-group is applied in preference to percent-of-page when both flags
            // are set; the two are never combined.
            if (PS.bPercentOfPlotGroupPlot)
            {
                DataPercentOfPlotGroupPlot3Dims();
            }
            else if (PS.bPercentOfPagePlot)
            {   
                DataPercentOfPagePlot3Dims();
            }
        }           // ReadData 3Dims
        /// <summary>
        /// Rescales vData3D in place so each value becomes its percentage of the sum of all
        /// positive values in the array. For example 30, 10 and -5 sum to 40 and become 75, 25 and
        /// -12.5. If no value is positive, every entry is set to 0.
        /// </summary>
        public void DataPercentOfPagePlot3Dims() {
            double PGsum = 0;
            // all GP
            for (int gp = 1; gp <= Nse(PS.IAxisDim[3]); gp++)
            {
                for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                {
                    for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                    {
                        // Only positive values count toward the total, but negative values are
                        // still divided by it in the second pass.
                        if (vData3D[pp, pg, gp] > 0)
                        {
                            PGsum = PGsum + vData3D[pp, pg, gp];
                        }
                    }
                }
            }
            // loop and divide by PGsum for each grouping element. 
            for (int gp = 1; gp <= Nse(PS.IAxisDim[3]); gp++)
            {
                for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                {
                    for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                    {
                            // The total is known before this pass starts, so every entry is
                            // divided by the same figure.
                            if (PGsum > 0)
                            {
                                vData3D[pp, pg, gp] = vData3D[pp, pg, gp] / PGsum * 100;
                            }
                            else
                            {
                                vData3D[pp, pg, gp] = 0;
                            }

                    }
                }
            }
        }
                /// <summary>
                /// Rescales vData3D in place so that, for each pair of dimension-2 and dimension-3
                /// indices, the positive dimension-1 values sum to 100. For example, values 2, 6
                /// and 0 become 25, 75 and 0. A column with no positive value becomes all zeros.
                /// </summary>
                public void DataPercentOfPlotGroupPlot3Dims()
        {
            double divisor;
            for (int gp = 1; gp <= Nse(PS.IAxisDim[3]); gp++)
            {          // Read rest of 3D data
                for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                {
                    divisor = 0;
                    for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                    {
                        if (vData3D[pp, pg, gp] > 0)
                        {
                            divisor = divisor + vData3D[pp, pg, gp];
                        }
                    }
                    // The divisor is complete before this second loop, so every entry of the
                    // column is scaled by the same total.
                    for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                    {
                        if (divisor > 0)
                        {
                            vData3D[pp, pg, gp] = vData3D[pp, pg, gp] / divisor * 100;
                        }
                        else
                        {
                            vData3D[pp, pg, gp] = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same scheme as DataReadAct3Dims, with a fourth axis dimension as the
        /// outermost loop. It fills a new vData4D and, when value maxima are needed, all four
        /// vHighD arrays.
        /// </summary>
        public void DataReadAct4Dims()
        {
            int K, L, M, M2, IP;
            double DBval = 0;
            bool B_VHD = false;

            // A new array is allocated on every read, so the previous vData4D is replaced, not
            // reused.
            vData4D = new double[Nse(PS.IAxisDim[1]) + 1, Nse(PS.IAxisDim[2]) + 1, Nse(PS.IAxisDim[3]) + 1, Nse(PS.IAxisDim[4]) + 1];  // moved out of Ax for speed

            if (PS.ISortByTitle != 3)
            {    // if not sorting by data average
                if (PS.ISortGroups > 0 || PS.ISortPieces > 0)
                {  // if sorting by data max in group or piece
                    B_VHD = true;
                    vHighD4 = new double[Nse(PS.IAxisDim[4]) + 1];
                    vHighD3 = new double[Nse(PS.IAxisDim[3]) + 1];
                    vHighD2 = new double[Nse(PS.IAxisDim[2]) + 1];
                    vHighD1 = new double[Nse(PS.IAxisDim[1]) + 1];

                    for (M2 = 1; M2 <= Nse(PS.IAxisDim[4]); M2++)
                    {          // find tallest row group
                        vHighD4[M2] = -fMain.MaxDouble;
                    }
                    for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
                    {          // find tallest row group
                        vHighD3[M] = -fMain.MaxDouble;
                    }
                    for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                    {          // find tallest column group
                        vHighD2[L] = -fMain.MaxDouble;
                    }
                    for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                    {          // find tallest series group
                        vHighD1[K] = -fMain.MaxDouble;
                    }
                }
                else
                {
                    B_VHD = false;
                }
            }
            else
            {
                B_VHD = false;
            }

            // As in the 3D read, IEP first gets the current selection on every dimension, and the
            // four axis positions are then overwritten inside the loops.
            for (K = 1; K <= NDim(); K++)
            {
                IP = IseDBP(PS.IX[K], K);
                IEP[K] = IP;
            }

            for (M2 = 1; M2 <= Nse(PS.IAxisDim[4]); M2++)
            {          // Read rest of 4D data
                IP = IseDBP(M2, PS.IAxisDim[4]);
                IEP[PS.IAxisDim[4]] = IP;
                for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
                {          // Read rest of 3D data
                    IP = IseDBP(M, PS.IAxisDim[3]);
                    IEP[PS.IAxisDim[3]] = IP;
                    for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                    {        // Read Data
                        IP = IseDBP(L, PS.IAxisDim[2]);
                        IEP[PS.IAxisDim[2]] = IP;
                        for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                        {        // Read Data
                            IP = IseDBP(K, PS.IAxisDim[1]);
                            IEP[PS.IAxisDim[1]] = IP;
                            // The innermost loop varies dimension 1, so consecutive reads differ
                            // only in the IAxisDim[1] position.
                            MD.DbReadByPos(ref IEP, ref DBval);
                            if (PS.IUseDataFactor != 0)
                            {
                                DBval = DBval * GetDataFactor(PS.IUseDataFactor, K, L);
                            }
                            vData4D[K, L, M, M2] = DBval;
                            if (B_VHD)
                            {
                                if (DBval > vHighD4[M2]) vHighD4[M2] = DBval;
                                if (DBval > vHighD3[M]) vHighD3[M] = DBval;
                                if (DBval > vHighD2[L]) vHighD2[L] = DBval;
                                if (DBval > vHighD1[K])
                                {
                                    if (PS.ISortPiecesOnGroup1 == 0 || L == 1) vHighD1[K] = DBval;
                                }
                            }
                        }          // next KK loop
                    }            // next LL loop
                }              // next MM loop
            }                // next M2 loop
            // The same precedence applies as in the 3D read: the plot-group percentage wins over
            // the page percentage.
            if (PS.bPercentOfPlotGroupPlot)
            {
                DataPercentOfPlotGroupPlot4Dims();
            }
            else if (PS.bPercentOfPagePlot)
            {
                DataPercentOfPagePlot4Dims();
            }
        }               // ReadData 4Dims

        /// <summary>
        /// Uses the same total-of-positives rule as the 3D version, taken over all four indices; an
        /// array with no positive value becomes all zeros.
        /// </summary>
        public void DataPercentOfPagePlot4Dims()  // percentages of the whole page plot
        {
            double PGsum = 0;
            // all GP
            for (int gp1 = 1; gp1 <= Nse(PS.IAxisDim[4]); gp1++)
            {
                for (int gp2 = 1; gp2 <= Nse(PS.IAxisDim[3]); gp2++)
                {
                    for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                    {
                        for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                        {
                            if (vData4D[pp, pg, gp2, gp1] > 0)
                            {
                                PGsum = PGsum + vData4D[pp, pg, gp2, gp1];
                            }
                        }
                    }
                }
            }
            // loop and divide by PGsum for each grouping element. 
            for (int gp1 = 1; gp1 <= Nse(PS.IAxisDim[4]); gp1++)
            {
                for (int gp2 = 1; gp2 <= Nse(PS.IAxisDim[3]); gp2++)
                {
                    for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                    {
                        for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                        {
                            if (PGsum > 0)
                            {
                                vData4D[pp, pg, gp2, gp1] = vData4D[pp, pg, gp2, gp1] / PGsum * 100;
                            }
                            else
                            {
                                vData4D[pp, pg, gp2, gp1] = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For each combination of dimension-2, -3 and -4 indices, the dimension-1 values are
        /// scaled so that their positive entries sum to 100; a combination with no positive value
        /// becomes zeros.
        /// </summary>
        public void DataPercentOfPlotGroupPlot4Dims()
        {
            // percentages of the 2 plot with the totals for a group = 100%
            double divisor;
            for (int gp1 = 1; gp1 <= Nse(PS.IAxisDim[4]); gp1++)
            {
                for (int gp2 = 1; gp2 <= Nse(PS.IAxisDim[3]); gp2++)
                {
                    for (int pg = 1; pg <= Nse(PS.IAxisDim[2]); pg++)
                    {
                        // The divisor is reset for each column, so every column is scaled against
                        // its own total.
                        divisor = 0;
                        for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                        {
                            if (vData4D[pp, pg, gp2, gp1] > 0)
                            {
                                divisor = divisor + vData4D[pp, pg, gp2, gp1];
                            }
                        }
                        for (int pp = 1; pp <= Nse(PS.IAxisDim[1]); pp++)
                        {
                            if (divisor > 0)
                            {
                                vData4D[pp, pg, gp2, gp1] = vData4D[pp, pg, gp2, gp1] / divisor * 100;
                            }
                            else
                            {
                                vData4D[pp, pg, gp2, gp1] = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes every value of the array that matches the current group flags to
        /// SetDataMaxMinValue, together with its dimension-1 and dimension-2 indices. That call
        /// updates the two value ranges (dblDataMaxValu/MinValu and dblDataMaxValu2/MinValu2).
        /// Afterwards an inverted range is reset to 0..0, and the total range is the union of both
        /// ranges.
        /// </summary>
        public override void GetDataMaxMin()
        {
            int K, L, M;

            if (PS.bRowGroupsOn && PS.bColumnGroupsOn)
            { // if RowGroups and ColumnGroups
                for (int M2 = 1; M2 <= Nse(PS.IAxisDim[4]); M2++)
                {          // Find range of data in 4-D array
                    for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
                    {            // Find range of data in 4-D array
                        for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                        {          // for every bar group
                            for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                            {        // for every bar in group
                                // The value passes through the shared field dblValu before the
                                // call.
                                dblValu = vData4D[K, L, M, M2];
                                SetDataMaxMinValue(dblValu, K, L);
                            }     // next ii
                        }       // next jj
                    }         // next kk
                }           // next mm
            }
            else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
            {   // if RowGroups or ColumnGroups Get3Dims
                for (M = 1; M <= Nse(PS.IAxisDim[3]); M++)
                {            // Find range of data in 3-D array
                    for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                    {          // for every bar group
                        for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                        {        // for every bar in group
                            dblValu = vData3D[K, L, M];
                            SetDataMaxMinValue(dblValu, K, L);
                        }     // next ii
                    }       // next jj
                }         // next kk
            }
            else
            {
                for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                {          // Find range of data in 2-D array
                    for (K = 1; K <= Nse(PS.IAxisDim[1]); K++)
                    {        // for every bar group
                        dblValu = vData[K, L]; 
                        SetDataMaxMinValue(dblValu, K, L);
                    }
                }
            }

            // A range whose maximum is below its minimum becomes 0..0. Because of this, with scale
            // 1 at 5..9 and nothing counted on scale 2, the total range becomes 0..9.
            if (dblDataMaxValu < dblDataMinValu)
            {      // no data found for scale 1
                dblDataMaxValu = 0;
                dblDataMinValu = 0;
            }
            if (dblDataMaxValu2 < dblDataMinValu2)
            {      // no data found for scale 2
                dblDataMaxValu2 = 0;
                dblDataMinValu2 = 0;
            }
            // The total starts as range 1 and widens to include range 2; for example -2..5 and
            // 0..9 give -2..9.
            dblDataMaxValuTotal = dblDataMaxValu;
            dblDataMinValuTotal = dblDataMinValu;
            if (dblDataMaxValu2 > dblDataMaxValuTotal) { dblDataMaxValuTotal = dblDataMaxValu2; }
            if (dblDataMinValu2 < dblDataMinValuTotal) { dblDataMinValuTotal = dblDataMinValu2; }
        }               // GetDataMaxMin
        /// <summary>
        /// Returns the decimal places for a value in the 3D layout. Methods 1 and 2 use the
        /// decimals set for scale 1 or scale 2. Method 3 (max precision) uses the per-element
        /// decimals NDP of the IDPDim dimension when the matching index argument is nonzero, and
        /// the scale decimals otherwise. Any other method falls through to scale 1's decimals, as
        /// does a scale other than 0, 1 or 2 on the non-tabular paths of method 3.
        /// </summary>
        public int GetNumDecPlaces(double Value, int intScale, int J_PP, int I_PG, int I_RG)
        {          // send all 0 unless this is for a legend,  also for tabular
            if (PS.IDecPlcMeth == 1 || PS.IDecPlcMeth == 2)
            {       // default
                if (intScale == 0)
                {      // not a legend
                    if (J_PP > 0 && I_PG > 0)
                    {   // not tabular
                        // When no scale is passed, IsScale2 decides it from both indices; for
                        // example J_PP=3 and I_PG=2 ask whether that cell belongs to scale 2. If
                        // either index is 0, scale 1 is used.
                        intScale = IsScale2(J_PP, I_PG) ? 2 : 1;
                    }
                    else
                    {
                        intScale = 1;
                    }
                }
                if (intScale == 2)
                {
                    return PS.NDecPlcScale2;
                }
                else
                {
                    return PS.NDecPlcScale1;
                }
            }
            else if (PS.IDecPlcMeth == 3)
            {         // Max Precision
                if (PS.IDPDim == PS.IAxisDim[1])
                {     // 1st  Dimension is series
                    if (J_PP == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else // J_PP > 0
                    {     // tabular
                        // The selection index is first turned into a database position, the same
                        // kind of value IEP holds, before NDP is looked up.
                        return NDP(MD.IseDBP(J_PP, PS.IDPDim));   // J_PP is selection number for that dim
                    }
                }
                else if (PS.IDPDim == PS.IAxisDim[2])
                {     // 2nd Dimension is group
                    if (I_PG == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else // I_PG > 0
                    {     // tabular
                        return NDP(MD.IseDBP(I_PG, PS.IDPDim));   // I_PG is selection number for that dim
                    }
                }
                else if (PS.IDPDim == PS.IAxisDim[3])
                {     // 3rd Dimension is group of groups, use minumum decimals
                    if (I_RG == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else
                    {     // tabular
                        return NDP(MD.IseDBP(I_RG, PS.IDPDim));   // I_RG is selection number for that dim
                    }
                }
                else
                {   // any other would break but use IAxisDim[1]
                    // IEP holds the positions from the most recent read or cell update, so the
                    // decimals come from whatever element that left on the IDPDim dimension.
                    return NDP(IEP[PS.IDPDim]);
                }
            }
            return PS.NDecPlcScale1;
        }           // GetNumDecPlaces
        /// <summary>
        /// Follows the same rules as the five-argument overload, but also matches IDPDim against a
        /// fourth axis dimension through I_CG; the 4D cell formatter calls this one.
        /// </summary>
        public int GetNumDecPlaces(double Value, int intScale, int J_PP, int I_PG, int I_RG, int I_CG)
        {          // send all 0 unless this is for a legend,  also for tabular
            if (PS.IDecPlcMeth == 1 || PS.IDecPlcMeth == 2)
            {       // default
                if (intScale == 0)
                {      // not a legend
                    if (J_PP > 0 && I_PG > 0)
                    {   // not tabular
                        intScale = IsScale2(J_PP, I_PG) ? 2 : 1;
                    }
                    else
                    {
                        intScale = 1;
                    }
                }
                if (intScale == 2)
                {
                    return PS.NDecPlcScale2;
                }
                else
                {
                    return PS.NDecPlcScale1;
                }
            }
            else if (PS.IDecPlcMeth == 3)
            {         // Max Precision
                if (PS.IDPDim == PS.IAxisDim[1])
                {     // 1st Dimension is series
                    if (J_PP == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else // J_PP > 0
                    {     // tabular
                        return NDP(MD.IseDBP(J_PP, PS.IDPDim));   // J_PP is selection number for that dim
                    }
                }
                else if (PS.IDPDim == PS.IAxisDim[2])
                {     // 2nd Dimension is group
                    if (I_PG == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else // I_PG > 0
                    {     // tabular
                        return NDP(MD.IseDBP(I_PG, PS.IDPDim));   // I_PG is selection number for that dim
                    }
                }
                else if (PS.IDPDim == PS.IAxisDim[3])
                {     // 3rd Dimension is group of groups
                    if (I_RG == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else
                    {     // tabular
                        return NDP(MD.IseDBP(I_RG, PS.IDPDim));   // I_RG is selection number for that dim
                    }
                }
                else if (PS.IDPDim == PS.IAxisDim[4])
                {     // 4th Dimension is group of groups 
                    if (I_CG == 0)
                    {   // not tabular
                        if (intScale == 1 || intScale == 0)
                        {  // not a legend  or  legend for scale 1
                            return PS.NDecPlcScale1;
                        }
                        else if (intScale == 2)
                        { // legend for scale 2
                            return PS.NDecPlcScale2;
                        }
                    }
                    else
                    {     // tabular
                        return NDP(MD.IseDBP(I_CG, PS.IDPDim));   // I_CG is selection number for that dim
                    }
                }
                else
                {   // any other would break but use IAxisDim[1]
                    return NDP(IEP[PS.IDPDim]);
                }
            }
            return PS.NDecPlcScale1;
        }           // GetNumDecPlaces
        /// <summary>
        /// Reorders the selected elements of dimension 2 (groups) first, then of dimension 1
        /// (pieces). Each element's sort key is its title as a date, its title as text, or a value
        /// from the data array. The GSubs routines permute IOrderXPG or IOrderXPP, the selections
        /// are rewritten through IseSet in that order, and ReadData runs so the arrays follow the
        /// new order. M passes the ISortGroups or ISortPieces setting to each sort call, and I2 is
        /// passed as 2 in every call.
        /// </summary>
        public void SortDataX()
        {
            int K, L, M, N, I2;
            int[] IE1b;
            double[] dblSortD;
            string[] strSortE;
            DateTime[] DateSortD;
            bool bConvertOK = true;

            if (PS.ISortGroups > 0)
            {
                // IOrderXPG starts as the identity 1..N; after sorting, IOrderXPG[K] is the
                // original position whose element moves to position K.
                IOrderXPG = new int[Nse(PS.IAxisDim[2]) + 1];             // Space for Dex in 2d sort
                IE1b = new int[Nse(PS.IAxisDim[2]) + 1];
                strSortE = new string[Nse(PS.IAxisDim[2]) + 1];
                dblSortD = new double[Nse(PS.IAxisDim[2]) + 1];
                for (K = 1; K <= Nse(PS.IAxisDim[2]); K++)
                {                 // sort for legend or data labels
                    IOrderXPG[K] = K;
                    // IE1b keeps the original selections before any are rewritten, so the
                    // reassignment loop reads unchanged values even after earlier positions were
                    // overwritten.
                    IE1b[K] = Ise(K, PS.IAxisDim[2]);
                    strSortE[K] = EtitSel(K, PS.IAxisDim[2]);
                    if (PS.bColumnGroupsOn && PS.bRowGroupsOn)
                    {
                        // A group's value key is its largest dimension-1 value, taken at the first
                        // element of any further group dimensions; for example a group holding 4,
                        // 9 and 7 sorts with key 9.
                        dblSortD[K] = vData4D[1, K, 1, 1];
                    }
                    else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
                    {
                        dblSortD[K] = vData3D[1, K, 1];
                    }
                    else
                    {
                        dblSortD[K] = vData[1, K];
                    }
                    for (L = 1; L <= Nse(PS.IAxisDim[1]); L++)
                    {
                        if (PS.bColumnGroupsOn && PS.bRowGroupsOn)
                        {
                            if (vData4D[L, K, 1, 1] > dblSortD[K])
                            {
                                dblSortD[K] = vData4D[L, K, 1, 1];
                            }
                        }
                        else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
                        {
                            if (vData3D[L, K, 1] > dblSortD[K])
                            {
                                dblSortD[K] = vData3D[L, K, 1];
                            }
                        }
                        else
                        {
                            if (vData[L, K] > dblSortD[K])
                            {
                                dblSortD[K] = vData[L, K];
                            }
                        }
                    }           // next jj loop
                }             // next kk loop
                N = Nse(PS.IAxisDim[2]);
                I2 = 2;
                M = PS.ISortGroups;
                // Title sorting for groups applies at ISortByTitle 2 or 3. If every title converts
                // to a DateTime, the titles are compared as dates; otherwise they are compared as
                // strings.
                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 2)
                {
                    bConvertOK = true;
                    DateSortD = new DateTime[Nse(PS.IAxisDim[2]) + 1];
                    for (L = 1; L <= Nse(PS.IAxisDim[2]); L++)
                    {
                        try  // Bail Out Conversion problem
                        {
                            DateSortD[L] = Convert.ToDateTime(strSortE[L]);
                        }
                        catch 
                        {
                            bConvertOK = false;
                            // One title that is not a date switches the whole dimension to a
                            // string sort; the dates already parsed are discarded.
                            break;
                        }
                    }
                    if (bConvertOK)
                    {
                        GSubs.SortDtW(ref DateSortD, ref IOrderXPG, ref N, ref I2, ref M);
                    }
                    else
                    {
                        GSubs.SortCW2(ref strSortE, ref IOrderXPG, ref N, ref I2, ref M);
                    }
                }
                else
                {
                    GSubs.SortDW(ref dblSortD, ref IOrderXPG, ref N, ref I2, ref M);    // works on IE1b not legacy orders
                }
                for (K = 1; K <= Nse(PS.IAxisDim[2]); K++)
                {
                    // Rewrites each position's selection from the kept copy; for example, with
                    // IOrderXPG = {_, 3, 1, 2}, position 1 gets the element that was at position
                    // 3.
                    IseSet(K, PS.IAxisDim[2], IE1b[IOrderXPG[K]]);
                }
                // Re-reads so the data array follows the new group order before the piece keys
                // below are taken from it.
                ReadData();
            }
            if (PS.ISortPieces > 0)
            {
                IOrderXPP = new int[Nse(PS.IAxisDim[1]) + 1];    //  IOrderXPP  As Long
                IE1b = new int[Nse(PS.IAxisDim[1]) + 1];
                strSortE = new string[Nse(PS.IAxisDim[1]) + 1];
                dblSortD = new double[Nse(PS.IAxisDim[1]) + 1];
                N = Nse(PS.IAxisDim[1]);
                // For these two plot types with IScale 3, the last dimension-1 element is left out
                // of the sort and keeps its place.
                if (PM.IPTy == PlotTypeCode.VSBwLine || PM.IPTy == PlotTypeCode.VPBwLine) { if (PS.IScale == 3) { N = N - 1; } }
                for (K = 1; K <= N; K++)
                {
                    IOrderXPP[K] = K;
                    IE1b[K] = Ise(K, PS.IAxisDim[1]);
                    strSortE[K] = EtitSel(K, PS.IAxisDim[1]);
                    if (PS.bColumnGroupsOn && PS.bRowGroupsOn)
                    {
                        // Unlike the group keys, a piece's value key is just its value in the
                        // first group, with no maximum taken across groups.
                        dblSortD[K] = vData4D[K, 1, 1, 1];
                    }
                    else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
                    {
                        dblSortD[K] = vData3D[K, 1, 1];
                    }
                    else
                    {
                        dblSortD[K] = vData[K, 1];
                    }
                }
                I2 = 2;
                M = PS.ISortPieces;
                // Pieces sort by title at ISortByTitle 1 or 3, and groups at 2 or 3, so setting 3
                // sorts both by title.
                if (PS.ISortByTitle == 3 || PS.ISortByTitle == 1)
                {
                    bConvertOK = true;
                    DateSortD = new DateTime[Nse(PS.IAxisDim[1]) + 1];
                    for (L = 1; L <= Nse(PS.IAxisDim[1]); L++)
                    {
                        try  // Bail Out Conversion problem
                        {
                            DateSortD[L] = Convert.ToDateTime(strSortE[L]);
                        }
                        catch {
                            bConvertOK = false;
                            break;
                        }
                    }
                    if (bConvertOK)
                    {
                        GSubs.SortDtW(ref DateSortD, ref IOrderXPP, ref N, ref I2, ref M);
                    }
                    else
                    {
                        GSubs.SortCW2(ref strSortE, ref IOrderXPP, ref N, ref I2, ref M);
                    }
                }
                else
                {                 // works on IE1b not legacy orders
                    GSubs.SortDW(ref dblSortD, ref IOrderXPP, ref N, ref I2, ref M);    // works on IE1b not legacy orders ReSortData Uses IOrderXPP in ReSorting
                }
                for (K = 1; K <= N; K++)
                {
                    IseSet(K, PS.IAxisDim[1], IE1b[IOrderXPP[K]]);
                }
                ReadData();
            }
            // When IChgSelOrder is 1, the reordered selections are also passed on through
            // SetSelections after either kind of sort.
            if (PS.ISortGroups > 0 || PS.ISortPieces > 0)
            {
                if (PS.IChgSelOrder == 1)
                {
                    SetSelections();
                }
            }
        }
        /// <summary>
        /// Chooses the reader that fills the array matching the current group flags. Callers then
        /// read vData4D, vData3D or the two-dimensional array under the same three-way test.
        /// </summary>
        public override void ReadData()
        {
            if (PS.bRowGroupsOn && PS.bColumnGroupsOn)
            {      // if RowGroups and ColumnGroups
                DataReadAct4Dims();
            }
            else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
            {      // if RowGroups or ColumnGroups Get3Dims
                DataReadAct3Dims();
            }
            else
            {               // if No RowGroups or ColumnGroups for This GridPlot
                // The two-dimensional case goes through DataReadAct; the 2D branches elsewhere in
                // this class read vData.
                DataReadAct();
            }
        }               // ReadData
        /// <summary>
        /// Dispatches to the zero-dropping routine for the current array shape; DropZeroColRow
        /// handles the two-dimensional case.
        /// </summary>
        public void DropZeros()
        {
            if (PS.bRowGroupsOn && PS.bColumnGroupsOn)
            {
                DropZeroColRow4Dim();
            }
            else if (PS.bRowGroupsOn || PS.bColumnGroupsOn)
            {
                DropZeroColRow3Dim();
            }
            else
            {
                DropZeroColRow();
            }
        }           // DropZeros
        /// <summary>
        /// When IDropData is 1, removes from the selections every element of dimension 2, then
        /// dimension 1, then dimension 3, whose values are all near zero across the other two axes.
        /// A re-read follows each pass, so the next pass tests the reduced array. Each removal
        /// clears the element's selection flag, shifts later selections down one place and lowers
        /// the count. Returns false if an axis ends with no elements, and true otherwise, including
        /// when dropping is off.
        /// </summary>
        public bool DropZeroColRow3Dim()
        {
            int jj, kk, ll, pp;
            if (PS.IDropData == 1)
            {
                // Walks backwards so that removing element jj shifts only elements already
                // checked; for example, with 4 columns and column 2 empty, columns 3 and 4 move to
                // 2 and 3 and neither is skipped.
                for (jj = Nse(PS.IAxisDim[2]); jj >= 1; jj += -1)
                {                  // Drop zero columns
                    pp = jj;
                    for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                    {                 // Drop zero columns
                        for (ll = 1; ll <= Nse(PS.IAxisDim[1]); ll++)
                        {              // Drop zero columns
                            // A column counts as non-zero if any value exceeds fMain.MinDiv in
                            // absolute value; the series and group passes below use the fixed
                            // threshold 0.000001.
                            if (Math.Abs(vData3D[ll, jj, kk]) > fMain.MinDiv)
                            {
                                pp = 0;
                                // break leaves only the innermost loop; the outer loop keeps
                                // scanning, but pp is already 0, which settles the outcome.
                                break;
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (pp <> 0)
                        // A dimension is never reduced below one element, so an all-zero table
                        // still keeps one column.
                        if (Nse(PS.IAxisDim[2]) > 1)
                        {         // (nElmt(IAxisDim(2)) > 1)
                            // The selection flag of the element at position pp is turned off
                            // before the later positions are shifted over it.
                            IsefSet(Ise(pp, PS.IAxisDim[2]), PS.IAxisDim[2], 0);      // isef(IE2DBP(pp), IAxisDim(2)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[2]) - 1; ll++)
                            {      // Drop zero columns
                                IseSet(ll, PS.IAxisDim[2], Ise(ll + 1, PS.IAxisDim[2]
                                ));     // IE2DBP(ll) = IE2DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[2], Nse(PS.IAxisDim[2]) - 1);      //  nElmt(IAxisDim(2)) = nElmt(IAxisDim(2)) - 1 set number of elements to plot
                        }
                    }
                }
                // vData3D still has the old column layout at this point, so it is re-read before
                // the series pass indexes it by the new positions.
                ReadData();     // 
                for (jj = Nse(PS.IAxisDim[1]); jj >= 1; jj += -1)
                {                // Drop zero series
                    pp = jj;
                    for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                    {               // Drop zero series
                        for (ll = 1; ll <= Nse(PS.IAxisDim[2]); ll++)
                        {              // Drop zero series
                            if (Math.Abs(vData3D[jj, ll, kk]) > 0.000001)
                            {
                                pp = 0;
                                break;
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (PP <> 0)
                        if (Nse(PS.IAxisDim[1]) > 1)
                        {
                            IsefSet(Ise(pp, PS.IAxisDim[1]), PS.IAxisDim[1], 0);    //  isef(IE1DBP(PP), IAxisDim(1)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[1]) - 1; ll++)
                            {      // Drop zero series
                                IseSet(ll, PS.IAxisDim[1], Ise(ll + 1, PS.IAxisDim[1]));   // IE1DBP(ll) = IE1DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[1], Nse(PS.IAxisDim[1]) - 1);    // nElmt(IAxisDim(1)) = nElmt(IAxisDim(1)) - 1
                        }
                    }
                }
                ReadData();
                // Third pass: removes all-zero dimension-3 groups, tested across every dimension-1
                // and dimension-2 element.
                for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                {               // kk + bb... skip one chart group (may have to reverse order in array sORDER)
                    pp = kk;
                    for (jj = Nse(PS.IAxisDim[1]); jj >= 1; jj += -1)
                    {
                        for (ll = 1; ll <= Nse(PS.IAxisDim[2]); ll++)
                        {
                            if (Math.Abs(vData3D[jj, ll, kk]) > 0.000001)
                            {
                                pp = 0;
                                break;
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (PP <> 0)
                        if (Nse(PS.IAxisDim[3]) > 1)
                        {
                            IsefSet(Ise(pp, PS.IAxisDim[3]), PS.IAxisDim[3], 0);            // isef(IE3DBP(pp), IAxisDim(3)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[3]) - 1; ll++)
                            {      // Drop zero series
                                IseSet(ll, PS.IAxisDim[3], Ise(ll + 1, PS.IAxisDim[3]));           // IE3DBP(ll) = IE3DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[3], Nse(PS.IAxisDim[3]) - 1);             //  nElmt(IAxisDim(3)) = nElmt(IAxisDim(3)) - 1
                        }
                    }
                }
                ReadData();
                // After the last re-read, reports whether every axis dimension still has at least
                // one selected element.
                if (Nse(PS.IAxisDim[1]) == 0 || Nse(PS.IAxisDim[2]) == 0 || Nse(PS.IAxisDim[3]) == 0)
                {
                    return false;
                }
            }
            return true;
        }           // DropZeroColRow3Dim
        /// <summary>
        /// Follows the same procedure as DropZeroColRow3Dim over vData4D, with a fourth pass for
        /// dimension 4. Each element is tested across all three other axes, and a re-read follows
        /// every pass.
        /// </summary>
        public bool DropZeroColRow4Dim()
        {
            int jj, kk, mm, ll, pp;
            if (PS.IDropData == 1)
            {
                for (jj = Nse(PS.IAxisDim[2]); jj >= 1; jj += -1)
                {                  // Drop zero columns
                    pp = jj;
                    for (mm = Nse(PS.IAxisDim[4]); mm >= 1; mm += -1)
                    {             // Drop zero columns
                        for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                        {                 // Drop zero columns
                            for (ll = 1; ll <= Nse(PS.IAxisDim[1]); ll++)
                            {              // Drop zero columns
                                // As in the 3D version, the column pass uses fMain.MinDiv as its
                                // threshold, while the later passes use 0.000001.
                                if (Math.Abs(vData4D[ll, jj, kk, mm]) > fMain.MinDiv)
                                {
                                    pp = 0;
                                    break;
                                }
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (pp <> 0)
                        if (Nse(PS.IAxisDim[2]) > 1)
                        {         // (nElmt(IAxisDim(2)) > 1)
                            IsefSet(Ise(pp, PS.IAxisDim[2]), PS.IAxisDim[2], 0);      // isef(IE2DBP(pp), IAxisDim(2)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[2]) - 1; ll++)
                            {      // Drop zero columns
                                IseSet(ll, PS.IAxisDim[2], Ise(ll + 1, PS.IAxisDim[2]));     // IE2DBP(ll) = IE2DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[2], Nse(PS.IAxisDim[2]) - 1);     //  nElmt(IAxisDim(2)) = nElmt(IAxisDim(2)) - 1 set number of elements to plot
                        }
                    }
                }
                ReadData();      //
                for (jj = Nse(PS.IAxisDim[1]); jj >= 1; jj += -1)
                {                // Drop zero series
                    pp = jj;
                    for (mm = Nse(PS.IAxisDim[4]); mm >= 1; mm += -1)
                    {               // Drop zero series
                        for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                        {               // Drop zero series
                            for (ll = 1; ll <= Nse(PS.IAxisDim[2]); ll++)
                            {              // Drop zero series
                                if (Math.Abs(vData4D[jj, ll, kk, mm]) > 0.000001)
                                {
                                    pp = 0;
                                    break;
                                }
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (PP <> 0)
                        if (Nse(PS.IAxisDim[1]) > 1)
                        {
                            IsefSet(Ise(pp, PS.IAxisDim[1]), PS.IAxisDim[1], 0);    //  isef(IE1DBP(PP), IAxisDim(1)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[1]) - 1; ll++)
                            {      // Drop zero series
                                IseSet(ll, PS.IAxisDim[1], Ise(ll + 1, PS.IAxisDim[1]));    // IE1DBP(ll) = IE1DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[1], Nse(PS.IAxisDim[1]) - 1);    // nElmt(IAxisDim(1)) = nElmt(IAxisDim(1)) - 1
                        }
                    }
                }
                ReadData();
                for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                {             // kk + bb... skip one chart group (may have to reverse order in array sORDER)
                    pp = kk;
                    for (mm = Nse(PS.IAxisDim[4]); mm >= 1; mm += -1)
                    {
                        for (jj = Nse(PS.IAxisDim[1]); jj >= 1; jj += -1)
                        {
                            for (ll = 1; ll <= Nse(PS.IAxisDim[2]); ll++)
                            {
                                if (Math.Abs(vData4D[jj, ll, kk, mm]) > 0.000001)
                                {
                                    pp = 0; break;
                                }
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (PP <> 0)
                        if (Nse(PS.IAxisDim[3]) > 1)
                        {
                            IsefSet(Ise(pp, PS.IAxisDim[3]), PS.IAxisDim[3], 0);            // isef(IE3DBP(pp), IAxisDim(3)) = 0
                            for (ll = pp; ll <= Nse(PS.IAxisDim[3]) - 1; ll++)
                            {      // Drop zero series
                                IseSet(ll, PS.IAxisDim[3], Ise(ll + 1, PS.IAxisDim[3]));              // IE3DBP(ll) = IE3DBP(ll + 1)
                            }
                            NSESet(PS.IAxisDim[3], Nse(PS.IAxisDim[3]) - 1);             //  nElmt(IAxisDim(3)) = nElmt(IAxisDim(3)) - 1
                        }
                    }
                }
                ReadData();
                // Fourth pass: removes all-zero elements of the outermost axis dimension, tested
                // across the other three.
                for (mm = Nse(PS.IAxisDim[4]); mm >= 1; mm += -1)
                {             // kk + bb... skip one chart group (may have to reverse order in array sORDER)
                    pp = mm;
                    for (kk = Nse(PS.IAxisDim[3]); kk >= 1; kk += -1)
                    {
                        for (jj = Nse(PS.IAxisDim[1]); jj >= 1; jj += -1)
                        {
                            for (ll = 1; ll <= Nse(PS.IAxisDim[2]); ll++)
                            {
                                if (Math.Abs(vData4D[jj, ll, kk, mm]) > 0.000001)
                                {
                                    pp = 0;
                                    break;
                                }
                            }
                        }
                    }
                    if (pp > 0)
                    {             // (PP <> 0)
                        if (Nse(PS.IAxisDim[4]) > 1)
                        {
                            IsefSet(Ise(pp, PS.IAxisDim[4]), PS.IAxisDim[4], 0);
                            for (ll = pp; ll <= Nse(PS.IAxisDim[4]) - 1; ll++)
                            {      // Drop zero series
                                IseSet(ll, PS.IAxisDim[4], Ise(ll + 1, PS.IAxisDim[4]));
                            }
                            NSESet(PS.IAxisDim[4], Nse(PS.IAxisDim[4]) - 1);
                        }
                    }
                }
                ReadData();
                if (Nse(PS.IAxisDim[1]) == 0 || Nse(PS.IAxisDim[2]) == 0 || Nse(PS.IAxisDim[3]) == 0 || Nse(PS.IAxisDim[4]) == 0)
                {
                    return false;
                }
            }
            return true;
        }           // DropZeroColRow4Dim
        /// <summary>
        /// Builds the cross-tab table for the plain two-dimensional case. A blank-titled first
        /// column holds element titles, there is one string column per dimension-2 element, and
        /// there is one row of formatted values per dimension-1 element. With IDropData nonzero,
        /// rows whose values are all within fMain.MinDiv of zero are skipped; with IDropData
        /// exactly 1, such columns are removed as well.
        /// </summary>
        public DataTable TGNoRowGroupsNoColumnGroups()
        {
            int K, L;
            bool Ue;
            object[] obj1;
            // Column 0 holds the row titles, so data column K sits at table index K.
            DataColumn OurDataColumn = DT.Columns.Add(" ");

            for (K = 1; K <= NBGrps; K++)       // ColumnGroups across top
            {
                OurDataColumn = new DataColumn(EtitDispSel(K, PS.IAxisDim[2]), typeof(System.String));
                DT.Columns.Add(OurDataColumn);
            }

            DG.RowHeadersVisible = true;
            // Slot 0 holds the title and slots 1..NBGrps the values, matching the column layout.
            obj1 = new object[NBGrps + 1];     // start index at 0
            for (L = 1; L <= NBars; L++)
            {       // RowGroups down left side
                obj1[0] = EtitDispSel(L, PS.IAxisDim[1]);
                Ue = (PS.IDropData == 0);
                for (K = 1; K <= NBGrps; K++)
                {   // data values
                    obj1[K] = Str_vData(L, K);
                    if (Math.Abs(vData[L, K]) > fMain.MinDiv) { Ue = true; }
                }
                // Rows.Add copies the array's values into a new row, so obj1 can be refilled for
                // the next row.
                if (Ue) { DT.Rows.Add(obj1); }
            }

            if (PS.IDropData == 1)
            {

                // Columns are removed from the right so that RemoveAt(K) still hits data column K;
                // for example, when dropping columns 2 and 4, column 4 goes first and column 2
                // stays at index 2.
                for (K = (int)NBGrps; K >= 1; K += -1)
                {                 // no serieses to outputs
                    Ue = false;
                    for (L = 1; L <= NBars; L++)
                    {
                        if (Math.Abs(vData[L, K]) > fMain.MinDiv) { Ue = true; }
                    }
                    if (Ue == false)
                    {
                        DT.Columns.RemoveAt(K);
                    }
                }
            }
            return DT;
        }           // TGNoRowGroupsNoColumnGroups 
        /// <summary>
        /// Builds the table when only row groups are on. The first column is titled with dimension
        /// 1's name, and there is one column per dimension-2 element. For each dimension-3 element
        /// the table gets a blank spacer row, then a row with the group title in column 0 and blank
        /// value cells, then that group's dimension-1 rows.
        /// </summary>
        public DataTable TGRowGroupsNoColumnGroups()
        {
            int K, L, M, N;
            bool Ue;
            object[] obj1;
            DataColumn OurDataColumn = DT.Columns.Add(MD.DimTit[PS.IAxisDim[1]]);

            for (K = 1; K <= NBGrps; K++)
            {    // ColumnGroups across top
                OurDataColumn = new DataColumn(EtitDispSel(K, PS.IAxisDim[2]), typeof(System.String));
                DT.Columns.Add(OurDataColumn);
            }

            DG.RowHeadersVisible = true;
            N = Nse(PS.IAxisDim[3]);
            for (M = 1; M <= N; M++)
            {          // RowGroup up side
                obj1 = new object[NBGrps + 1];
                // Blank spacer row that opens each row group.
                for (K = 0; K <= NBGrps; K++) obj1[K] = "";
                DT.Rows.Add(obj1);                                                                  //  RowGroups across top
                // The blank array is reused with the group title in slot 0, giving a title row
                // with empty value cells.
                obj1[0] = EtitDispSel(M, PS.IAxisDim[3]);
                DT.Rows.Add(obj1);
                obj1 = new object[NBGrps + 1];                                                        // clear
                for (L = 1; L <= NBars; L++)
                {        // series..down left side
                    obj1[0] = EtitDispSel(L, PS.IAxisDim[1]);
                    Ue = (PS.IDropData == 0);
                    for (K = 1; K <= NBGrps; K++)
                    {   // data values
                        obj1[K] = Str_vData(L, K, M);
                        if (Math.Abs(vData3D[L, K, M]) > fMain.MinDiv) Ue = true;
                    }
                    if (Ue) DT.Rows.Add(obj1);
                }
            }

            // A column is dropped only if it is near zero in every row group, because all row
            // groups share the same columns.
            if (PS.IDropData == 1)
            {
                for (K = (int)NBGrps; K >= 1; K += -1)
                {                 // no serieses to output
                    Ue = false;
                    for (M = 1; M <= N; M++)
                    {
                        for (L = 1; L <= NBars; L++)
                        {
                            if (Math.Abs(vData3D[L, K, M]) > fMain.MinDiv) Ue = true;
                        }
                    }
                    if (Ue == false)
                    {
                        DT.Columns.RemoveAt(K);
                    }
                }
            }
            return DT;
        }           // TGRowGroupsNoColumnGroups
        /// <summary>
        /// Builds the table when only column groups are on. The dimension-3 elements become column
        /// blocks side by side, each with one column per dimension-2 element headed "group/" and
        /// the element title on a new line. An unnamed spacer column separates the blocks. An
        /// all-blank first row precedes one row per dimension-1 element, laid out in the same block
        /// order.
        /// </summary>
        public DataTable TGNoRowGroupsColumnGroups()
        {
            int K, L, M, O, P;
            bool Ue;
            object[] obj1;
            DataColumn OurDataColumn = DT.Columns.Add(MD.DimTit[PS.IAxisDim[1]]);

            P = Nse(PS.IAxisDim[3]);  // ColumnGroups across top
            for (M = 1; M <= P; M++)
            {
                for (K = 1; K <= NBGrps; K++)
                {
                    OurDataColumn = new DataColumn(EtitDispSel(M, PS.IAxisDim[3]) + "/\n" + 
                                                                EtitDispSel(K, PS.IAxisDim[2]), typeof(System.String));
                    DT.Columns.Add(OurDataColumn);
                }
                if (M != P)
                {
                    // Spacer columns are named by their block number because DataTable column
                    // names must be unique; their caption is blank.
                    OurDataColumn = new DataColumn(M.ToString(), typeof(System.String));
                    OurDataColumn.Caption = " ";
                    DT.Columns.Add(OurDataColumn);
                }
            }

            DG.RowHeadersVisible = true;
            // O is the row width: NBGrps+1 slots per block, where the last block's extra slot
            // stands for the title column instead of a spacer. For example, 3 blocks of 4 columns
            // give 15 slots: 1 title, 12 data and 2 spacers.
            O = (NBGrps + 1) * P;
            obj1 = new object[O];    // start index at 0
            for (K = 0; K < O; K++) obj1[K] = "";
            // The all-blank first row is the row TabularGrid freezes at the top.
            DT.Rows.Add(obj1);
            for (L = 1; L <= NBars; L++)
            {        // RowGroups down left side
                obj1[0] = EtitDispSel(L, PS.IAxisDim[1]);
                O = 0;
                Ue = (PS.IDropData == 0);
                for (M = 1; M <= P; M++)
                {            // data values
                    for (K = 1; K <= NBGrps; K++)
                    {   // data values
                        // O counts the slot being filled and advances one extra place after each
                        // block except the last, which leaves the spacer slot blank.
                        O += 1;
                        obj1[O] = Str_vData(L, K, M);
                        if (Math.Abs(vData3D[L, K, M]) > fMain.MinDiv) Ue = true;
                    }
                    if (M != P)
                    {
                        O += 1;
                        obj1[O] = "";
                    }
                }
                if (Ue) DT.Rows.Add(obj1);
            }

            if (PS.IDropData == 1)
            {
                // Walks blocks and columns from the right so each computed index still matches the
                // original layout at the moment it is removed.
                for (M = P; M >= 1; M += -1)
                {                // no serieses to output
                    for (K = (int)NBGrps; K >= 1; K += -1)
                    {                 // no serieses to output
                        Ue = false;
                        for (L = 1; L <= NBars; L++)
                        {
                            if (Math.Abs(vData3D[L, K, M]) > fMain.MinDiv) Ue = true;
                        }
                        if (Ue == false)
                        {
                            // This is the index of data column K in block M, where each earlier
                            // block takes NBGrps data columns plus one spacer. For example,
                            // NBGrps=4, M=2 and K=3 give 1*5+3 = 8: column 0 holds titles, 1 to 4
                            // are block 1, 5 is a spacer and 6 to 9 are block 2.
                            int mnk = (M - 1) * (int)(NBGrps + 1) + K;
                            DT.Columns.RemoveAt(mnk);
                        }
                    }
                }
            }
            return DT;
        }           // TGNoRowGroupsColumnGroups
        /// <summary>
        /// Combines both layouts. The dimension-4 elements form the column blocks with spacer
        /// columns between them. For each dimension-3 element, a blank row and a title row come
        /// before that group's dimension-1 rows.
        /// </summary>
        public DataTable TGRowGroupsColumnGroups()
        {
            int K, L, M, N, O, P, Q, NObj;
            bool Ue;
            object[] obj1;
            DataColumn OurDataColumn = DT.Columns.Add(MD.DimTit[PS.IAxisDim[1]]);

            Q = Nse(PS.IAxisDim[4]);  // ColumnGroups across top
            for (M = 1; M <= Q; M++)
            {
                for (K = 1; K <= NBGrps; K++)
                {
                    OurDataColumn = new DataColumn(EtitDispSel(M, PS.IAxisDim[4]) + "/\n" + 
                                                                        EtitDispSel(K, PS.IAxisDim[2]), typeof(System.String));
                    DT.Columns.Add(OurDataColumn);
                }
                if (M != Q)
                {
                    OurDataColumn = new DataColumn(M.ToString(), typeof(System.String));
                    OurDataColumn.Caption = " ";
                    DT.Columns.Add(OurDataColumn);
                }
            }

            DG.RowHeadersVisible = true;
            // Row width follows the same rule as in TGNoRowGroupsColumnGroups, with Q dimension-4
            // blocks in place of the dimension-3 blocks.
            NObj = (NBGrps + 1) * Q;
            P = Nse(PS.IAxisDim[3]);

            // One array serves every row, since each Rows.Add copies its values.
            obj1 = new object[NObj];    // start index at 0
            for (M = 1; M <= P; M++)
            {                      // RowGroup up side
                // Each row group starts by blanking the whole array and adding it as a spacer row.
                for (K = 0; K < NObj; K++) obj1[K] = "";
                DT.Rows.Add(obj1);                                                                      //  RowGroups across top
                obj1[0] = EtitDispSel(M, PS.IAxisDim[3]);
                DT.Rows.Add(obj1);
                for (L = 1; L <= NBars; L++)
                {       // series..down left side
                    obj1[0] = EtitDispSel(L, PS.IAxisDim[1]);
                    N = 0;
                    Ue = (PS.IDropData == 0);
                    for (O = 1; O <= Q; O++)
                    {
                        for (K = 1; K <= NBGrps; K++)
                        {
                            N += 1;
                            obj1[N] = Str_vData(L, K, M, O);
                            if (Math.Abs(vData4D[L, K, M, O]) > fMain.MinDiv) Ue = true;
                        }           // data values
                        if (O != Q)
                        {
                            N += 1;
                            obj1[N] = "";
                        }
                    }
                    if (Ue) DT.Rows.Add(obj1);
                }
            }

            if (PS.IDropData == 1)
            {
                for (O = Q; O >= 1; O += -1)
                {			  // no serieses to output
                    for (K = (int)NBGrps; K >= 1; K += -1)
                    {                 // no serieses to output
                        Ue = false;
                        for (M = 1; M <= P; M++)
                        {
                            for (L = 1; L <= NBars; L++)
                            {
                                if (Math.Abs(vData4D[L, K, M, O]) > fMain.MinDiv) Ue = true;
                            }
                        }
                        if (Ue == false)
                        {
                            // Uses the same block arithmetic as the column-groups-only table, with
                            // dimension-4 block O in place of M.
                            int omk = (O - 1) * (int)(NBGrps + 1) + K;
                            DT.Columns.RemoveAt(omk);
                        }
                    }
                }
            }
            return DT;
        }           // TGRowGroupsColumnGroups
        /// <summary>
        /// Formats one vData3D cell with the decimals GetNumDecPlaces picks for its three indices;
        /// scale 0 is passed so the scale is chosen from the indices.
        /// </summary>
        public string Str_vData(int J, int I, int K)
        {
            return StrD(vData3D[J, I, K], GetNumDecPlaces(vData3D[J, I, K], 0, J, I, K));
        }
        /// <summary>
        /// Formats one vData4D cell, using the six-argument GetNumDecPlaces so the fourth index can
        /// also set the decimals.
        /// </summary>
        public string Str_vData(int J, int I, int K, int L)
        {
            return StrD(vData4D[J, I, K, L], GetNumDecPlaces(vData4D[J, I, K, L], 0, J, I, K, L));
        }
        /// <summary>
        /// Detaches the grid from the plot form, disposes it and ignores any exception. DG is null
        /// afterwards, so any member that touches DG later would throw.
        /// </summary>
        public void RemoveGrid()
        {
            try
            {
                DG.Visible = false;
                fPlot.Controls.Remove(DG);
                DG.Dispose();            // ojo
                DG = null;        // ojo
            }
            catch { }
        }

        /// <summary>
        /// Performs a full redraw. It unbinds the grid, opens the database, requires at least two
        /// dimensions each with selected elements, reads the data and computes its range and
        /// decimals, and applies sorting and zero dropping. It then settles any conflict between
        /// editing and groups, fills the grid through TabularGrid and copies the grid's image into
        /// the plot image. Returns false when the database does not open or the selection is
        /// unusable, and after showing a message on any exception.
        /// </summary>
        public override bool DrawPlot()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                DG.ReadOnly = true;
                DG.EditMode = DataGridViewEditMode.EditProgrammatically;    // http://stackoverflow.com/questions/352981/how-can-i-release-a-resource-from-an-object-when-they-are-bound-together/466859#466859
                // The binding context and data source are cleared before TabularGrid binds a new
                // table.
                DG.BindingContext = null;
                DG.DataSource = null;
                if (!PS.FrameBox.bOff) { DG.BackgroundColor = PS.FrameBox.IColor; }
                if (!OpenDb(true))
                {
                    return false;
                }

                // A grid needs at least two dimensions; with fewer, the draw ends returning false.
                if (NDim() < 2)
                {
                    return false;
                }

                GetSelections();

                // A dimension with no selected elements ends the draw; a selection index of 0 only
                // shows a message, and drawing continues.
                for (int kk = 1; kk <= NDim(); kk++)
                {       // This has to be before SetMaxMin Call
                    if (Nse(kk) == 0)
                    {
                        return false;
                    }
                    if (PS.IX[kk] == 0) { System.Windows.Forms.MessageBox.Show("PS.IX[" + kk.ToString() + "] is " + PS.IX[kk].ToString()); }
                }

                ReadData();

                // Ranges and decimals are computed from the data as first read, before any sorting
                // or dropping changes the selections.
                SetDefaultMaxMin();
                GetMaxMinForPlot();
                SetNumDecPlaces();

                // Sorting and dropping each re-read the data, so the arrays match the final
                // selections by the time the table is built.
                if (PS.ISortPieces > 0 || PS.ISortGroups > 0)
                {
                    SortData();
                }

                if (PS.IDropData == 1)
                {
                    DropZeros();
                }

                if (PS.bDataEditingOn)
                {
                    if (fMain.CP.PS.bRowGroupsOn || fMain.CP.PS.bColumnGroupsOn)
                    {
                        // Yes turns editing off; No keeps editing, turns both group kinds off and
                        // re-reads so the two-dimensional array matches.
                        if (System.Windows.Forms.MessageBox.Show("When 'Data Value Editing in Grid Plot' is on:\n\nRow Groups are disabled\nColumn Groups are disabled\n\nDid you want to turn 'Data Value Editing in Grid Plot' off?"
                                                                , "Row Groups and Column Groups disabled", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            fMain.CP.PS.bDataEditingOn = false;
                        }
                        else { fMain.CP.PS.bRowGroupsOn = false; fMain.CP.PS.bColumnGroupsOn = false; ReadData(); }
                    }
                }
                TabularGrid();
                DrawAnnotations();
                // The title column is set read-only again here because binding a table in
                // TabularGrid regenerates the grid's columns.
                if (PS.bDataEditingOn)
                {
                    DG.EditMode = DataGridViewEditMode.EditOnEnter;
                    DG.ReadOnly = false;
                    DG.Columns[0].ReadOnly = true;
                    DG.Columns[0].Selected = false;
                }

                GetSelections();            // Ok after drawing so the value for Title are available

                if (PS.ITabularReset != 0) { PS.ITabular = PS.ITabularReset; }

                // kka is a 1-based page number: the dimension-3 selection, plus, for each further
                // axis dimension, its selection offset times the product of the sizes of the axes
                // before it. For example, 3 elements on dimension 3 with selection 2, and
                // selection 2 on dimension 4, give 2 + 1*3 = 5. nof becomes the product of the
                // sizes of dimensions 4 and up.
                int kka = 1;
                if (NDim() > 2) { kka = PS.IX[PS.IAxisDim[3]]; }  // if NDims=1 or 2, Should equal PageNum 
                int dima = 1; int nof = 1;
                if (NDim() >= 4)
                {
                    for (int Dmat = 4; Dmat <= NDim(); Dmat++)
                    {
                        dima = Nse(PS.IAxisDim[(Dmat - 1)]) * dima;
                        kka = kka + (PS.IX[PS.IAxisDim[Dmat]] - 1) * dima;
                        nof = Nse(PS.IAxisDim[Dmat]) * nof;
                    }
                }
                Point pt = fPlot.PointToScreen(new Point(PS.ScreenLocBox.ILeft,
                                                   PS.ScreenLocBox.ITop));
                // On screen, the grid is shown and painted into an off-screen bitmap, which is
                // then drawn onto the plot image at the grid's position.
                if (!fPlot.bPrint)
                { // puts a visible grid in the plot window
                    DG.Visible = true;
                    fPlot.Refresh();       // from Update() fails
                    // On screen, the plot image gets the grid drawn where it stands (a screen copy
                    // under Mono reads the screen before the grid is painted there).
                    Bitmap bmGrid = new Bitmap(DG.Width, DG.Height);
                    DG.DrawToBitmap(bmGrid, new Rectangle(0, 0, DG.Width, DG.Height));
                    PS.PlotObj.DrawImage(bmGrid, DG.Left, DG.Top);// Grid Plot
                }
                else
                {
                    // For printing, the part of PS.myBitmap under ScreenLocBox is drawn, scaled,
                    // into the LocBox rectangle of the print image.
                    PS.PlotObj.DrawImage(Image.FromHbitmap(PS.myBitmap.GetHbitmap()), 
                                         new Rectangle(PS.LocBox.ILeft, PS.LocBox.ITop, 
                                                        PS.LocBox.IWid, PS.LocBox.IHeight),
                                       new Rectangle(PS.ScreenLocBox.ILeft, PS.ScreenLocBox.ITop, 
                                                           PS.ScreenLocBox.IWid, PS.ScreenLocBox.IHeight),
                                                      GraphicsUnit.Pixel);
                }
                // Only the last plot in the form's plot group keeps its grid visible; any other
                // grid plot hides its grid after drawing.
                if (((BasePlot)fPlot.GrpPlt.Plots[fPlot.GrpPlt.Plots.Count - 1]).PM.IPlt != PM.IPlt)
                { // reset the grid to not visible
                    DG.Visible = false;
                }

                fPlot.Focus();    // for shortcut keys
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                return true;
            }
            catch (System.Exception ex)
            {
                // On failure, the on-screen grid is left visible, so whatever had loaded stays in
                // view.
                if (!fPlot.bPrint) { DG.Visible = true; }
                System.Windows.Forms.MessageBox.Show("Grid Plot Problem: " + ex.Message);
                return false;
                              
            }
        }
        /// <summary>
        /// When DrawInit succeeds, this draws the heading and places the grid inside the internal
        /// margin, below the heading and any main title and above any footnote. It then picks or
        /// builds the DataTable, binds it, sets alignment, sorting and the frozen first row and
        /// column, and shows the grid. Outside cross-tab mode the database's own table is bound
        /// directly; in cross-tab mode a table is built from the read arrays according to the group
        /// flags.
        /// </summary>
        public virtual void TabularGrid()
        {
            if (DrawInit())
            {
                // The grid is hidden while it is rebound, and bTableLoaded stays false until
                // binding finishes below.
                bTableLoaded = false; // Prevent RowHeaderClick for MouseParameter Dialog while table is loading.
                DG.Visible = false;
                DrawHeading();
                // For example, LocBox top 10, margin top 5, heading height 30 and ICH 8 place the
                // grid at 53, moved down by the main title height plus one font line when a main
                // title is shown.
                DG.Top = PS.LocBox.ITop + PS.InternalMarginBox.ITop
                      + PS.HeadingBox.IHeight + ICH;
                if (PS.bMainTitle) { DG.Top += PS.AnnMain.Box.IHeight + PS.fntBase.Height; }
                // Height is the margin box less the heading; the main title and the footnote, each
                // with one font line, also come off when they are shown.
                DG.Height = PS.InternalMarginBox.IHeight - (PS.HeadingBox.IHeight + ICH);
                if (PS.bMainTitle) { DG.Height -= PS.AnnMain.Box.IHeight + PS.fntBase.Height; }
                if (PS.bFootnote) { DG.Height -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height; }
                DG.Left = PS.LocBox.ILeft + PS.InternalMarginBox.ILeft;
                DG.Width = PS.InternalMarginBox.IWid;

                // Cross-tab tables are rebuilt from scratch, so the previous table's columns are
                // cleared (unless it is the database's own table, bound in non-cross-tab mode)
                // and a new table is started.
                if (fMain.CP.PS.bGridCrossTab)
                {
                    // Old columns are cleared only when the table is not the database's own table,
                    // and the table builders then fill a fresh DataTable.
                    if (MD.DBG == null || DT != MD.DBG.DT)
                        for (int CDM = DT.Columns.Count - 1; CDM >= 0; CDM--)
                        {
                            DT.Columns.RemoveAt(CDM);
                        }
                    DT = new DataTable();
                }

                // Outside cross-tab mode, DT refers to the database's own DataTable instance, so
                // the grid is bound to that object rather than to a copy.
                if (!fMain.CP.PS.bGridCrossTab) { DT = MD.DBG.DT; }
                else if (!fMain.CP.PS.bRowGroupsOn && !fMain.CP.PS.bColumnGroupsOn) { DT = TGNoRowGroupsNoColumnGroups(); }
                else if (fMain.CP.PS.bRowGroupsOn && !fMain.CP.PS.bColumnGroupsOn) { DT = TGRowGroupsNoColumnGroups(); }
                else if (!fMain.CP.PS.bRowGroupsOn && fMain.CP.PS.bColumnGroupsOn) { DT = TGNoRowGroupsColumnGroups(); }
                else if (fMain.CP.PS.bRowGroupsOn && fMain.CP.PS.bColumnGroupsOn) { DT = TGRowGroupsColumnGroups(); }

                DG.BindingContext = new BindingContext();

                DG.DataSource = DT;
                foreach (DataGridViewColumn column in DG.Columns)
                {
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;    // New heading align right try2
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;    // New center-cell align right

                    // Cross-tab columns are not sortable. The database table's columns sort
                    // automatically, and DG_ColumnHeaderMouseClick records the chosen order.
                    if (fMain.CP.PS.bGridCrossTab)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        column.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                }

                if (fMain.CP.PS.bGridCrossTab) { DG.Columns[0].HeaderText = ""; }

                // Expects the bound table to have at least one row and one column; with none,
                // these indexers throw and DrawPlot's catch reports the error.
                DG.Rows[0].Frozen = true;    // Top Column Headings first row in datatable
                DG.Columns[0].Frozen = true;
                DG.AllowUserToResizeColumns = true;

                // Clearing the selection and the current cell means no cell starts highlighted or
                // current after loading.
                DG.ClearSelection();
                DG.CurrentCell = null;

                bTableLoaded = true;  // 
                DG.Visible = true;
                DG.AutoResizeColumns();      // Mono sizes bound columns by their headers only
                fMain.CF.Focus();
                // 
            }
        }       // TabularGrid
        /// <summary>
        /// Writes the edited value of the current cell back to the database. The row index plus one
        /// and the column index become the selections on the first two axis dimensions; column 0
        /// holds titles, so data column j is element j. Every dimension's position is then rebuilt
        /// into IEP, and the value is written by position. Writes are refused for the title column,
        /// for non-numeric text and for any position past a dimension's non-calculated elements; an
        /// empty cell is written as 0.
        /// </summary>
        public void UpdateDataValu()    // part of DG_CellLeave
        {
            double Value = 0;
            int i, j;
            string XS = "";

            try
            {
                if (!PS.bDataEditingOn || DG.CurrentCell == null || bCellUpdateCalled)
                {
                    return;
                }
                // The flag is set before the checks below, so a refused edit is not retried until
                // the next DG_CellEnter.
                bCellUpdateCalled = true;
                // For example, RowIndex 2 and ColumnIndex 4 give element 3 on dimension 1 and
                // element 4 on dimension 2.
                i = DG.CurrentCell.RowIndex + 1; j = DG.CurrentCell.ColumnIndex;

                if (DG.CurrentCell.ColumnIndex == 0)
                {
                    return;
                }

                try
                {
                    XS = DG.CurrentCell.EditedFormattedValue.ToString();
                    if (XS.Length == 0) { XS = "0.0"; }
                    Value = Convert.ToDouble(XS);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Value is not Numeric.", "Value was not changed.");
                    return;
                }

                // These assignments change the plot's own selections, so the edited cell becomes
                // the current selection on both axes.
                PS.IX[PS.IAxisDim[1]] = i;    // Was [1, IAxisDim(1)]
                PS.IX[PS.IAxisDim[2]] = j;    // Was [1, IAxisDim(2)]


                for (int kk = 1; kk <= fMain.MD.NDim; kk++)
                {     // was [1, IAxisDim(1)]
                    IEP[kk] = IseDBP(PS.IX[kk], kk);    // was [1, IAxisDim(x)]
                }

                for (int kk = 1; kk <= fMain.MD.NDim; kk++)
                {
                    // Positions above NElmtNonCalc are calculated elements; a cell on any such
                    // element, in any dimension, is not written.
                    if (IEP[kk] > fMain.MD.EleTabs[kk].NElmtNonCalc)
                    {
                        System.Windows.Forms.MessageBox.Show("This Value is the result of a Calculation. \n\nOne (or more) of the Elements in this value's Dimensional Index is a Calculation.\n\n This Element Value cannot be changed directly."
                                                            , "Calculation Element Values Cannot be Changed.", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }
                }

                // IEP now holds a stored element's position on every dimension, and the new value
                // is written at that cell.
                fMain.MD.DbWriteByPos(ref IEP, ref Value);

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Data was not Updated.", "Data was not Updated.", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        private void DG_SortCompare(object sender, DataGridViewSortCompareEventArgs e)      // Columns only
        {
            if (e.Column.DisplayIndex != 0)     // No Sort for RowGroups Column
            {
                double v1 = Convert.ToDouble(e.CellValue1);    // e.CellValue1 ... 2
                double v2 = Convert.ToDouble(e.CellValue2);    // e.CellValue1 ... 2
                if (v1 > v2) { e.SortResult = 1; return; }
                if (v1 < v2) { e.SortResult = -1; return; }
            }
        }
        /// <summary>
        /// Shows a hint in the main form, depending on whether this plot's form is the current one
        /// and whether its grid is visible.
        /// </summary>
        private void DG_MouseMove(Object sender, MouseEventArgs e)
        { // mouse moving over the GridBox
            if (fMain.CF != fPlot)
            {
                fMain.Info2("This is Not the Current Form.  Clicking it will make it the Current Form.");
            }
            else
            {
                if (DG.Visible)
                {
                    fMain.Info2("This is the Grid for the Current Grid Plot.  Right click for options.");
                }
            }
        }

        /// <summary>
        /// Every data error the grid raises is cancelled without a message.
        /// </summary>
        private void DG_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }
        /// <summary>
        /// Starts a cell visit: re-arms the one-write guard and records the cell's text for
        /// comparison when the cell is left.
        /// </summary>
        public void DG_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            bCellUpdateCalled = false;
            strCellStart = DG.CurrentCell.EditedFormattedValue.ToString();
        }

        /// <summary>
        /// Calls UpdateDataValu only when the text changed during the visit and no write has
        /// happened yet. Texts are compared, not numbers, so entering "5" and leaving with "5.0"
        /// counts as a change.
        /// </summary>
        public void DG_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            strCellEnd = DG.CurrentCell.EditedFormattedValue.ToString();
            if (bCellUpdateCalled == false && strCellStart != strCellEnd)
            {
                this.UpdateDataValu();
            }
        }

    }
}
