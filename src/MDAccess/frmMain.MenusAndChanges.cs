/*
 * Drives the main window's menus, status bar, undo/redo history and a few file and dialog helpers
 * for the active plot form (CF) and plot (CP). MenusSetup rebuilds every checked state, drop-down
 * list and page combo from the plot's settings and database dimensions, and is the method that
 * also refreshes the form caption, status panels and database info. PlotChanged records each edit:
 * it bumps the form's change counters, redraws, and writes a snapshot into a ring of 20 numbered
 * files, which BackOneChange and ForwardOneChange later restore by the same slot formula in
 * MakeChgSaveFileName. Dialog helpers such as GetFont, GetFontColorsMain and ShowLayout call
 * PlotChanged only when the user accepts, so cancelled dialogs leave the history untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MDGenSubs;
using F1 = MDAccess;

namespace MDAccess
{
    public partial class frmMain : Form
    {
        #region Methods and Procedures

        /// <summary>
        /// Writes the database description into status panel 1 and widens that panel to the
        /// measured text width; with no plot forms open it clears the panel, and with forms open
        /// but IDbOpen not equal to 1 the panel is left as it was.
        /// </summary>
        public void InformDatabase()
        {
            string strDb;
            int newSize = 0;
            if (alPlotForms.Count > 0)
            {
                if (MD.DBI.IsMDA) //MDA File
                {
                    strDb = "MDA Database: ";
                }
                else //Non MDA File
                {
                    strDb = "Non MDA Database: ";
                }
                if (MD.IDbOpen == 1)
                {
                    // Access shows the database file, Excel shows the workbook file, and any other
                    // type shows server and database names, e.g. "MDA Database: Server:S1;
                    // Database:D1".
                    if (MD.DBI.IDatabaseType == MDGenSubs.clsDBAccessInfo.DBTYPE.MicrosoftAccess)
                        strDb = strDb + MD.DBI.strDbFile;
                    else if (MD.DBI.IDatabaseType == MDGenSubs.clsDBAccessInfo.DBTYPE.Excel)
                        strDb = strDb + MD.DBI.strExcelFile;
                    else
                        strDb = strDb + "Server:" + MD.DBI.strServer + "; Database:" + MD.DBI.strDatabase;
                    Info1(1, strDb);
                    // Width is measured from the panel text just set by Info1, so the panel grows
                    // or shrinks to fit; a zero measurement leaves the old width.
                    newSize = (int)CreateGraphics().MeasureString(sb.Panels[1].Text, Font).Width;

                    if (newSize > 0)
                        sb.Panels[1].Width = newSize;
                }
            }
            else
            {
                Info1(1, "");
            }
        }

        /// <summary>
        /// Rebuilds all menu state from CF and CP, in this order: change history, layout and
        /// process checks, plot-type check, page combos, page/group/piece submenus, grid-specific
        /// items, then the Plots list, before enabling menus and refreshing caption and status. Any
        /// exception is shown in a message box unless bDrawPlotErr is set.
        /// </summary>
        public void MenusSetup()
        {
            int i;
            int iNDim;
            int k;
            int Limit;
            int K0;

            // Redo is enabled only when IChgPos is behind NChgCur. Undo needs IChgPos above 1 and
            // fewer than 19 steps already undone, which keeps the restored slot inside the 20
            // snapshot files that PlotChanged has not yet overwritten.
            try
            {
                //Setup Changes menu items *****************************
                MenusClear();

                //REDO, only enabled if changes were undone
                tsbRedo.Enabled = (CF.IChgPos == CF.NChgCur) ? false : true;

                //UNDO, allows undo down to the first change made
                if (CF.IChgPos > 1 && CF.NChgCur - CF.IChgPos < 19)
                    tsbUndo.Enabled = true;
                else
                    tsbUndo.Enabled = false;
                //Changes, guarentee 20 changes via ChgSaveFileName
                if (CF.NChgCur >= 1)
                {
                    // The change list shows at most the 20 newest changes, newest first, and
                    // clicking one is handled by the plot group's ChangePosition_Select.
                    tsbChanges.Enabled = true;
                    // Oldest change still listed, e.g. NChgCur 25 gives K0 6, so changes 6 to 25
                    // appear; NChgCur 3 gives -16, clamped to 1.
                    K0 = CF.NChgCur - 19;
                    if (K0 < 1)
                        K0 = 1;
                    cmsChangePosition.Items.Clear();
                    //Changes, each description
                    for (i = K0; i <= CF.NChgCur; i++)
                    {
                        // Label number counts down from NChgCur while the description index counts
                        // down from the end of the list; with NChgCur 3, i=1 reads index 2,
                        // labelled Change 3. This relies on PlotChangeDescriptions holding one
                        // entry per change, capped at 20 as PlotChanged keeps it.
                        cmsChangePosition.Items.Add("Change " + (CF.NChgCur - (i - K0)).ToString() + " (" + CF.PlotChangeDescriptions[CF.NChgCur - i] + ")");
                        cmsChangePosition.Items[i - K0].Click += CF.GrpPlt.ChangePosition_Select;
                        // Checks the entry whose change number equals IChgPos, e.g. NChgCur 5 and
                        // IChgPos 3 marks the third item, "Change 3".
                        if (CF.NChgCur - CF.IChgPos == i - K0) //Current backup position marked
                            ((ToolStripMenuItem)cmsChangePosition.Items[i - K0]).Checked = true;
                    }
                }
                else
                {
                    tsbChanges.Enabled = false;
                }

                //Setup Layout tab menu items **************************
                tsmiElementTitles.Checked = CP.PS.bEleTitAttributes;

                //Setup Process tab menu items *************************
                tsmiNoFit.Checked = Pref.bSetNoFit;
                // Number of dimensions needed before a page dimension can be offered: 3 normally,
                // plus one each for grid row groups and column groups, so a grid with both on
                // needs 5.
                iNDim = 3;
                if (CP.PM.IPTy == F1.PlotTypeCode.Grid)
                    iNDim += Math.Abs(Convert.ToInt16(CP.PS.bRowGroupsOn)) + Math.Abs(Convert.ToInt16(CP.PS.bColumnGroupsOn));

                // Drop-down lists are cleared here; the context menus are presumably emptied by
                // MenusClear above, since items are added to them by index below.
                tsmiSelectElements.DropDownItems.Clear();
                // A non-MDA source offers its column names as dimensions, and the Database menu is
                // disabled for it.
                if (!CP.MD.IsMDA) //**************Non MDA Database******************
                {
                    tsmiDatabase.Enabled = false;
                    for (i = 1; i <= CP.PS.CIS.ColNames.Count; i++)
                    {
                        string strColName = CP.PS.CIS.ColNames[i - 1].ToString();
                        //pies and plot groups are always an option and they exclude each other
                        if (CP.PS.CIS.ColNames.Count >= iNDim)
                        {
                            // The pages list gets an extra leading "None" entry, so page items sit
                            // at index i while group and piece items sit at i-1; "None" is checked
                            // when fewer than 3 dimensions are in use.
                            if (i == 1)
                            {
                                cmsPagees.Items.Add("None");
                                cmsPagees.Items[0].Click += CP.PageAtr_Select;
                                if (MD.NDim < 3)
                                    ((ToolStripMenuItem)cmsPagees.Items[0]).Checked = true;
                            }
                            cmsPagees.Items.Add(strColName);
                            cmsPagees.Items[i].Click += CP.PageAtr_Select;
                            // A column is checked as the page only if it matches dimension title 3
                            // and at least 3 dimensions are in use.
                            if (strColName == MD.DBG.DimTit[3] && MD.NDim >= 3)
                                ((ToolStripMenuItem)cmsPagees.Items[i]).Checked = true;
                        }
                        cmsPlotGroups.Items.Add(strColName);
                        cmsPlotGroups.Items[i - 1].Click += CP.PGAtr_Select;
                        cmsPlotPieces.Items.Add(strColName);
                        cmsPlotPieces.Items[i - 1].Click += CP.PPAtr_Select;

                        //Initializing dimension settings
                        if (strColName == MD.DBG.DimTit[1])
                            ((ToolStripMenuItem)cmsPlotPieces.Items[i - 1]).Checked = true;
                        else if (strColName == MD.DBG.DimTit[2])
                            ((ToolStripMenuItem)cmsPlotGroups.Items[i - 1]).Checked = true;
                    }
                }
                else //********************MDA Database*********************************
                {
                    // For MDA databases each dimension title feeds the element, page, plot group
                    // and plot piece lists at the same index (i-1), with no "None" entry.
                    tsmiDatabase.Enabled = true;
                    for (i = 1; i <= CP.NDim(); i++)
                    {
                        tsmiSelectElements.DropDownItems.Add(MD.DimTit[i]);
                        tsmiSelectElements.DropDownItems[i - 1].Click += CP.Element_Select;
                        cmsElementDims.Items.Add(MD.DimTit[i]);
                        cmsElementDims.Items[i - 1].Click += CP.Element_Select;
                        // Page entries exist only when the plot has at least iNDim dimensions;
                        // otherwise cmsPagees gets no items here.
                        if (CP.NDim() >= iNDim)
                        {
                            cmsPagees.Items.Add(MD.DimTit[i]);
                            cmsPagees.Items[i - 1].Click += CP.PageAtr_Select;
                        }
                        cmsPlotGroups.Items.Add(MD.DimTit[i]);
                        cmsPlotGroups.Items[i - 1].Click += CP.PGAtr_Select;
                        cmsPlotPieces.Items.Add(MD.DimTit[i]);
                        cmsPlotPieces.Items[i - 1].Click += CP.PPAtr_Select;
                    }
                    ((ToolStripMenuItem)cmsPlotGroups.Items[CP.PS.IAxisDim[2] - 1]).Checked = true;
                    ((ToolStripMenuItem)cmsPlotPieces.Items[CP.PS.IAxisDim[1] - 1]).Checked = true;
                }

                //    'Checks
                tsmi3d.Checked = (CP.PS.I3D == 1);
                tsmi3DLegend.Checked = (CP.PS.I3DLegend == 1);
                tsmiPercentOfPlotGroupPlot.Checked = CP.PS.bPercentOfPlotGroupPlot;
                tsmiPercentOfPagePlot.Checked = CP.PS.bPercentOfPagePlot;
                //
                tsmiTabOff.Checked = false;
                tsmiTabTop.Checked = false;
                tsmiTabMid.Checked = false;
                tsmiTabBot.Checked = false;
                tsmiTabTopDiag.Checked = false;
                //
                K0 = CP.PS.ITabular;
                // ITabular 0 to 4 maps to Off, Top, Mid, Bottom and Top Diagonal; any other value
                // leaves all five unchecked.
                switch (K0)
                {
                    case 0:
                        tsmiTabOff.Checked = true;
                        break;
                    case 1:
                        tsmiTabTop.Checked = true;
                        break;
                    case 2:
                        tsmiTabMid.Checked = true;
                        break;
                    case 3:
                        tsmiTabBot.Checked = true;
                        break;
                    case 4:
                        tsmiTabTopDiag.Checked = true;
                        break;
                }

                //
                tsmiHeadLocCenter.Checked = false;
                tsmiHeadLocLeft.Checked = false;
                tsmiHeadLocRight.Checked = false;
                tsmiHeadLocUserDefined.Checked = false;
                //
                K0 = CP.PS.IHeadingLocation;
                // IHeadingLocation 1 to 4 maps to Center, Left, Right and User Defined; 0 or other
                // values leave none checked.
                switch (K0)
                {
                    case 1:
                        tsmiHeadLocCenter.Checked = true;
                        break;
                    case 2:
                        tsmiHeadLocLeft.Checked = true;
                        break;
                    case 3:
                        tsmiHeadLocRight.Checked = true;
                        break;
                    case 4:
                        tsmiHeadLocUserDefined.Checked = true;
                        break;
                }

                //
                tsmiLLTop.Checked = false;
                tsmiLLBottom.Checked = false;
                tsmiLLLeft.Checked = false;
                tsmiLLRight.Checked = false;
                tsmiLLTopLeft.Checked = false;
                tsmiLLBottomLeft.Checked = false;
                tsmiLLTopRight.Checked = false;
                tsmiLLBottomRight.Checked = false;
                tsmiLLUserDefined.Checked = false;
                tsmiLLWithTabular.Checked = false;
                tsmiLLSuppress.Checked = false;
                //
                K0 = CP.PS.ILegendLocation;
                // Legend codes: 1 top, 2 bottom, 3 left, 4 right, 5 top-left, 6 top-right, 7
                // bottom-left, 8 bottom-right, 9 user defined, 10 suppress, 11 with tabular.
                switch (K0)
                {
                    case 1:
                        tsmiLLTop.Checked = true;
                        break;
                    case 2:
                        tsmiLLBottom.Checked = true;
                        break;
                    case 3:
                        tsmiLLLeft.Checked = true;
                        break;
                    case 4:
                        tsmiLLRight.Checked = true;
                        break;
                    case 5:
                        tsmiLLTopLeft.Checked = true;
                        break;
                    case 7:
                        tsmiLLBottomLeft.Checked = true;
                        break;
                    case 6:
                        tsmiLLTopRight.Checked = true;
                        break;
                    case 8:
                        tsmiLLBottomRight.Checked = true;
                        break;
                    case 9:
                        tsmiLLUserDefined.Checked = true;
                        break;
                    case 11:
                        tsmiLLWithTabular.Checked = true;
                        break;
                    case 10:
                        tsmiLLSuppress.Checked = true;
                        break;
                }

                //
                tsmiLargeLegendPiece.Checked = CP.PS.bLargeLegendPiece;

                //
                tsmiVertLegDblSpc.Checked = CP.PS.bVerticalLegendDoubleSpace;
                tsmiSort.Checked = false;

                // Sort is shown checked if either pieces or groups have a nonzero sort setting.
                if (CP.PS.ISortPieces > 0 || CP.PS.ISortGroups > 0)
                    tsmiSort.Checked = true;
                tsmiDropZero.Checked = false;

                if (CP.PS.IDropData == 1)
                    tsmiDropZero.Checked = true;

                //
                if (CP.PS.IPlotGroupDirection == 0)
                    tsmiPGDirectionHorz.Checked = true;
                else if (CP.PS.IPlotGroupDirection == 1)
                    tsmiPGDirectionVert.Checked = true;
                else if (CP.PS.IPlotGroupDirection == 2)
                    tsmiPGDirectionDiagonal.Checked = true;

                // Only the matching X-axis item is set checked; the other two are not cleared
                // here.
                if (CP.PS.IXAxisLines == (int)F1.XAxisType.Overlap)
                    tsmiXAxisBestFit.Checked = true;
                else if (CP.PS.IXAxisLines == (int)F1.XAxisType.OneLine)
                    tsmiXAxis1Line.Checked = true;
                else if (CP.PS.IXAxisLines == (int)F1.XAxisType.TwoLines)
                    tsmiXAxis2Lines.Checked = true;

                tsmiPGTitleSuppression.Text = "Title Suppression: " + CP.PS.NPGTitleSuppression;

                // Multi-page is checked for any nonzero IMPP, but the toolbar shows "On" only for
                // a positive value.
                tsmiMultiPagePlots.Checked = (CP.PS.IMPP != 0);
                if (CP.PS.IMPP > 0)
                {
                    tsbMPP.Image = ImageList1.Images[31];
                    tsbMPP.ToolTipText = "Multi-Page Plot: On";
                }
                else
                {
                    tsbMPP.Image = ImageList1.Images[32];
                    tsbMPP.ToolTipText = "Multi-Page Plot: Off";
                }
                if (CP.PS.IScaleAcrossAllPlots == 1)
                {
                    tsbSameScale.Image = ImageList1.Images[30];
                    tsbSameScale.ToolTipText = "Scale Across All Plots: On";
                }
                else
                {
                    tsbSameScale.Image = ImageList1.Images[33];
                    tsbSameScale.ToolTipText = "Scale Across All Plots: Off";
                }

                //Setup Plot Type menu check ***************************
                CP.IPlotDone = 0;
                // Each plot-type item's Tag holds the numeric plot type code, parsed and compared
                // with the current plot's type to set the check.
                for (i = 1; i <= cmsPlotTypes.Items.Count; i++)
                {
                    if (Convert.ToInt32(cmsPlotTypes.Items[i - 1].Tag.ToString()) == (int)CP.PM.IPTy)
                        ((ToolStripMenuItem)cmsPlotTypes.Items[i - 1]).Checked = true;
                }
                if (CP.PM.bHasDetailMenu)
                    tsmiPlotTypeDetails.Visible = true;
                else
                    tsmiPlotTypeDetails.Visible = false;

                //Setup Pages tab menu items ****************************
                Limit = 3; //range 3-7
                // Pages axes 3 to 7 map to cmbPage1 to cmbPage5; an axis is filled only if the
                // plot has that many dimensions, with one display title per element of the
                // dimension on that axis.
                for (k = Limit; k <= 7; k++)
                {
                    if (k <= CP.NDim())
                    {
                        for (i = 1; i <= CP.Nse(CP.PS.IAxisDim[k]); i++)
                        {
                            switch (k)
                            {
                                case 3:
                                    cmbPage1.Items.Add(CP.EtitDispSel(i, CP.PS.IAxisDim[k]));
                                    break;
                                case 4:
                                    cmbPage2.Items.Add(CP.EtitDispSel(i, CP.PS.IAxisDim[k]));
                                    break;
                                case 5:
                                    cmbPage3.Items.Add(CP.EtitDispSel(i, CP.PS.IAxisDim[k]));
                                    break;
                                case 6:
                                    cmbPage4.Items.Add(CP.EtitDispSel(i, CP.PS.IAxisDim[k]));
                                    break;
                                case 7:
                                    cmbPage5.Items.Add(CP.EtitDispSel(i, CP.PS.IAxisDim[k]));
                                    break;
                            }
                        }
                    }
                }

                // IX holds a 1-based element number per dimension, so subtracting 1 gives the
                // combo index, e.g. element 2 selects index 1.
                for (k = Limit; k <= 7; k++)
                {
                    if (k <= CP.NDim())
                    {
                        switch (k)
                        {
                            case 3:
                                cmbPage1.Visible = true;
                                cmbPage1.SelectedIndex = CP.PS.IX[CP.PS.IAxisDim[3]] - 1;
                                break;
                            case 4:
                                cmbPage2.Visible = true;
                                cmbPage2.SelectedIndex = CP.PS.IX[CP.PS.IAxisDim[4]] - 1;
                                break;
                            case 5:
                                cmbPage3.Visible = true;
                                cmbPage3.SelectedIndex = CP.PS.IX[CP.PS.IAxisDim[5]] - 1;
                                break;
                            case 6:
                                cmbPage4.Visible = true;
                                cmbPage4.SelectedIndex = CP.PS.IX[CP.PS.IAxisDim[6]] - 1;
                                break;
                            case 7:
                                cmbPage5.Visible = true;
                                cmbPage5.SelectedIndex = CP.PS.IX[CP.PS.IAxisDim[7]] - 1;
                                break;
                        }
                    }
                }
                // The same page, plot group and plot piece lists are built again for the submenus
                // under tsmi1, with the same index layout as the context menus above.
                tsmi1Pages.DropDownItems.Clear();
                tsmi1PlotGroups.DropDownItems.Clear();
                tsmi1PlotPieces.DropDownItems.Clear();
                if (!CP.MD.IsMDA) //**************Non MDA Database******************
                {
                    for (i = 1; i <= CP.PS.CIS.ColNames.Count; i++)
                    {
                        string strColName = CP.PS.CIS.ColNames[i - 1].ToString();
                        if (CP.PS.CIS.ColNames.Count >= iNDim)
                        {
                            if (i == 1)
                            {
                                tsmi1Pages.DropDownItems.Add("None");
                                tsmi1Pages.DropDownItems[0].Click += CP.PageAtr_Select;
                                if (MD.NDim < 3)
                                    ((ToolStripMenuItem)tsmi1Pages.DropDownItems[0]).Checked = true;
                            }
                            tsmi1Pages.DropDownItems.Add(strColName);
                            tsmi1Pages.DropDownItems[i].Click += CP.PageAtr_Select;
                            if (strColName == MD.DBG.DimTit[3] && MD.NDim >= 3)
                                ((ToolStripMenuItem)tsmi1Pages.DropDownItems[i]).Checked = true;
                        }
                        tsmi1PlotGroups.DropDownItems.Add(strColName);
                        tsmi1PlotGroups.DropDownItems[i - 1].Click += CP.PGAtr_Select;
                        tsmi1PlotPieces.DropDownItems.Add(strColName);
                        tsmi1PlotPieces.DropDownItems[i - 1].Click += CP.PPAtr_Select;

                        //Initializing dimension settings
                        if (strColName == MD.DBG.DimTit[1])
                            ((ToolStripMenuItem)tsmi1PlotPieces.DropDownItems[i - 1]).Checked = true;
                        else if (strColName == MD.DBG.DimTit[2])
                            ((ToolStripMenuItem)tsmi1PlotGroups.DropDownItems[i - 1]).Checked = true;
                    }
                }
                else //********************MDA Database*********************************
                {
                    for (i = 1; i <= CP.NDim(); i++)
                    {
                        // For MDA the pages submenu uses a fixed threshold of 3 here, not iNDim.
                        if (CP.NDim() >= 3)
                        {
                            tsmi1Pages.DropDownItems.Add(MD.DimTit[i]);
                            tsmi1Pages.DropDownItems[i - 1].Click += CP.PageAtr_Select;
                        }
                        tsmi1PlotGroups.DropDownItems.Add(MD.DimTit[i]);
                        tsmi1PlotGroups.DropDownItems[i - 1].Click += CP.PGAtr_Select;
                        tsmi1PlotPieces.DropDownItems.Add(MD.DimTit[i]);
                        tsmi1PlotPieces.DropDownItems[i - 1].Click += CP.PPAtr_Select;
                    }
                    ((ToolStripMenuItem)tsmi1PlotGroups.DropDownItems[CP.PS.IAxisDim[2] - 1]).Checked = true;
                    ((ToolStripMenuItem)tsmi1PlotPieces.DropDownItems[CP.PS.IAxisDim[1] - 1]).Checked = true;
                }

                // Pages is hidden when there are too few dimensions, and the row and column group
                // submenus start hidden and are shown only by the grid branch below.
                tsmi1Pages.Visible = true;
                tsmi1RowGroups.Visible = false;
                tsmi1ColumnGroups.Visible = false;
                if (MD.DBI.IsMDA)
                {
                    if (CP.NDim() < iNDim)
                        tsmi1Pages.Visible = false;
                    // Checks the page dimension on axis iNDim in both page lists, so on a grid
                    // with groups on the page moves past the group axes.
                    if (CP.NDim() >= iNDim)
                    {
                        ((ToolStripMenuItem)tsmi1Pages.DropDownItems[CP.PS.IAxisDim[iNDim] - 1]).Checked = true;
                        ((ToolStripMenuItem)cmsPagees.Items[CP.PS.IAxisDim[iNDim] - 1]).Checked = true;
                    }
                }
                else //Non MDA Databse
                {
                    if (CP.PS.CIS.ColNames.Count < 3)
                        tsmi1Pages.Visible = false;
                }
                // Non-grid plots allow multi-page plots; grids instead offer data editing and
                // relabel the group and piece submenus as Columns and Rows.
                if (CP.PM.IPTy != F1.PlotTypeCode.Grid)
                {
                    tsmiMultiPagePlots.Enabled = true;
                    tsmiAllowDataGridEditing.Enabled = false;
                }
                else
                {
                    tsmiMultiPagePlots.Enabled = false;
                    tsmiAllowDataGridEditing.Enabled = true;
                    tsmiAllowDataGridEditing.Checked = CP.PS.bDataEditingOn;
                    tsmi1PlotGroups.Text = "Columns";
                    tsmi1PlotPieces.Text = "Rows";
                    // Group axes are reset to 0 and then placed: row groups take axis 3, column
                    // groups take axis 3, or 4 when row groups are also on.
                    CP.PS.IRowGroupsAxis = 0;
                    CP.PS.IColumnGroupsAxis = 0;
                    if (CP.PS.bColumnGroupsOn || CP.PS.bRowGroupsOn)
                    {
                        if (CP.PS.bColumnGroupsOn && CP.PS.bRowGroupsOn)
                            cmbPage2.Visible = false;
                        if (CP.PS.bRowGroupsOn)
                        {
                            CP.PS.IRowGroupsAxis = 3; //see GridSetAxisAssociations
                            cmbPage1.Visible = false;
                            tsmi1RowGroups.Visible = true;
                        }
                        if (CP.PS.bColumnGroupsOn)
                        {
                            CP.PS.IColumnGroupsAxis = 3 + Math.Abs(Convert.ToInt16(CP.PS.bRowGroupsOn));
                            cmbPage1.Visible = false;
                            tsmi1ColumnGroups.Visible = true;
                        }
                        // Row and column group submenus list every dimension title; the checked
                        // item is the dimension assigned to the group axis chosen above.
                        tsmi1RowGroups.DropDownItems.Clear();
                        tsmi1ColumnGroups.DropDownItems.Clear();
                        for (i = 1; i <= CP.NDim(); i++)
                        {
                            tsmi1RowGroups.DropDownItems.Add(MD.DimTit[i]);
                            tsmi1RowGroups.DropDownItems[i - 1].Click += CP.RGAtr_Select;
                            tsmi1ColumnGroups.DropDownItems.Add(MD.DimTit[i]);
                            tsmi1ColumnGroups.DropDownItems[i - 1].Click += CP.CGAtr_Select;
                        }
                        if (CP.PS.bRowGroupsOn)
                            ((ToolStripMenuItem)tsmi1RowGroups.DropDownItems[CP.PS.IAxisDim[CP.PS.IRowGroupsAxis] - 1]).Checked = true;
                        if (CP.PS.bColumnGroupsOn)
                            ((ToolStripMenuItem)tsmi1ColumnGroups.DropDownItems[CP.PS.IAxisDim[CP.PS.IColumnGroupsAxis] - 1]).Checked = true;
                    }
                }

                //Setup Plots Menu items *********************************
                if (tsmiPlots.DropDownItems.Count > NumBasePlotMenuItems)
                {
                    // Removes the per-plot items past the fixed base items, from the end backward
                    // so earlier indexes stay valid while items are disposed.
                    for (iNDim = tsmiPlots.DropDownItems.Count - NumBasePlotMenuItems - 1; iNDim >= 0; iNDim += -1)
                        tsmiPlots.DropDownItems[NumBasePlotMenuItems + iNDim].Dispose();
                }
                // Adds one "Plot n" item per plot, using IPlt as n. CP is reassigned on each pass,
                // so after this loop CP is the last plot, and that plot's item is the one checked.
                for (iNDim = 0; iNDim < CF.GrpPlt.Plots.Count; iNDim++)
                {
                    CP = (BasePlot)CF.GrpPlt.Plots[iNDim];
                    tsmiPlots.DropDownItems.Add("Plot " + CP.PM.IPlt);
                    tsmiPlots.DropDownItems[NumBasePlotMenuItems + iNDim].Click += SelectPlot;
                }
                ((ToolStripMenuItem)tsmiPlots.DropDownItems[NumBasePlotMenuItems + CF.GrpPlt.Plots.Count - 1]).Checked = true;

                //Now that we are done configuring menus
                MenusEnableDisable(true);
                // A grid that is not a cross-tab disables the Layout and Data menus and the page,
                // piece and group toolbar buttons after the general enable.
                if (CP.PM.IPTy == F1.PlotTypeCode.Grid && !CP.PS.bGridCrossTab)
                {
                    tsmiLayout.Enabled = false;
                    tsmiData.Enabled = false;
                    tsbPages.Enabled = false;
                    tsbPlotPieces.Enabled = false;
                    tsbPlotGroups.Enabled = false;
                }
                if (CF != null)
                {
                    // Caption uses the form file's heading when a form file is set, otherwise "New
                    // Form"; panel 0 shows the save file source or "None".
                    CF.Text = CF.GrpPlt.sFormFile.Length > 0 ? CF.GrpPlt.GetPlotFormHeading(CF.GrpPlt.sFormFile) : "New Form";
                    Info1(0, "Savefile Location: " + (CF.GrpPlt.sFormFileSrc.Length > 0 ? CF.GrpPlt.sFormFileSrc : "None"));
                    InformDatabase();
                    CP.DisplayPlotNumber();
                    CF.MyShow();
                }

                // IPlotDone stays 0 while menus are rebuilt and becomes 1 only if setup finishes;
                // an exception leaves it at 0.
                CP.IPlotDone = 1;
            }
            catch (Exception ex)
            {
                if (!bDrawPlotErr)
                {
                    MessageBox.Show("Menu Setup Exception: " + ex.Message);
                }
            }
        }

        public void Checktsmi(ToolStripMenuItem tsmi)
        {
        }

        /// <summary>
        /// Handles a click on a "Plot n" item: the number is read from the item text and the plot
        /// with that IPlt becomes current through CF.SetCP.
        /// </summary>
        public void SelectPlot(object sender, EventArgs e)
        {
            // Skipping the four letters of "Plot" leaves e.g. " 3", which Convert.ToInt32 accepts
            // with its leading space.
            int IPlt = Convert.ToInt32(((ToolStripMenuItem)sender).ToString().Substring(4));
            for (int I = 0; I < CF.GrpPlt.Plots.Count; I++)
            {
                CP = (BasePlot)CF.GrpPlt.Plots[I];
                if (IPlt == CP.PM.IPlt)
                {
                    CF.SetCP(I);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces each of the eight characters Excel forbids in worksheet names with an
        /// underscore, e.g. "Sales: Q1/Q2" becomes "Sales__Q1_Q2".
        /// </summary>
        public string ReplaceBadExcelChars(string Title)
        {
            char[] BadChars = new char[8] { ' ', ':', '/', '\\', '?', '*', '[', ']' };

            for (int iLoop = 0; iLoop < BadChars.Length; iLoop++)
            {
                Title = Title.Replace(BadChars[iLoop], '_');
            }

            return Title;
        } //ReplaceBadExcelChars

        /// <summary>
        /// Exports the current plot's data as a table: one row per bar, a first column of bar
        /// element titles, then one column per bar group.
        /// </summary>
        public void OutputExcel()
        {
            string Title = "";
            // Index 0 holds the header of the label column, so both arrays are sized NBGrps + 1.
            string[] GrpNm = new string[CP.NBGrps + 1];
            string[,] Dat = new string[CP.NBars, CP.NBGrps + 1];

            MDA.ExcelExport2 Excel = new MDA.ExcelExport2();

            // The label column header is the title of the dimension on axis 1; the group headers
            // come from the elements of the dimension on axis 2.
            GrpNm[0] = MD.DimTit[CP.PS.IAxisDim[1]];
            for (int i = 1; i <= CP.NBGrps; i++)
            {
                GrpNm[i] = CP.EtitDispSel(i, CP.PS.IAxisDim[2]);
                for (int j = 1; j <= CP.NBars; j++)
                    Dat[j - 1, i] = CP.Str_vData(j, i);
            }
            for (int j = 1; j <= CP.NBars; j++)
                Dat[j - 1, 0] = CP.EtitDispSel(j, CP.PS.IAxisDim[1]);

            try
            {
                // Sheet name falls back from the plot heading to the database name, then to the
                // current date and time, each cleaned of forbidden characters.
                Title = ReplaceBadExcelChars(CP.strHTit);
                if (Title.Length == 0) Title = ReplaceBadExcelChars(MD.Name);
                if (Title.Length == 0) Title = ReplaceBadExcelChars(DateTime.Now.ToString());
                // Excel limits worksheet names to 31 characters, so longer titles are cut, e.g. a
                // 40-character heading keeps its first 31.
                if (Title.Length > 31) Title = Title.Substring(0, 31); //No More Than 31 Chars in an WS Name
                Excel.OutputExcel(Title, CP.NBGrps + 1, CP.NBars, GrpNm, Dat);
            }
            catch
            {
                MessageBox.Show("Excel Export problem.");
            }
        }

        /// <summary>
        /// Exports a DataTable as-is: every column becomes a sheet column and every cell is written
        /// as text, using the same sheet-name rules as OutputExcel.
        /// </summary>
        public void OutputExcelColumnar(DataTable DT)
        {
            string Title = "";
            string[] GrpNm = new string[DT.Columns.Count];
            string[,] Dat = new string[DT.Rows.Count, DT.Columns.Count];

            MDA.ExcelExport2 Excel = new MDA.ExcelExport2();

            for (int iCol = 0; iCol < DT.Columns.Count; iCol++)
            {
                // RemoveBraket is applied to the column name before it is used as the header.
                GrpNm[iCol] = GSubs.RemoveBraket(DT.Columns[iCol].ToString());
                for (int iRow = 1; iRow <= DT.Rows.Count; iRow++)
                    Dat[iRow - 1, iCol] = DT.Rows[iRow - 1][iCol].ToString();
            }

            try
            {
                Title = ReplaceBadExcelChars(CP.strHTit);
                if (Title.Length == 0) Title = ReplaceBadExcelChars(MD.Name);
                if (Title.Length == 0) Title = ReplaceBadExcelChars(DateTime.Now.ToString());
                if (Title.Length > 31) Title = Title.Substring(0, 31); //No More Than 31 Chars in an WS Name
                Excel.OutputExcel(Title, DT.Columns.Count, DT.Rows.Count, GrpNm, Dat);
            }
            catch
            {
                MessageBox.Show("Excel Export problem.");
            }
        }

        /// <summary>
        /// Records one user edit: advances the change counters, stores its description, redraws and
        /// saves a snapshot file. Does nothing while bPlotChangedOn is false.
        /// </summary>
        public void PlotChanged(string sPlotChangeDescription)
        {
            //change save files are in my temp directory, but the name includes my form run id
            //# of changes is limitted to 20
            //undo/redo goes through changes 1-20

            if (!bPlotChangedOn)
                return;

            // Without a current form it falls back to the active MDI child, then to the most
            // recently added plot form; if none exists nothing is recorded.
            if (CF == null)
                CF = (frmPlot)ActiveMdiChild;
            if (CF == null && alPlotForms.Count > 0)
                CF = (frmPlot)alPlotForms[alPlotForms.Count - 1];

            if (CF != null)
            {
                //record the change save file
                CF.NChgCur++;
                // Moving IChgPos to the new end drops any redo path; undoing from 5 to 3 and then
                // editing makes this change number 6.
                CF.IChgPos = CF.NChgCur;
                CF.PlotChangeDescriptions.Add(sPlotChangeDescription);
                // Only the 20 newest descriptions are kept, oldest removed first, matching the 20
                // snapshot slots.
                if (CF.PlotChangeDescriptions.Count > 20)
                    CF.PlotChangeDescriptions.RemoveAt(0);

                CF.ITestCntDraws++;
                CF.GrpPlt.bFormChanged = true;
                CF.GrpPlt.DrawPlots();

                // Snapshot slot is (NChgCur % 20) + 1, so change 1 uses slot 2, change 19 slot 20,
                // change 20 slot 1, and change 21 reuses slot 2. It is saved after redrawing, so
                // it holds the state with this change applied.
                string strSaveFile = MakeChgSaveFileName((CF.NChgCur % 20) + 1);
                CF.GrpPlt.SavePlotForm(strSaveFile, false);
            }
        }

        /// <summary>
        /// Steps back one change by restoring the snapshot that PlotChanged saved when NChgCur
        /// equalled the new IChgPos, then redraws. MenusSetup enables undo only while that snapshot
        /// is still in the ring.
        /// </summary>
        public void BackOneChange()
        {
            //undo latest change up to 20 changes
            CF.IChgPos--;
            // Same slot formula as PlotChanged, e.g. moving from 7 to 6 restores slot 7.
            string strSaveFile = MakeChgSaveFileName((CF.IChgPos % 20) + 1);
            CF.GrpPlt.RestorePlotForm(ref strSaveFile, false);
            CF.GrpPlt.bFormChanged = true;
            CF.GrpPlt.DrawPlots();
        }

        /// <summary>
        /// Steps forward one change by the same slot formula; redo is only enabled while IChgPos is
        /// below NChgCur, so the snapshot it reads was written for that change.
        /// </summary>
        public void ForwardOneChange()
        {
            //redo undone change up to 20 changes
            CF.IChgPos++;
            string strSaveFile = MakeChgSaveFileName((CF.IChgPos % 20) + 1);
            CF.GrpPlt.RestorePlotForm(ref strSaveFile, false);
            CF.GrpPlt.bFormChanged = true;
            CF.GrpPlt.DrawPlots();
        }

        public string MakeChgSaveFileName(int I)
        {
            //make a name based on the form number and change number
            string strFile = Pref.DefTmpDir;
            // A backslash is added unless the folder already ends in one or in a drive colon; an
            // empty folder leaves a bare file name.
            if (strFile.Length > 0 && !strFile.EndsWith("\\") && !strFile.EndsWith(":"))
                strFile = strFile + "\\";
            strFile = strFile + "PlotForm" + CF.IFrm + "_Chg" + I + ".pff";

            return strFile;
        }

        private void mnuPageHeading_Click(object sender, EventArgs e)
        {
            Info2("Menu Options available for the Page Heading - the Dimensional Elements identifying the Plot Page.");
        }

        /// <summary>
        /// Shows a font dialog seeded with the current font; only on OK is the caller's font
        /// replaced and a change recorded as "&lt;fontType&gt; Font".
        /// </summary>
        public void GetFont(ref Font font, string fontType)
        {
            FontDialog fontdialog = new System.Windows.Forms.FontDialog();
            fontdialog.Font = font;
            fontdialog.HelpRequest += FDial_HelpRequest;
            fontdialog.ShowHelp = true;

            DialogResult dr = fontdialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                font = fontdialog.Font;
                PlotChanged(fontType + " Font");
            }
        }

        /// <summary>
        /// The dialog's Help button opens the help file's keyword index at "Text Groups".
        /// </summary>
        public void FDial_HelpRequest(object sender, EventArgs e)
        {
            HP.HelpNamespace = Helpfile;
            Help.ShowHelp(this, HP.HelpNamespace, HelpNavigator.KeywordIndex, "Text Groups");
        }

        /// <summary>
        /// Opens the font colors dialog for the given font class and records a change only when it
        /// closes with OK.
        /// </summary>
        public void GetFontColorsMain(fontClass fntCls, string strFontType)
        {
            frmFontColors frmFC = new frmFontColors(this, fntCls, strFontType);
            DialogResult dr = frmFC.ShowDialog();
            if (dr == DialogResult.OK)
            {
                PlotChanged(strFontType + " Font Colors");
            }
        }

        /// <summary>
        /// Deletes a form definition file and the plot definition files it lists, returning true on
        /// success. Any error shows a message and returns false, and files already deleted by then
        /// stay deleted.
        /// </summary>
        public bool DeletePff(string strPffFileName)
        {
            int i, k;
            int iCount = 0;

            try
            {
                string strFile;
                //delete the plot definition files named in the form definition file
                System.IO.StreamReader SR = new System.IO.StreamReader(strPffFileName);
                // The first line holds the count of plot files, and each plot entry is a file name
                // followed by five lines that are skipped.
                iCount = Convert.ToInt32(SR.ReadLine());
                for (i = 0; i < iCount; i++)
                {
                    strFile = SR.ReadLine();
                    // A name with no drive colon (nor a Linux root) is treated as relative to the
                    // default savefile directory.
                    if (!strFile.Contains(":") && !strFile.StartsWith("/"))
                        strFile = MDAGSubs.AddBackSlash(Pref.DefSFDir) + strFile; //Relative Savefile Access
                    // Plot files that no longer exist are skipped without error.
                    if (System.IO.File.Exists(strFile))
                        System.IO.File.Delete(strFile);
                    //subsequent lines in the form definition file are munged together
                    for (k = 1; k <= 5; k++)
                        SR.ReadLine();
                }
                SR.Close();
                //delete the form definition file
                System.IO.File.Delete(strPffFileName);
                MessageBox.Show("Form Definition File:" + "\n" + "\n" + " '" + strPffFileName + "'" + "\n" + "\n" + "and it's Plot Definition Files were Deleted.", "Deleted: " + strPffFileName);
            }
            catch
            {
                MessageBox.Show("There was a problem deleting .pff Savefile: " + strPffFileName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the grid layout dialog for grid plots and the general layout dialog otherwise, and
        /// records an "Axis Association" change unless the dialog was cancelled. With no current
        /// plot it does nothing.
        /// </summary>
        public void ShowLayout()
        {
            if (CP != null)
            {
                if (CP.PM.IPTy == F1.PlotTypeCode.Grid)
                {
                    frmGridLayout frmGL = new frmGridLayout(this);
                    DialogResult dr = frmGL.ShowDialog();
                    if (dr == DialogResult.Cancel)
                        return;
                }
                else
                {
                    frmLayout frmLout = new frmLayout(this);
                    DialogResult dr = frmLout.ShowDialog();
                    if (dr == DialogResult.Cancel)
                        return;
                }
                PlotChanged("Axis Association");
            }
        }

        /// <summary>
        /// Edits database connection settings through a dialog working on a copy; DBI is
        /// overwritten only when the user accepts with a non-empty database name.
        /// </summary>
        public bool GetSSDatabase(ref MDGenSubs.clsDBAccessInfo DBI)
        {
            frmSSDatabase frmSSD = new frmSSDatabase(this);
            DBI.CopyTo(frmSSD.DBI);
            frmSSD.Set(ref DBI);
            DialogResult dr = frmSSD.ShowDialog();
            if (dr == DialogResult.Cancel)
                return false;
            if (frmSSD.DBI.strDatabase.Length == 0)
                return false;
            frmSSD.DBI.CopyTo(DBI);
            return true;
        }

        /// <summary>
        /// Same copy-in, copy-back pattern as GetSSDatabase, except that any non-cancel result is
        /// accepted.
        /// </summary>
        public bool GetSqlDataSource(ref MDGenSubs.clsDBAccessInfo DBI)
        {
            frmSqlDataSource frmSDS = new frmSqlDataSource(this);
            DBI.CopyTo(frmSDS.DBI);
            frmSDS.Set(ref DBI);
            DialogResult dr = frmSDS.ShowDialog();
            if (dr == DialogResult.Cancel)
                return false;

            frmSDS.DBI.CopyTo(DBI);
            return true;
        }

        /// <summary>
        /// These select handlers only show a one-line hint for the highlighted menu item in the
        /// second status area.
        /// </summary>
        private void mnuNew_Select(object sender, EventArgs e)
        {
            Info2("Create a New Plot Form to put Plots on.");
        }

        private void mnuFormOpen_Select(object sender, EventArgs e)
        {
            Info2("Open an Existing Form Definition File (.pff), put them on a New Plot Form.");
        }

        private void mnuClose_Select(object sender, EventArgs e)
        {
            Info2("Close the Current Plot Form.");
        }

        private void mnuFormSave_Select(object sender, EventArgs e)
        {
            Info2("Save the Current Plot Form to a Form Definition File (.pff).");
        }
        #endregion
    }

}
