/*
 * Turns a chosen table or view and its filter selections into summed data, then hands that data to
 * a clsCIDB build. GetDataTableFields samples the table to sort its columns into type codes and to
 * derive Sum_ measure names, and stores these in CIS. GetDataTable reads those type codes and
 * NumFields. CreateCIDB checks the axis choices and runs GetDataTable, which builds a grouped SQL
 * query or reuses DTET. It then feeds the result to DBG_CreateCIDB and publishes a new GUID and
 * the dimension titles to fMain.MD. SetupWhr and AddCmbConstraint build the WHERE clause and the
 * SelTitle text. GetFldValues and AddFldSetupConstraint list the distinct values of one field
 * under the other fields' filters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using MDGenSubs;
using ChartItDB;

namespace MDAccess
{
    public class clsCreateCIDB
    {
        /// <summary>
        /// Queries in this class run through this object's CheckOpen and GetTab, and
        /// PresentSelectionMenu hands the same instance to the dialog.
        /// </summary>
        public clsDbo Dbo = new clsDbo();
        public frmMain fMain;
        public string strCnnSSSS;
        /// <summary>
        /// strQry keeps the last query text, which the load-error message in GetDataTableFields
        /// shows. SetupWhr fills sWhr.
        /// </summary>
        public string strQry = "", strSelect, sWhr;
        public bool bViewsOnly;
        /// <summary>
        /// DT holds the latest query or re-sorted result, and DT2 holds the distinct values from
        /// GetFldValues. When DTET is non-null, GetDataTable uses it instead of querying the
        /// database.
        /// </summary>
        public DataTable DT, DT2, DTET;
        public string SrtDir;
        public int ISkipsWhr;
        /// <summary>
        /// Only NotFoundMessage sets this, and it sets it to true.
        /// </summary>
        public bool bNoRows;
        /// <summary>
        /// SelTitle gets one "Field: values" line per active filter, and NSelTitle counts those
        /// lines. strPlotSel is the title text that CreateCIDB composes from them.
        /// </summary>
        public string SelTitle, strPlotSel;
        /// <summary>
        /// NSKUsed is the number of grouping key columns in the last GetDataTable query.
        /// </summary>
        public int NSelTitle, NSKUsed;
        /// <summary>
        /// alAllFlds lists the raw column names and then the sorted measure names, in that order.
        /// </summary>
        public ArrayList alAllFlds = new ArrayList();
        public ArrayList MeasureColumnNames = new ArrayList();
        public DataRow rw3;
        public bool bMPP = false, bSortByTitle, bSortPPDesc, bSortPGDesc;
        public string tmp = "";
        /// <summary>
        /// ReSelectDim uses slots 1 to 5: 1 for strPPs, 2 for strPGs, then in grid mode the
        /// row-group, column-group and page slots. Index 0 is not used.
        /// </summary>
        public string[] DimOnAtr = new string[6];
        public clsCIDB DBG;
        public clsCIDBSelections CIS;
        public static int NumSelectionControls = 20;

        /// <summary>
        /// CreateCIDB copies the plot's DBI into this one. strDBName is set only for the open-error
        /// message.
        /// </summary>
        public clsDBAccessInfo DBI = new clsDBAccessInfo();
        public string strDBName;

        /// <summary>
        /// Fetches one row of the selected table or view to learn its columns, then rebuilds
        /// ColNames, AllFieldDataType, NumFields and the measure lists. If CheckOpen fails it sets
        /// fMain.bDBError; if the query or the column scan throws, it shows a message. Both cases
        /// return false.
        /// </summary>
        public bool GetDataTableFields()
        {
            DataColumn col;
            try
            {
                // Only the column schema is needed, so a single row is enough.
                strQry = "Select top 1 * from " + GSubs.AddBraket(CIS.strTableOrView);
                if (!Dbo.CheckOpen(DBI))
                {
                    fMain.bDBError = true;
                    return false;
                }

                DT = Dbo.GetTab(strQry, "DQ");
            }
            catch (Exception e)
            {
                // The name shown depends on IDatabaseType: 2 uses strDatabase, 1 uses strDbFile
                // and 3 uses strExcelFile. Any other value leaves strDBName unchanged.
                if (DBI.IDatabaseType == 2)
                {
                    strDBName = DBI.strDatabase;
                }
                else if (DBI.IDatabaseType == 1)
                {
                    strDBName = DBI.strDbFile;
                }
                else if (DBI.IDatabaseType == 3)
                {
                    strDBName = DBI.strExcelFile;
                }
                MessageBox.Show("Could not open: " + strDBName + "\nException: " + e.Message);
                return false;
            }
            try
            {
                CIS.NumFields = DT.Columns.Count;
                string[] qryFlds = new string[CIS.NumFields]; ;
                // Clearing first makes a repeated call rebuild these lists instead of adding to
                // them.
                alAllFlds.Clear(); CIS.AllFieldDataType.Clear(); MeasureColumnNames.Clear(); CIS.ColNames.Clear();

                int jCnt = 0, j = 0;
                for (j = 0; j <= CIS.NumFields - 1; j++)
                {
                    col = DT.Columns[jCnt];
                    qryFlds[j] = GSubs.AddBraket(col.ColumnName);
                    tmp = col.ColumnName;
                    alAllFlds.Add(tmp);
                    CIS.ColNames.Add(tmp);
                    // Type codes per column: 3 for integer types, 1 for Decimal, Double and
                    // Single, 2 for DateTime and 0 for the rest. Only codes 3 and 1 get a Sum_
                    // measure. GetDataTable and GetConstraintValue branch on these codes.
                    if (col.DataType == System.Type.GetType("System.Int16") || col.DataType == System.Type.GetType("System.Int32") || col.DataType == System.Type.GetType("System.Int64")
                        || col.DataType == System.Type.GetType("System.UInt16") || col.DataType == System.Type.GetType("System.UInt32") || col.DataType == System.Type.GetType("System.UInt64")
                        || col.DataType == System.Type.GetType("System.Byte") || col.DataType == System.Type.GetType("System.SByte"))
                    {
                        CIS.AllFieldDataType.Add(tmp, 3); MeasureColumnNames.Add(GSubs.AddBraket("Sum_" + tmp));
                    }
                    else if (col.DataType == System.Type.GetType("System.Decimal") || col.DataType == System.Type.GetType("System.Double") || col.DataType == System.Type.GetType("System.Single"))
                    { CIS.AllFieldDataType.Add(tmp, 1); MeasureColumnNames.Add(GSubs.AddBraket("Sum_" + tmp)); }
                    else if (col.DataType == System.Type.GetType("System.DateTime"))
                    {
                        CIS.AllFieldDataType.Add(tmp, 2);
                    }
                    else
                    {
                        CIS.AllFieldDataType.Add(tmp, 0);
                    }
                    jCnt = jCnt + 1;
                }
                // ColNames is sorted before Sum_s is added, so Sum_s comes after all real columns.
                // Elsewhere Sum_s stands for the measures themselves when an axis is set to it.
                MeasureColumnNames.Sort(); CIS.ColNames.Sort();
                CIS.ColNames.Add("Sum_s");
                CIS.NumSumFields = MeasureColumnNames.Count;
                // NumFields now counts columns plus measures. For example, 5 columns of which 2
                // are numeric give 7. GetDataTable sizes its field arrays from this.
                CIS.NumFields = CIS.NumFields + CIS.NumSumFields;
                qryFlds = new string[CIS.NumFields];
                for (j = 0; j <= CIS.NumSumFields - 1; j++)
                {
                    qryFlds[CIS.NumFields - CIS.NumSumFields + j] = MeasureColumnNames[j].ToString();
                    alAllFlds.Add(MeasureColumnNames[j]);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Problem loading Data Table: " + strQry + "\nException: " + e.Message);
                return false;
            }
        }


        /// <summary>
        /// Shows the selection dialog with this object's connection info, Dbo and CIS. If SetupPage
        /// fails, the dialog is not shown and the method returns false. Otherwise
        /// bDoResetSelections chooses ResetSelections or SetCreatorSelections, and the result is
        /// true only when the dialog closes with OK.
        /// </summary>
        public bool PresentSelectionMenu(bool bDoResetSelections)
        {
            frmSelectData DialogBox = new frmSelectData(fMain, this);
            DBI.CopyTo(DialogBox.DBI);
            DialogBox.Dbo = this.Dbo;
            DialogBox.CIS = CIS;
            if (DialogBox.SetupPage(CIS.strTableOrView))
            {
                if (bDoResetSelections) 
                    DialogBox.ResetSelections();
                else
                    DialogBox.SetCreatorSelections();
                DialogBox.ShowDialog();
                if (DialogBox.DialogResult == System.Windows.Forms.DialogResult.OK) return true;
                return false;
            }
            return false;
        }


        /// <summary>
        /// Puts strNewValue on slot IAxis while keeping each column on only one axis. If another
        /// slot already holds strNewValue, that slot takes the old value of IAxis, so the two swap.
        /// When the old value is "none", that slot instead gets the first ColNames entry that no
        /// other slot uses. Afterwards the slots are written back into CIS.
        /// </summary>
        public void ReSelectDim(int IAxis, string strNewValue)
        {
            int I, J;
            // M is the last slot in use. It is 3 normally, and in grid mode it grows by one each
            // for row groups and column groups, up to 5.
            int M = 3;
            DimOnAtr[1] = CIS.strPPs;
            DimOnAtr[2] = CIS.strPGs;
            DimOnAtr[3] = CIS.strPPages;
            if (fMain.CP != null && fMain.CP.PM.IPTy == PlotTypeCode.Grid)
            {
                if (fMain.CP.PS.bRowGroupsOn) DimOnAtr[3] = CIS.strRGs;
                // Convert.ToInt16 of a bool gives 0 or 1. So column groups sit in slot 4 when row
                // groups are on and in slot 3 otherwise, and pages come after any group slots.
                // Example: with both on, row groups are 3, column groups 4 and pages 5.
                if (fMain.CP.PS.bColumnGroupsOn) DimOnAtr[3 + Math.Abs(Convert.ToInt16(fMain.CP.PS.bRowGroupsOn))] = CIS.strCGs;
                DimOnAtr[3 + Math.Abs(Convert.ToInt16(fMain.CP.PS.bRowGroupsOn)) + Math.Abs(Convert.ToInt16(fMain.CP.PS.bColumnGroupsOn))] = CIS.strPPages;
                M = 3 + Math.Abs(Convert.ToInt16(fMain.CP.PS.bRowGroupsOn)) + Math.Abs(Convert.ToInt16(fMain.CP.PS.bColumnGroupsOn));
            }
            // Exceptions in here are swallowed, so CIS keeps whatever assignments finished before
            // the throw.
            try
            {
                for (I = 1; I <= M; I++)
                {
                    // Swap example: strPPs is Region and strPGs is Year. ReSelectDim(1, "Year")
                    // finds slot 2, writes Region there, and then slot 1 becomes Year.
                    if (IAxis != I && strNewValue == DimOnAtr[I])
                    {
                        if (DimOnAtr[IAxis].ToLower() == "none")
                        {
                            // alUsed collects every slot except IAxis, because IAxis is the slot
                            // whose "none" value is being replaced.
                            ArrayList alUsed = new ArrayList();
                            for (J = 1; J <= M; J++)
                            {
                                if (J != IAxis) alUsed.Add(DimOnAtr[J]);
                            }
                            for (J = 0; J <= CIS.ColNames.Count - 1; J++)
                            {
                                if (!alUsed.Contains(CIS.ColNames[J].ToString()))
                                {
                                    DimOnAtr[I] = CIS.ColNames[J].ToString();
                                    break;
                                }
                            }
                            break;
                        }
                        else
                        {
                            DimOnAtr[I] = DimOnAtr[IAxis];
                        }
                        // Only the first slot that matches is changed.
                        break;
                    }
                }
                DimOnAtr[IAxis] = strNewValue;
                CIS.strPPs = DimOnAtr[1];
                CIS.strPGs = DimOnAtr[2];
                if (M > 2)
                {
                    CIS.strPPages = DimOnAtr[3];
                }
                else
                {
                    CIS.strPPages = "None";
                }
                // The group fields are reset to "None" and reassigned only in grid mode, using the
                // same slot offsets as above.
                CIS.strRGs = "None"; CIS.strCGs = "None";
                if (fMain.CP != null && fMain.CP.PM.IPTy == PlotTypeCode.Grid)
                {
                    if (fMain.CP.PS.bRowGroupsOn) CIS.strRGs = DimOnAtr[3];
                    if (fMain.CP.PS.bColumnGroupsOn) CIS.strCGs = DimOnAtr[3 + System.Math.Abs(System.Convert.ToInt16(fMain.CP.PS.bRowGroupsOn))];
                    CIS.strPPages = DimOnAtr[3 + System.Math.Abs(System.Convert.ToInt16(fMain.CP.PS.bRowGroupsOn)) + System.Math.Abs(System.Convert.ToInt16(fMain.CP.PS.bColumnGroupsOn))];
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks P's axis choices, runs the grouped query and builds a new clsCIDB into DBG and
        /// fMain.MD.DBG. On success, fMain.MD gets a new GUID name and the dimension titles, and
        /// the connection info goes back to P. For a non-cross-tab grid it then loads columnar data
        /// into DBG.DT; for a cross-tab it only composes strPlotSel. Failures return false, usually
        /// after a message.
        /// </summary>
        public bool CreateCIDB(BasePlot P)
        {
            try
            {
                int Err = 0;
                P.PM.DBI.CopyTo(DBI);
                // From here on, CIS is P's selection object, and the calls below read and change
                // it.
                CIS = P.PS.CIS;

                // ColNames includes the Sum_s entry at its end.
                if (CIS.ColNames.Count <= 1)
                {
                    MessageBox.Show("To create a Plot, at least two Columns need to be Selected for Display in addition to a Sum_.");
                    return false;
                }
                // Empty main axes default to the first ColNames entries, and empty group axes
                // default to "none".
                if (CIS.strPPs.Trim().Length == 0) CIS.strPPs = CIS.ColNames[0].ToString();
                if (CIS.strPGs.Trim().Length == 0) CIS.strPGs = CIS.ColNames[1].ToString();
                if (CIS.strRGs.Trim().Length == 0) CIS.strRGs = "none";
                if (CIS.strCGs.Trim().Length == 0) CIS.strCGs = "none";
                if (CIS.ColNames.Count >= 2 && CIS.strPPages.Trim().Length == 0) CIS.strPPages = CIS.ColNames[2].ToString();
                // Only the three main axes are checked against each other; strRGs and strCGs are
                // not.
                if (CIS.strPPs == CIS.strPGs || CIS.strPPs == CIS.strPPages || CIS.strPGs == CIS.strPPages)
                {
                    MessageBox.Show("Switch Axis");
                    return false;
                }
                if (CIS.strTableOrView == "")
                {
                    MessageBox.Show("No Table or View has been selected yet.");
                    return false;
                }

                // SetupWhr and GetFldValues loop up to NumSelectFields, so it is refreshed before
                // any query runs.
                CIS.NumSelectFields = CIS.SelectionFlds.Count;

                if (!Dbo.CheckOpen(DBI))
                {
                    fMain.bDBError = true;
                    return false;
                }

                // Report type 1 groups by the axis columns and sums the measures into DT.
                if (!GetDataTable(1, ""))
                    return false;

                if (DT == null)
                    return false;
                if (DT.Rows.Count == 0)
                {
                    MessageBox.Show("No Data Currently Selected.");
                    return false;
                }
                DBG = new clsCIDB();
                fMain.MD.DBG = DBG;
                bSortByTitle = true; bSortPPDesc = false; bSortPGDesc = false;
                // bMPP is true only when a current plot exists and its IMPP is above zero.
                if (fMain.CP == null) bMPP = false; else bMPP = (fMain.CP.PS.IMPP > 0);
                // Sorting is fixed here: by title, with both axes ascending. Err tells why the
                // build failed, and 1 means the pieces total went over fMain.MaxTotalPPieces.
                if (!DBG.DBG_CreateCIDB(ref DT, CIS.strPPs, CIS.strPGs, CIS.strRGs, CIS.strCGs,
                    CIS.strPPages, bMPP, ref CIS.SelMeasures, bSortByTitle, bSortPPDesc, bSortPGDesc,
                    fMain.MaxTotalPPieces, ref Err))
                {
                    if (Err == 1)
                    {
                        // For a grid that is not a cross-tab, an Err of 1 returns false with no
                        // message.
                        if (fMain.CP.PM.IPTy != PlotTypeCode.Grid || fMain.CP.PS.bGridCrossTab)
                        {
                            MessageBox.Show("Problem with Database build.  Number of Total Pieces (Plot Pieces * Plot Groups) exceeded Limit of " + fMain.MaxTotalPPieces.ToString() + ".");
                        }
                    }
                    else
                        MessageBox.Show("Unexpected Problem with Database build. Database was not built.");
                    return false;
                }

                // The GUID names the new database. It is also stored as DBI.strChartItGuid, which
                // is then copied to fMain.MD.DBI and to P's DBI.
                fMain.MD.FullName = System.Guid.NewGuid().ToString();
                fMain.MD.IDbOpen = 1;
                fMain.MD.IsMDA = false;
                // DimTit is copied for indexes 0 through NDim(), inclusive.
                for (int I = 0; I <= DBG.NDim(); I++)
                {
                    fMain.MD.DimTit[I] = DBG.DimTit[I];
                }
                DBI.strChartItGuid = fMain.MD.FullName;
                DBI.CopyTo(fMain.MD.DBI);

                if (P != null)
                {
                    DBI.CopyTo(P.PM.DBI);
                    // In the limited version, each dimension's Nse value is capped at
                    // NLimitedVersionMaxInDimCIDB. Once the running total goes over
                    // NLimitedVersionMaxElementsCIDB, that dimension is set to 1. Example with
                    // caps 10 and 15 and values 12, 8, 4: 12 becomes 10 (total 10). 8 brings the
                    // total to 18, so it becomes 1. 4 brings it to 22 and also becomes 1, because
                    // the total adds values before the drop and only grows.
                    if (fMain.bLimitedVersion && P.LimitedVersionExceedNElmtsNDims())
                    {
                        int TotElmts = 0;
                        for (int I = 0; I <= DBG.NDim(); I++)
                        {
                            if (fMain.MD.Nse(I) > frmMain.NLimitedVersionMaxInDimCIDB)
                            {
                                fMain.MD.NseSet(I, frmMain.NLimitedVersionMaxInDimCIDB);
                            }
                            TotElmts = TotElmts + fMain.MD.Nse(I);
                            if (TotElmts > frmMain.NLimitedVersionMaxElementsCIDB)
                            {
                                fMain.MD.NseSet(I, 1);
                            }
                        }
                    }
                }

                // For a non-cross-tab grid, report type 3 replaces DT with the columnar query
                // result, and that table becomes DBG.DT.
                if (!P.PS.bGridCrossTab)
                {
                    if (!GetDataTable(3, ""))
                        return false;
                    if (DT == null)
                        return false;
                    if (DT.Rows.Count == 0)
                    {
                        MessageBox.Show("No Data Currently Selected.");
                        return false;
                    }
                    DBG.DT = DT;
                    strPlotSel = SelTitle;
                    CIS.GridColumnarOrder = "";
                    return true;
                }
                else
                {
                    strPlotSel = "";
                    // When no axis is Sum_s, no axis shows the measure. So the title gets a first
                    // line naming SelMeasures[0], and NSelTitle counts that extra line.
                    if (P.PS.bGridCrossTab && CIS.strPPs.ToLower() != "sum_s" && CIS.strPGs.ToLower() != "sum_s" && CIS.strRGs.ToLower() != "sum_s" && CIS.strCGs.ToLower() != "sum_s" && CIS.strPPages.ToLower() != "sum_s")
                    {
                        strPlotSel = "Measure: " + GSubs.RemoveBraket(CIS.SelMeasures[0].ToString()) + "\n" + SelTitle;
                        NSelTitle = NSelTitle + 1;
                    }
                    else
                    {
                        strPlotSel = SelTitle;
                    }
                    return true;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("ChartIt Database Build Exception: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears the table and axis choices: the table, strPPs, strPGs and strPage become empty,
        /// while the group and page axes become "None".
        /// </summary>
        public void DBClear()
        {
            CIS.strTableOrView = "";
            CIS.strPPs = "";
            CIS.strPGs = "";
            CIS.strRGs = "None";
            CIS.strCGs = "None";
            CIS.strPPages = "None";
            CIS.strPage = "";
        }

        /// <summary>
        /// Builds and runs a grouped SUM query into DT. IRptType 1 groups by the CIS axis columns,
        /// and 3 groups by SelColumnarFlds. A non-empty strNewOrder then re-sorts the result.
        /// Returns false when there are no measures or no rows.
        /// </summary>
        public bool GetDataTable(int IRptType, string strNewOrder)
        {
            int I;
            string strSel, strgp, strOrder, WhereStmt = "";
            string strOB, strGB, strCol;
            DataTable Tbl = new DataTable();
            int NLevels;
            DataRow[] RowsRet;
            bool bContinueLoop;

            string[] qryFlds = new string[CIS.NumFields];
            string[] qryNames = new string[CIS.NumFields];

            SelTitle = "";
            NSelTitle = 0;
            // The column list ends with the measure expressions, so the comma left after the last
            // key column depends on at least one measure being present.
            if (CIS.SelMeasures.Count == 0)
            {
                if (IRptType == 1)
                    MessageBox.Show("No Measure ('Sum_s') Fields found to Plot.");
                else
                    MessageBox.Show("No Measure ('Sum_s') Fields found to SubTotal in Grid.");
                return false;
            }

            strSel = "Select ";
            strgp = "from " + GSubs.AddBraket(CIS.strTableOrView) + " ";
            // SetupWhr also rebuilds SelTitle and NSelTitle, which were just reset.
            if (!SetupWhr(ref WhereStmt)) return false;
            // Columnar mode clears the group and page axes on CIS and turns off groups on
            // fMain.CP.PS, so fMain.CP must be non-null here.
            if (IRptType == 3)
            {
                CIS.strRGs = "None"; CIS.strCGs = "None"; CIS.strPPages = "None";
                fMain.CP.PS.bRowGroupsOn = false; fMain.CP.PS.bColumnGroupsOn = false;
                for (I = 1; I <= CIS.SelColumnarFlds.Count; I++)
                {
                    qryFlds[I - 1] = GSubs.AddBraket(CIS.SelColumnarFlds[I - 1].ToString());
                }
                NLevels = CIS.SelColumnarFlds.Count;
            }
            else
            {
                NLevels = 0;
            }
            for (I = 1; I <= CIS.SelMeasures.Count; I++)
            {
                NLevels++;
                qryFlds[NLevels - 1] = GSubs.AddBraket(CIS.SelMeasures[I - 1].ToString());
            }
            strOrder = "ASC";
            NSKUsed = 0;
            // An axis set to Sum_s holds measures rather than a column, and "none" means unused,
            // so neither becomes a grouping key. NSKUsed counts the keys placed in qryNames.
            if (IRptType == 1)
            {
                if (CIS.strPPs.ToLower() != "sum_s")
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.strPPs);
                    NSKUsed++;
                    Tbl.Columns.Add(qryNames[NSKUsed]);
                }
                if (CIS.strPGs.ToLower() != "sum_s")
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.strPGs);
                    NSKUsed++;
                    Tbl.Columns.Add(qryNames[NSKUsed]);
                }
                if (CIS.strRGs.ToLower() != "sum_s" && CIS.strRGs.ToLower() != "none")
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.strRGs);
                    NSKUsed++;
                    Tbl.Columns.Add(qryNames[NSKUsed]);
                }
                if (CIS.strCGs.ToLower() != "sum_s" && CIS.strCGs.ToLower() != "none")
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.strCGs);
                    NSKUsed++;
                    Tbl.Columns.Add(qryNames[NSKUsed]);
                }
                if (CIS.strPPages.ToLower() != "sum_s" && CIS.strPPages.ToLower() != "none")
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.strPPages);
                    NSKUsed++;
                    Tbl.Columns.Add(qryNames[NSKUsed]);
                }
            }
            else if (IRptType == 3)
            {
                for (I = 0; I <= CIS.SelColumnarFlds.Count - 1; I++)
                {
                    qryNames[NSKUsed] = GSubs.AddBraket(CIS.SelColumnarFlds[I].ToString());
                    NSKUsed++;
                    Tbl.Columns.Add(GSubs.AddBraket(qryFlds[NSKUsed - 1]));
                }
                for (I = 0; I <= CIS.SelMeasures.Count - 1; I++)
                {
                    Tbl.Columns.Add(GSubs.AddBraket(CIS.SelMeasures[I].ToString()));
                }
            }

            // Example with keys K1 and K2: strOB becomes "Order by K1 ASC,K2 ASC " and strGB
            // becomes " Group by K1,K2 ". With no keys, both stay empty.
            strOB = ""; strGB = ""; strCol = "";
            for (I = 0; I <= NSKUsed - 1; I++)
            {
                strOB = strOB + qryNames[I] + " " + strOrder + ",";
                strGB = strGB + qryNames[I] + ",";
            }
            if (strOB.Length > 1) strOB = "Order by " + strOB.Substring(0, strOB.Length - 1) + " ";
            if (strGB.Length > 1) strGB = " Group by " + strGB.Substring(0, strGB.Length - 1) + " ";
            for (I = 0; I <= NSKUsed - 1; I++)
            {
                tmp = GSubs.RemoveBraket(qryNames[I]);
                // For IDatabaseType 2, T-SQL functions are used. Dates become yyyy/mm/dd text
                // through Convert style 111, null numbers become 0, and other nulls become the
                // text 'null'. Other database types format dates with Format$ and leave other keys
                // as they are. Each key keeps its own name as the alias.
                if (DBI.IDatabaseType == 2)
                {
                    if ((int)CIS.AllFieldDataType[tmp] == 2)
                        strCol = strCol + "Convert(varchar, " + qryNames[I] + ", 111) as " + qryNames[I] + ",";
                    else if ((int)CIS.AllFieldDataType[tmp] == 1 || (int)CIS.AllFieldDataType[tmp] == 3)
                        strCol = strCol + "IsNull(" + qryNames[I] + ",0) as " + qryNames[I] + ", ";
                    else
                        strCol = strCol + "IsNull(" + qryNames[I] + ",'null') as " + qryNames[I] + ", ";
                }
                else
                {
                    if ((int)CIS.AllFieldDataType[tmp] == 2)
                        strCol = strCol + "Format$(" + qryNames[I] + ",'yyyy/MM/dd') as " + qryNames[I] + ",";
                    else
                        strCol = strCol + qryNames[I] + ",";
                }
            }
            // Removing "Sum_" from a measure name gives its source column, so Sum_Sales sums Sales
            // under the alias Sum_Sales. Commas go only between measures.
            for (I = 0; I <= CIS.SelMeasures.Count - 1; I++)
            {
                if (DBI.IDatabaseType == 2)
                    strCol = strCol + "Sum(IsNull(" + CIS.SelMeasures[I].ToString().Replace("Sum_", "") + ",0)) as " + CIS.SelMeasures[I].ToString() + " ";
                else
                    strCol = strCol + "Sum(" + CIS.SelMeasures[I].ToString().Replace("Sum_", "") + ") as " + CIS.SelMeasures[I].ToString() + " ";
                if (I < CIS.SelMeasures.Count - 1)
                    strCol = strCol + ", ";
            }

            // When DTET is set, that table is used as it stands: no WHERE, grouping or sums apply.
            if (DTET != null)
            {
                DataColumn colc, col, col1;
                string A_Name = "";
                string CIDBSeq = "ID_Select";
                int iCntRenames = 0;
                A_Name = CIS.SelMeasures[0].ToString();
                // The added columns reuse the measure names. So a DTET that already has the first
                // measure column is not extended again.
                if (DTET.Columns[A_Name] == null)
                {
                    bContinueLoop = true;
                    // Finds an unused name for the ID column by trying ID_Select1, ID_Select2 and
                    // so on. CompareColumnNames ignores case.
                    while (bContinueLoop)
                    {
                        bContinueLoop = false;
                        iCntRenames = iCntRenames + 1;
                        CIDBSeq = "ID_Select" + iCntRenames.ToString();
                        for (I = 0; I < DTET.Columns.Count; I++)
                        {
                            if (CompareColumnNames(CIDBSeq.ToLower(), DTET.Columns[I].ColumnName.ToLower()))
                            {
                                bContinueLoop = true;
                                break;
                            }
                        }
                    }

                    Type CIDBSeqDataType = System.Type.GetType("System.Int32");
                    col1 = new DataColumn(CIDBSeq, CIDBSeqDataType);
                    DTET.Columns.Add(col1);
                    for (I = 0; I <= CIS.SelMeasures.Count - 1; I++)
                    {
                        // Each measure column is created without a type, so it takes DataColumn's
                        // default of string. It copies its source column row by row, and the ID
                        // column gets the row indexes 0, 1, 2 and so on.
                        colc = new DataColumn(CIS.SelMeasures[I].ToString());
                        DTET.Columns.Add(colc);
                        A_Name = GSubs.RemoveBraket(CIS.SelMeasures[I].ToString().Replace("Sum_", ""));
                        col = DTET.Columns[A_Name];
                        for (int R = 0; R <= DTET.Rows.Count - 1; R++)
                        {
                            DTET.Rows[R][col1] = R;
                            DTET.Rows[R][colc] = DTET.Rows[R][col];
                        }
                    }
                }
                // DT and DTET refer to the same table from here on, unless strNewOrder replaces DT
                // below.
                this.DT = DTET;
            }
            else
            {
                DT = Dbo.GetTab(strSel + strCol + strgp + WhereStmt + strGB + strOB, "DQ");
            }

            // strNewOrder is a DataTable sort expression. The sorted rows are copied into a new
            // table with the same schema.
            if (strNewOrder.Length > 0)
            {
                strOB = strNewOrder;
                RowsRet = DT.Select("", strOB, DataViewRowState.CurrentRows);
                DT = MakeDataTableFromRowArray(RowsRet);
            }
            if (DT.Rows.Count == 0)
            {
                NotFoundMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The copy is made by column index, so each row must have DT's column layout. rw3 is a
        /// class field reused as the row being filled.
        /// </summary>
        public DataTable MakeDataTableFromRowArray(DataRow[] Rows)
        {
            //Make a new datatable based on the results of the Select statement
            DataTable NewTable = DT.Clone();

            foreach (DataRow row in Rows)
            {
                rw3 = NewTable.NewRow();
                for (int I = 0; I <= DT.Columns.Count - 1; I++)
                {
                    rw3[I] = row[I];
                }
                NewTable.Rows.Add(rw3);
            }
            return NewTable;
        }

        /// <summary>
        /// Rebuilds the WHERE clause from the selection fields in order, and every condition added
        /// ends in " and ". Cutting the last four characters removes "and ", so "A and B and "
        /// becomes "Where A and B ". Always returns true, and sWhr2 is empty when no filter is
        /// active.
        /// </summary>
        public bool SetupWhr(ref string sWhr2)
        {
            int I;

            sWhr = "";

            for (I = 0; I <= CIS.NumSelectFields - 1; I++)
            {
                AddCmbConstraint(CIS.SelectionFldVals[I].ToString(), GSubs.AddBraket(CIS.SelectionFlds[I].ToString()), I);
            }

            if (sWhr.Length > 0)
            {
                sWhr = "Where " + sWhr.Substring(0, sWhr.Length - 4);
            }
            sWhr2 = sWhr;
            return true;
        }

        /// <summary>
        /// Adds one filter. "all" adds nothing, and "null" becomes "is null". In multi-select, null
        /// picks are ORed in front of the IN list inside parentheses, so the result reads like
        /// "(f is null or f in (...))", or "(f is null)" when null is the only pick.
        /// </summary>
        public void AddCmbConstraint(string Cur, string fldName, int IFldIdx)
        {
            string Str = "";
            // The single-value path runs when multi-select is off, either overall or for this
            // field. "all" matches in any case, but "null" matches only in lower case.
            if (!CIS.bMultiSelectOn || !CIS.bMultiSelectFld[IFldIdx])
            {
                if (Cur.ToLower() != "all")
                {
                    if (Cur == "null")
                        Str = fldName + " is null ";
                    else
                        Str = fldName + "=" + GetConstraintValue(fldName, Cur);
                    // Each active filter adds a "Field: value" line to SelTitle, and NSelTitle
                    // counts the lines.
                    SelTitle = SelTitle + GSubs.RemoveBraket(fldName) + ": " + Cur + "\n";
                    NSelTitle = NSelTitle + 1;
                }
            }
            else
            {
                string inStr;
                int I;
                ArrayList MDSFlds = CIS.MultiSelectFlds[IFldIdx];
                // An empty pick list adds neither a condition nor a title line.
                if (MDSFlds.Count > 0)
                {
                    inStr = fldName + " in (";
                    SelTitle = SelTitle + GSubs.RemoveBraket(fldName) + ": ";
                    for (I = 0; I <= MDSFlds.Count - 1; I++)
                    {
                        if (MDSFlds[I].ToString() == "null")
                            Str = Str + fldName + " is null or ";
                        else
                            inStr = inStr + GetConstraintValue(fldName, MDSFlds[I].ToString()) + ", ";
                        // Picks null, East and West give the title line "Field: null, East, West".
                        // The final ", " is cut before the newline.
                        SelTitle = SelTitle + MDSFlds[I] + ", ";
                    }
                    Str = "(" + (inStr.EndsWith("(") ? Str.Substring(0, Str.Length - 4) : Str + inStr.Substring(0, inStr.Length - 2) + ")") + ") ";
                    SelTitle = SelTitle.Substring(0, SelTitle.Length - 2) + "\n";
                    NSelTitle = NSelTitle + 1;
                }
            }
            // SetupWhr trims the trailing " and " when it builds the clause.
            if (Str.Length > 0)
                sWhr = sWhr + Str + " and ";
        }

        /// <summary>
        /// Formats one value by the type code that GetDataTableFields stored. Numeric codes 3 and 1
        /// stay unquoted, dates and text go in single quotes, and the text "null" is never quoted.
        /// Every branch passes the value through FixSQLConst.
        /// </summary>
        public string GetConstraintValue(string fldName, string Cur)
        {
            switch ((int)CIS.AllFieldDataType[GSubs.RemoveBraket(fldName)])
            {
                case 3:
                case 1:
                    return GSubs.FixSQLConst(ref Cur);
                default:
                    if (Cur == "null")
                        return GSubs.FixSQLConst(ref Cur);
                    else
                        return "'" + GSubs.FixSQLConst(ref Cur) + "'";
            }
        }


        public void NotFoundMessage()
        {
            MessageBox.Show("A Data row with Current DropDown Constraints not found.  A Reset must be done.");
            bNoRows = true;
        }


        /// <summary>
        /// Lowercases both names and compares them after RemoveBraket.
        /// </summary>
        public bool CompareColumnNames(string S1, string S2)
        {
            if (GSubs.RemoveBraket(S1.ToLower()) == GSubs.RemoveBraket(S2.ToLower()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sorts the measure names ascending in place. For report type 1 with title sorting, it
        /// reverses them when the axis holding Sum_s is flagged descending. Lists of zero or one
        /// entry are left as they are.
        /// </summary>
        public void SortMeasures(ref ArrayList sMeasures, int IRptType)
        {
            if (sMeasures.Count > 1)
            {
                sMeasures.Sort();
                if (IRptType == 1 && bSortByTitle && ((CIS.strPPs.ToLower() == "sum_s" && bSortPPDesc) || (CIS.strPGs.ToLower() == "sum_s" && bSortPGDesc)))
                {
                    sMeasures.Reverse();
                }
            }
        }
        /// <summary>
        /// Sets up the pages for a page axis. For Sum_s, the selected measures are collected into a
        /// local list and strPage is left as it is. For "none" or blank, nothing happens. Otherwise
        /// the distinct values under the other filters are fetched into DT2, and the first in
        /// sorted order becomes CIS.strPage, or empty when there are none.
        /// </summary>
        public void GetPages(string strPages)
        {
            ArrayList Pages = new ArrayList();
            string sWhr = "";
            if (strPages.ToLower() == "sum_s")
            {
                for (int I = 0; I < CIS.SelMeasures.Count; I++)
                {
                    Pages.Add(CIS.SelMeasures[I].ToString());
                }
            }
            else if (strPages.ToLower() == "none" || strPages.Trim().Length == 0)
            {
                return;
            }
            else
            {
                strPages = GSubs.AddBraket(strPages);
                string strTab = GSubs.AddBraket(CIS.strTableOrView);
                GetFldValues(strPages, ref sWhr, ref strTab);
                foreach (DataRow rw in DT2.Rows)
                {
                    Pages.Add(rw[0].ToString());
                }
                // The values are sorted as strings, so "10" comes before "9".
                Pages.Sort();
                if (Pages.Count > 0)
                    CIS.strPage = Pages[0].ToString();
                else
                    CIS.strPage = "";
            }
        }

        /// <summary>
        /// Lists the distinct values of CmbFld, in order, into DT2, filtered by the selection
        /// fields whose names differ from CmbFld. Always returns true, and whr receives the WHERE
        /// clause.
        /// </summary>
        public bool GetFldValues(string CmbFld, ref string whr, ref string tabl)
        {
            whr = "";

            for (int I = 0; I <= CIS.NumSelectFields - 1; I++)
            {
                AddFldSetupConstraint(ref CmbFld, CIS.SelectionFlds[I].ToString(), CIS.SelectionFldVals[I].ToString(), ref whr, I);
            }

            // Cutting four characters removes the final "and " that AddFldSetupConstraint leaves.
            if (whr.Length > 0 && whr != null)
                whr = "Where " + whr.Substring(0, whr.Length - 4);

            strQry = "Select Distinct " + CmbFld + " from " + tabl + " " + whr + " Order by " + CmbFld;
            DT2 = Dbo.GetTab(strQry, "DQ2");
            return true;
        }

        /// <summary>
        /// Appends one selection field's condition to Whr, ending in " and ". The field is skipped
        /// when its name equals CmbFieldName exactly. For a single value, only "All" in that exact
        /// case adds nothing.
        /// </summary>
        public void AddFldSetupConstraint(ref string CmbFieldName, string OtherCmbFieldName, string OtherCmbFieldValue, ref string Whr, int ISelIndx)
        {
            string Str = "";
            if (CmbFieldName == OtherCmbFieldName)
            {
                return;
            }
            else if (CIS.bMultiSelectOn && CIS.bMultiSelectFld[ISelIndx])
            {
                int I;
                ArrayList MDSFlds = new ArrayList();
                MDSFlds = CIS.MultiSelectFlds[ISelIndx];
                // An empty pick list adds nothing to Whr.
                if (MDSFlds.Count > 0)
                {
                    Str = OtherCmbFieldName + " in (";
                    Whr = Whr + "(";
                    for (I = 0; I <= MDSFlds.Count - 1; I++)
                    {
                        if (MDSFlds[I].ToString() == "null")
                            Whr = Whr + OtherCmbFieldName + " is null or ";
                        else
                            Str = Str + GetConstraintValue(OtherCmbFieldName, MDSFlds[I].ToString()) + ", ";
                    }
                    // The null picks and the IN list share parentheses, as in AddCmbConstraint. This
                    // " and " suffix lets GetFldValues cut the last four characters when it builds
                    // the clause.
                    Whr = Str.EndsWith("(") ? Whr.Substring(0, Whr.Length - 4) + ") and " : Whr + Str.Substring(0, Str.Length - 2) + ")) and ";
                }
            }
            else if (OtherCmbFieldValue != "All")
                Whr = Whr + OtherCmbFieldName + "=" + GetConstraintValue(OtherCmbFieldName, OtherCmbFieldValue) + " and ";
        }


    }
}
