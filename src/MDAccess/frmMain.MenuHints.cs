/*
 * Shows hover hints for the main window's menus and toolbar, runs toolbar commands, prints the
 * active plot form and changes a few plot settings. Menu Select and toolbar hover handlers pass
 * fixed strings to Info2, which writes them into the first item of SS2. tb_MouseMove finds the
 * toolbar item under the pointer and picks its hint from the item's Tag. tb_ButtonClick passes the
 * same Tag strings to MenuButton, which reloads CF from the active MDI child, turns most commands
 * away when none is open, and ends most changes with PlotChanged. mnuPrint_Click either sends a
 * lone grid plot to clsPrintGrid or runs a PrintDocument, after a page-setup dialog, whose page is
 * drawn by PrintWithReDraw or PrintFormImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic; //for generic lists
using System.Drawing.Printing; //needed for PageSettings and PrinterSettings


namespace MDAccess  //CHECKED MAP - 07/28/09
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region procedures: Window, Info2, Info1

        /// <summary>
        /// Every *_Select handler in this region does one thing: it passes a fixed hint to Info2.
        /// The new text replaces whatever the info item held, so no hint has to be cleared before
        /// another is shown.
        /// </summary>
        private void mnuFormRestore_Select(object sender, System.EventArgs e)
		{
			Info2("Open an Existing Form Definition File (.pff), put them on the Current Plot Form (Replacing Exist Plots).");
		}

		private void mnuDeletePff_Select(object sender, System.EventArgs e)
		{
			Info2("Delete an Existing Form Definition File (.pff) and the Plot Definition Files (.def#) it contains.");
		}

		private void mnuOpenPlotDef_Select(object sender, System.EventArgs e)
		{
			Info2("Open an Existing Plot Definition File (.def), put it on a New Plot Form.");
		}

		private void mnuPrintPrev_Select(object sender, System.EventArgs e)
		{
			Info2("Preview the Current Plot Form Before Printing it.");
		}

		private void mnuPrint_Select(object sender, System.EventArgs e)
		{
			Info2("Print the Current Plot Form to the Selected Printer.");
		}

		private void mnuPrinterSetup_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Printer Settings - which Printer, Paper Orientation...");
		}

		private void mnuExcel_Select(object sender, System.EventArgs e)
		{
            Info2("Export the Current Plot (Current Page) Selections and Data Values to an Excel Spreadsheet.");
		}

		private void mnuPref_Select(object sender, System.EventArgs e)
		{
			Info2("Set the Preference Values - Initial Values for Variables - Preferred Directories, Databases...");
		}

		private void mnuExit_Select(object sender, System.EventArgs e)
		{
			Info2("Exit the program.");
		}

		/// <summary>
		/// Hints for top-level menus describe the whole submenu, while the hints for items below
		/// them describe one command.
		/// </summary>
		private void mnuFile_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options to Control (Open, Write, Close, Delete, Print) Savefiles, MDA Databases, and Plot Forms");
		}

		private void menuItem6_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options to Control ToolBar, StatusBar, and MenuBars");
		}

		private void mnuCalcs_Select(object sender, System.EventArgs e)
		{
			Info2("Create, Define, Edit, and Delete new or existing Calculations in the MDA Database being read.");
		}

		private void menuItem10_Select(object sender, System.EventArgs e)
		{
			Info2("Control and Defined the Number of Decimal Places displayed in the Numbers.");
		}

		private void mnuDropZero_Select(object sender, System.EventArgs e)
		{
			Info2("Drop Selected Elements whose Data Values are all zero in the Current Plot Page. Drop Page if all zeros.");
		}

		private void mnuFactorData_Select(object sender, System.EventArgs e)
		{
			Info2("Control and Defined Data Factors for in the Numbers, by Selection, Scale, or Apply to All.");
		}

		private void mnuScales_Select(object sender, System.EventArgs e)
		{
			Info2("Set the Scaling Options: Single or BiScale, User Defined Scales, Scale Across Pages, Include or Exclude Zero...");
		}

		private void mnuSelectElements_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Elements from the MDA Database to be displayed.");
		}

		private void mnuSort_Select(object sender, System.EventArgs e)
		{
			Info2("Sort the Elements in the Current Plot Page.");
		}

		private void mnuAppearance_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options to Control the Appearance of the Plot: Plot Type, Axis Association, Colors, Fill Types... ");
		}

		private void mnuData_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options to Control Data Values or Plot attributes related to or affected by Data Values.");
		}

		/// <summary>
		/// These three hints cover the bars the user can show or hide. The selection-bar hint says
		/// "these Menu Items" and the status-bar hint says "this Savefile and Database Location",
		/// because the text is read while the pointer is on that bar's own menu item.
		/// </summary>
		private void mnuToolBar_Select(object sender, System.EventArgs e)
		{
			Info2("Make the Bar Containing the Menu Buttons Visible or Invisible.");
		}

		private void mnuSelectionBar_Select(object sender, System.EventArgs e)
		{
			Info2("Make the Bar Containing these Menu Items Visible or Invisible.");
		}

		private void mnuStatusBar_Select(object sender, System.EventArgs e)
		{
			Info2("Make the Bar Containing this Savefile and Database Location Visible or Invisible.");
		}

		private void mnu3D_Select(object sender, System.EventArgs e)
		{
			Info2("Change the Plot Pieces and Frame from 3D to 2D and back.");
		}

		private void mnuPlotType_Select(object sender, System.EventArgs e)
		{
            Info2("Change the Plot Type of the Current Plot with the Plot Type Menu Form.");
		}

		private void mnuLayout_Select(object sender, System.EventArgs e)
		{
			Info2("Change the Database Dimension to Plot Axis Association for the Current Plot.");
		}

		/// <summary>
		/// The page, plot-group and plot-piece dimension hints match the PageAxis, PlotGroups and
		/// PlotPieces toolbar tags. MenuButton routes all three of those tags to ShowLayout.
		/// </summary>
		private void mnu1Pages_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Database Dimension assigned to the Page Plot Axis.");
		}

        private void mnu1Pages_Click(object sender, System.EventArgs e)
        {
        }

		private void mnu1PlotGroups_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Database Dimension assigned to the Plot Group Axis.");
		}

        private void mnu1PlotPieces_Click(object sender, System.EventArgs e)
        {
        }

        private void mnu1PlotPieces_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Database Dimension assigned to the Plot Pieces Axis.");
		}

		private void mnuBGColors_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Background Colors and Display features for the various Plot Regions.");
		}

		private void mnuPlotPieceColor_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Plotting Colors, Order and features for the Plot Pieces in the Current Plot.");
		}

		private void mnuFillTypes_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Fill Type Options to use for the Plot Pieces in the Current Plot.");
		}

		private void mnuLineTypes_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Line Type Options to use for the Plot Pieces in the Current Plot.");
		}

		private void mnuMarkTypes_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Mark Type Options to use for the Plot Pieces in the Current Plot.");
		}

		private void mnuText_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options to Control the Text Appearance for the Elements and Annotations displayed in the Current Plot: Size, Font, Foreground and Background Color, Location, etc...");
		}

		private void mnuAnnotations_Select(object sender, System.EventArgs e)
		{
			Info2("Add, Remove, Edit, or Position any Annotations for the Current Plot.");
		}

		private void mnuPageHeading_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for the Plot Heading - the Dimensional Elements identifying the Page.");
		}

		private void mnuHeadingLocation_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Location for the Plot Heading.");
		}

		private void mnuPageHeadingFont_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font for the Plot Heading.");
		}

		private void mnuPageHeadingFontColors_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font Colors for the Plot Heading.");
		}

		private void mnuLegend_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for the Legend - the Dimensional Elements identifying the Plot Pieces.");
		}

		private void mnuLegendLocation_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Location for the Legend.");
		}

		private void mnuLargeLegendPiece_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Size of the Plot Piece use in the Legend.");
		}

		private void mnuLegendFont_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font for the Legend.");
		}

		private void mnuLegendFontColors_Select(object sender, System.EventArgs e)
		{
            Info2("Select the Font Colors for the Legend.");
        }

		private void mnuScale_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for text used to display the Scale Number.");
		}

		private void mnuScaleFont_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font for the Scale Numbers.");
		}

		private void mnuScaleFontColors_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font Colors for the Scale Numbers.");
		}

		private void mnuXAxis_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for the Plot Group text.");
		}

		private void mnuPlotGroupDirection_Select(object sender, System.EventArgs e)
		{
            Info2("Display Plot Group text Horizontally or Vertically.");
        }

		/// <summary>
		/// The horizontal and vertical sub-items each get a narrower form of the parent hint above,
		/// so the info bar text follows the pointer down the submenu.
		/// </summary>
		private void mnuPGDirectionHorz_Select(object sender, System.EventArgs e)
		{
			Info2("Display Plot Group text Horizontally.");
		}

		private void mnuPGDirectionVert_Select(object sender, System.EventArgs e)
		{
			Info2("Display Plot Group text Vertically.");
		}

		private void mnuXAxisFont_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font for the Plot Group text.");
		}

		private void mnuXAxisFontColors_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font Colors for the Plot Group text.");
		}

		private void mnuTabular_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for the Tabular text - the number values for the Elements.");
		}

		private void menuItem16_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Location for the Tabular text.");
		}

		private void mnuTabularFont_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font for the Tabular text.");
		}

		private void mnuTabularFontColors_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Font Color for the Tabular text.");
		}

		private void mnuElementTitles_Select(object sender, System.EventArgs e)
		{
			Info2("Display the Element Title Attributes the have been selected for Display in the Element Selector - where Elements were selected.");
		}

		private void mnuPlots_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for the Plots on the Current Plot Form.  These options allow Plots to be Added, Deleted, Sized, Replaced, or Saved to a file.");
		}

		/// <summary>
		/// Hints in the Plots menu work on the Current Plot inside the Current Plot Form. The
		/// Windows menu hints further down work on whole Plot Form windows inside the MDI parent.
		/// </summary>
		private void mnuAddPlot_Select(object sender, System.EventArgs e)
		{
			Info2("Add a new Plot to the Current Plot Form.  Either from a Save file (.def) or a new definition.");
		}

		private void mnuDeletePlot_Select(object sender, System.EventArgs e)
		{
			Info2("Delete the Current Plot from the Current Plot Form.  At least one Plot must exist on the Current Plot Form.");
		}

		private void mnuFullForm_Select(object sender, System.EventArgs e)
		{
			Info2("Resize the Current Plot to occupy the Current Plot Form - other existing Plots on Plot Form will be behind this Plot.");
		}

		private void mnuPositionPlot_Select(object sender, System.EventArgs e)
		{
			Info2("Resize and Position the Current Plot on the Current Plot Form - use the mouse to draw the Position.");
		}

		private void mnuReplacePlot_Select(object sender, System.EventArgs e)
		{
			Info2("Replace the Current Plot with a Plot defined in a Plot Definition File (.def) from disk or storage device.");
		}

		private void mnuSavePlot_Select(object sender, System.EventArgs e)
		{
			Info2("Save (write) the Current Plot Definition to a Plot Definition File (.def) on disk or storage device.");
		}

		private void mnuTilePlots_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plots on the Current Plot Form either Horizontally or Vertically within the Current Plot Form.");
		}

		private void mnuTileHorz_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plots on the Current Plot Form Horizontally.");
		}

		private void mnuTileVert_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plots on the Current Plot Form Vertically.");
		}

		private void mnuWindows_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available to position the Plot Form Windows within the main MDI window.");
		}

		private void mnuCascade_Select(object sender, System.EventArgs e)
		{
			Info2("Cascade the Plot Form Windows within the main MDI window.");
		}

		private void mnuWinTile_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plot Form Windows within the main MDI window either Horizontally or Vertically.");
		}

		private void mnuWinTileHorz_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plot Form Windows within the main MDI window Horizontally.");
		}

		private void mnuWinTileVert_Select(object sender, System.EventArgs e)
		{
			Info2("Tile the Plot Form Windows within the main MDI window Vertically.");
		}

		/// <summary>
		/// The Help menu hints and the toolbar "Help" hint both refer to the same MDAccess Help
		/// File that MenuButton opens through Helpfile.
		/// </summary>
		private void mnuHelp_Select(object sender, System.EventArgs e)
		{
			Info2("Menu Options available for Help from the MDAccess Help File or the Larkspur Graphics Website.");
		}

		private void mnuShowHelp_Select(object sender, System.EventArgs e)
		{
			Info2("Display Help from the MDAccess Help File.");
		}

		private void mnuContactUs_Select(object sender, System.EventArgs e)
		{
			Info2("Display the Contact Web Page from the Larkspur Graphics Website.");
		}

		private void mnuAbout_Select(object sender, System.EventArgs e)
		{
			Info2("Display the MDAccess About Window.");
		}
		#endregion


		#region ToolBar: MouseMove, MouseEnter;WithEvents cmbPage1.MouseMove

		private void tb_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void tb_MouseHover(object sender, System.EventArgs e)
		{
		}

        private void tb_MouseMove(object sender, MouseEventArgs e)  //CHECKED MAP - 07/16/09
        {
            // "None" is the key used when no tagged item is under the pointer, so the switch falls
            // through to its default case.
            string sButtonName = "None";
            Point point;

            // The point is in form client coordinates; IsPointInRec offsets each item's Bounds,
            // which are toolbar coordinates, by the toolbar's position.
            point = PointToClient(Cursor.Position);
            // The scan stops at the first item whose bounds contain the pointer and whose Tag is
            // set. Untagged items, such as separators or plain labels, are skipped even when the
            // pointer is over them.
            for (int j = 0; j < tsMain.Items.Count; j++)
            {
                if (IsPointInRec(point, tsMain.Items[j].Bounds) && tsMain.Items[j].Tag != null)
                {
                    sButtonName = tsMain.Items[j].Tag.ToString();
                    // Selecting the matched item highlights it as the pointer moves over it.
                    tsMain.Items[j].Select();

                    break;
                }
            }

            // InformDatabase is called on every mouse move over the toolbar, before any hint is
            // chosen, whether or not an item was found.
            InformDatabase();   //requires SS2

            // The Tag strings here are the same keys MenuButton switches on. A new toolbar button
            // needs a matching case in both places to get a hint and an action. For example, with
            // the pointer over the item tagged "Next", the hint becomes "Display the Next Page of
            // this Plot".
            switch (sButtonName)
            {
                case "New":
                    Info2("Add a New Plot Form");
                    break;
                case "Open":
                    Info2("Add a New Plot Form and load it with an existing Form Definition File (.pff)");
                    break;
                case "Save":
                    Info2("Save the Current Plot Form to a Form Definition File (.pff)");
                    break;
                case "Print":
                    Info2("Print the Current Plot Form");
                    break;
                case "Preview":
                    Info2("Print Preview the Current Plot Form");
                    break;
                case "Undo":
                    Info2("Undo the current change in the Change History to the Current Plot Form");
                    break;
                case "Redo":
                    Info2("Redo the next change in the Change History to the Current Plot Form");
                    break;
                case "ChangePosition":
                    Info2("Select the Change Position in the Change History to Display for the Current Plot Form");
                    break;
                case "PlotType":
                    Info2("Select the Plot Type for the Current Plot");
                    break;
                case "Elements":
                    Info2("Open the Element Selector for the selected Dimension");
                    break;
                case "MPP":
                    Info2("Toggles between 'Single Page Plot Displays' and 'Multi-Page Plot Displays', using the pages selected in Current Plot");
                    break;
                case "ScaleAll":
                    Info2("Toggles between 'Setting Scale for Current Plot Page' and 'Setting Scale Across All Plot Pages' of the Current Plot");
                    break;
                case "PageAxis":
                    Info2("Select the Database Dimension to assign to the Plot Pages axis");
                    break;
                case "PlotGroups":
                    Info2("Select the Database Dimension to assign to the Plot Groups Axis");
                    break;
                case "PlotPieces":
                    Info2("Select the Database Dimension to assign to the Plot Pieces Axis");
                    break;
                case "First":
                    Info2("Display the 1st Page of this Plot");
                    break;
                case "Previous":
                    Info2("Display the Previous Page of this Plot");
                    break;
                case "Next":
                    Info2("Display the Next Page of this Plot");
                    break;
                case "Last":
                    Info2("Display the Last Page of this Plot");
                    break;
                case "Help":
                    Info2("Display the MDAccess Help File");
                    break;
                default:
                    // When no tagged item is found, or a Tag has no case, the hint is cleared only
                    // while CF is set. With CF null the previous hint stays on screen.
                    if (CF != null)
                    {
                        Info2("");
                    }
                    break;
            }
        }

        /// <summary>
        /// Fires on every pointer move over cmbPage1, so the hint is reset each time rather than
        /// only on entry.
        /// </summary>
        private void cmbPage1_MouseMove(object sender, MouseEventArgs e)
        {
            Info2("Select the Element to Display on the Plot Page");
        }
		#endregion

		#region Bigger Window Procedures:  Info2, Info1, UpdateForm, 

		/// <summary>
		/// The text always goes to item 0 of SS2, whatever menu or control raised the hint. If SS2
		/// has no items, the indexer throws and the caller gets the exception.
		/// </summary>
		public void Info2(string message)
		{
            SS2.Items[0].Text = message; //'assume this points to a panel that's always there and always has text set to message.
            //assumes use of PN(1); for text panel - no need to loop over all elements to find match.
        }

        /// <summary>
        /// Unlike Info2, the panel is picked by the caller. Any exception from the lookup or
        /// assignment, such as an iPanel past the last panel, is caught and dropped, so the call
        /// then changes nothing.
        /// </summary>
        public void Info1(int iPanel, string message)
		{
			try
			{
				sb.Panels[iPanel].Text = message;
			}
			catch
			{
			}
		}
		#endregion

        #region menu event handlers: Infobar

        private void mnuInfoBar_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// These hints describe moving or hiding the info bar that Info2 writes into. The Savefile
        /// bar hints refer to the bar that sb_MouseMove and Info1 deal with.
        /// </summary>
        private void mnuInfoBar_Select(object sender, System.EventArgs e)
        {
            Info2("Make the Bar Containing this Message Visible or Invisible.");
        }

        private void mnuInfoBarTop_Select(object sender, System.EventArgs e)
        {
            Info2("Move Info Bar to the Top of the Screen.");
        }

        private void mnuInfoBarBottom_Select(object sender, System.EventArgs e)
        {
            Info2("Move Info Bar to the Bottom of the Screen.");
        }

        private void mnuSavefileBarTop_Select(object sender, System.EventArgs e)
        {
            Info2("Move Savefile Bar to the Top of the Screen.");
        }

        private void mnuSavefileBarBottom_Select(object sender, System.EventArgs e)
        {
            Info2("Move Savefile Bar to the Bottom of the Screen.");
        }
        #endregion

        #region statusbar Mouse event handlers

        /// <summary>
        /// Moving over the status bar calls InformDatabase and then empties the hint, so a menu or
        /// toolbar hint does not linger while the pointer is on the status bar.
        /// </summary>
        private void sb_MouseMove(object sender, MouseEventArgs e) //statusbar and its panels are not getting MouseOver, added this (sender As System.Object, e As System.Windows.Forms.MouseEventArgs) Handles sb.MouseMove
        {
            InformDatabase();
            Info2("");
		}
		#endregion

        #region Database Menu Events support 9/14/10: //from .vb (no equivalent events present in .vb):

        /// <summary>
        /// The Database menu hints follow the same pattern as the menu region above: each handler
        /// only passes a fixed string to Info2.
        /// </summary>
        private void mnuNewMDADatabaseFromCurrent_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Build a new MDA Database that contains the Current Plot Selections (All Pages) and Data Values, Calculations are performed and Resultant value is exported.");
        }

        private void mnuNewMDADatabaseFromExternal_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Build a new MDA Database from a Data Source External to this program.");
        }

        private void mnuCreateNewMDADatabase_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Create a new MDA Database.");
        }

        private void mnuEditDimElementTitles_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Change Element Titles in the curretly Open Database.");
        }

        private void mnuDatabase_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Perform Operations on Database; e.g. - Make New Databases, Add Calculations, Change Titles...");
        }

        private void mnuAllowDataGridEditing_Select(object sender, System.EventArgs e) //no sender, e EventArgs present in .vb event declaration, not used, these are ignored.
        {
            Info2("Allow the User to Change the Database Numbers actually in the Database.");
        }
		#endregion

        #region toolbar control support events:

        /// <summary>
        /// These MouseEnter handlers repeat the hints tb_MouseMove gives the matching tags, so edit
        /// both when changing one. The Redo text here says "current" where tb_MouseMove says
        /// "next".
        /// </summary>
        private void tsbUndo_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Undo the current change in the Change History to the Current Plot Form");
        }

        private void tsbRedo_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Redo the current change in the Change History to the Current Plot Form");
        }

        private void tsbChanges_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Select the Change Position in the Change History to Display for the Current Plot Form");
        }

        private void tsbMPP_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Toggles between 'Single Page Plot Displays' and 'Multi-Page Plot Displays', using the pages selected in Current Plot");
        }

        private void tsbSameScale_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Toggles between 'Setting Scale for Current Plot Page' and 'Setting Scale Across All Plot Pages' of the Current Plot");
        }

        private void tsbFirst_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the 1st Page of this Plot");
        }

        private void tsbPrevious_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the Previous Page of this Plot");
        }

        private void tsbNext_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the Next Page of this Plot");
        }

        private void tsbLast_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the Last Page of this Plot");
        }

        private void tsmiLayout_Click(object sender, System.EventArgs e) //toolstrip item
        {
        }

        private void tsbHelp_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the MDAccess Help File");
        }

        private void tsmiLayoutForm_MouseEnter(object sender, System.EventArgs e)
        {
            Info2("Display the Database Dimension to Plot Axis Association Layout Menu");
        }

        private void tsmiHelpIndex_MouseHover(object sender, System.EventArgs e)
        {
            Info2("Display the Index Page of the MDAccess Help File");
        }

        private void tsmiMDAccessWebPage_MouseHover(object sender, System.EventArgs e)
        {
            Info2("Display the MDAccess Web Page from the Larkspur Graphics Website.");
        }
        #endregion

        #region main window management event handlers: timer1.Tick, 

        /// <summary>
        /// Startup runs over one or two ticks. The first branch runs only while timer1.Interval
        /// equals NumBasePlotMenuItems and bGlobalInited is false, and calls InitGlobals before
        /// anything else. Any tick that fails that test takes the else branch, which stops the
        /// timer and calls InitMenu.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (timer1.Interval == NumBasePlotMenuItems && ! bGlobalInited)
            {
                InitGlobals();
                // Only a launch with ICommandLine 0 shows the splash and waits for a second tick.
                // Otherwise the timer stops here and InitMenu runs at once.
                if (ICommandLine == 0)
                {
                    fSplash = new frmSplash(this);
                    fSplash.Show();
                    fSplash.BringToFront();
                    // Changing Interval to 2000 ms keeps the splash up for about two seconds. It
                    // also makes the next tick fail the Interval test above, so that tick takes
                    // the else branch.
                    timer1.Interval = 2000;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                    InitMenu();
                }
            }
            else
            {
                timer1.Enabled = false;
                // fSplash is set only on the splash path. The null check lets the else branch
                // serve a tick that followed either path.
                if (fSplash != null)
                fSplash.Dispose();
                InitMenu();
            }
        }

		private void mnuNew_Click(object sender, System.EventArgs e)
		{
			// Uses the same call as the toolbar "New" key in MenuButton. The toolbar "Open" key
			// passes 3 instead of 0.
			NewForm(0, 0);
		}
		#endregion

        #region toolbar support

        /// <summary>
        /// The button's Tag must be set, because ToString is called on it here, outside
        /// MenuButton's try block. Its text must match one of MenuButton's case labels to have any
        /// effect.
        /// </summary>
        private void tb_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            MenuButton(e.Button.Tag.ToString());
        }

        public void MenuButton(string btnName)
        {
            try
            {

                int i;
                int nPls = 0;
                string tMsg;

                // CF is reloaded from ActiveMdiChild on every call, so each command works on
                // whichever plot form is in front now. If the active child is not a frmPlot, the
                // cast throws and the catch below reports it.
                CF = (frmPlot)ActiveMdiChild;

                // Only Help, New and Open can run with no plot form open. Any other name,
                // including one with no case below, shows the message and returns.
                if (CF == null && btnName != "Help" && btnName != "New" && btnName != "Open")
                {
                    MessageBox.Show("No Plot Form is currently active.  Open a new plot form and then perform this action.", "No plot is actively defined.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                switch (btnName)
                {
                    case "New":
                        NewForm(0, 0);
                        break;
                    case "Open":
                        NewForm(3, 0);
                        break;
                    case "Save":
                        // Save and Print reuse the menu items' Click handlers through
                        // PerformClick, so toolbar and menu follow one code path.
                        tsmiSave.PerformClick();
                        break;
                    case "Print":
                        tsmiPrint.PerformClick();
                        // Print, Preview, Copy and Paste each set CF.GrpPlt.bFormChanged before
                        // calling DrawPlots, the same pair PrintWithReDraw uses around its draws.
                        CF.GrpPlt.bFormChanged = true;
                        CF.GrpPlt.DrawPlots();
                        break;
                    case "Preview":
                        PrintPreview();
                        CF.GrpPlt.bFormChanged = true;
                        CF.GrpPlt.DrawPlots();
                        break;
                    case "Copy":
                        Clipboard.SetDataObject(CF.GrpPlt.myBitmap);
                        CF.GrpPlt.bFormChanged = true;
                        CF.GrpPlt.DrawPlots();
                        break;
                    case "Paste":
                        CF.GrpPlt.bFormChanged = true;
                        CF.GrpPlt.DrawPlots();
                        break;
                    case "Undo":
                        BackOneChange();
                        break;
                    case "Redo":
                        ForwardOneChange();
                        break;
                    case "PlotType":
                        
                        // PlotChanged runs only when SelectPlotType returns true. Its message
                        // names the new type by indexing PlotTypeTit with the numeric value of
                        // CP.PM.IPTy.
                        if (CP.SelectPlotType()) //OK clicked
                        PlotChanged("PlotType: " + PlotTypeTit[(int)CP.PM.IPTy]);
                        break;
                    case "Elements":
                        
                        // The element selection is made first and SetSelections applies it, so
                        // PlotChanged records the updated selections.
                        CP.SelectElements(1);
                        CP.SetSelections();
                        PlotChanged("Select Elements");
                        break;
                    case "First":
                        // The loop starts at 1, so IX[0] is never touched. With NDim() returning
                        // 3, IX[1], IX[2] and IX[3] are each set to 1.
                        for (i = 1; i <= CP.NDim(); i++)
                            CP.PS.IX[i] = 1;
                        PlotChanged("Position: 1st Plot");
                        break;
                    case "Previous":
                        // When IMPP is 0, one PrvPlot step moves back one page. Otherwise it steps
                        // back at most ICntPlot times, stopping early when GetPlotNumber returns
                        // 1. With ICntPlot 4, that is up to four steps.
                        if (CP.PS.IMPP == 0)
                        {
                            CP.PrvPlot();
                        }
                        else
                        {
                            for (i = 1; i <= CP.PM.ICntPlot; i++)
                            {
                                CP.PrvPlot();
                                if (CP.GetPlotNumber(ref nPls) == 1) break;
                            }
                            // After stepping back, ICntPlot is reset to the full page count per
                            // display, IMPP, whatever count the last Next left in it.
                            CP.PM.ICntPlot = CP.PS.IMPP;
                        }
                        PlotChanged("Position: Previous Plot");
                        break;
                    case "Next":
                        if (CP.PS.IMPP == 0)
                        {
                            CP.NxtPlot();
                        }
                        else
                        {
                            // Each forward step records its count in ICntPlot, which Previous
                            // later uses as its step limit. The call runs before nPls is read, so
                            // the test compares GetPlotNumber's result with the value it has just
                            // left in nPls. With IMPP 4 and a match on step 2, ICntPlot ends at 2.
                            for (i = 1; i <= CP.PS.IMPP; i++)
                            {
                                CP.NxtPlot();
                                CP.PM.ICntPlot = i;
                                if (CP.GetPlotNumber(ref nPls) == nPls) break; 
                            }
                        }
                        PlotChanged("Position: Next Plot");
                        break;
                    case "Last":
                        for (i = 1; i <= CP.NDim(); i++)
                            CP.PS.IX[i] = CP.Nse(i);
                        PlotChanged("Position: Last Plot");
                        break;
                    case "Help":
                        // HelpNamespace is reset from Helpfile on each call before ShowHelp opens
                        // it, so a changed Helpfile takes effect on the next click.
                        HP.HelpNamespace = Helpfile;
                        Help.ShowHelp(this, HP.HelpNamespace);
                        break;
                    // The three axis tags share one action: they all open the layout through
                    // ShowLayout, which covers every axis at once.
                    case "PageAxis":
                        ShowLayout();
                        break;
                    case "PlotPieces":
                        ShowLayout();
                        break;
                    case "PlotGroups":
                        ShowLayout();
                        break;
                    case "MPP":
                        // Any positive IMPP turns multi-page off. Otherwise IMPP becomes the grid
                        // size: NMPPHorz 2 by NMPPVert 3 gives 6. If that product is 0, IMPP stays
                        // 0 and the message says "Off".
                        if (CP.PS.IMPP > 0)
                        {
                            CP.PS.IMPP = 0;
                        }
                        else
                        {
                            CP.PS.IMPP = CP.PS.NMPPHorz * CP.PS.NMPPVert;
                        }
                        tMsg = "Multi-Page Plot: " + (CP.PS.IMPP > 0 ? "On" : "Off");
                        PlotChanged(tMsg);
                        break;
                    case "ScaleAll":
                        // IGotMaxMinForAllPlots is cleared before the toggle. Abs(x - 1) maps 0 to
                        // 1 and 1 to 0, and the message reads "On" only when the result is exactly
                        // 1.
                        CP.PS.IGotMaxMinForAllPlots = 0;
                        CP.PS.IScaleAcrossAllPlots = Math.Abs(CP.PS.IScaleAcrossAllPlots - 1);
                        tMsg = "Scale Across All Plots: " + (CP.PS.IScaleAcrossAllPlots == 1 ? "On" : "Off");
                        PlotChanged(tMsg);
                        break;
                    default: break;
                }
            }
            catch (Exception exc)
            {
                // Any exception in the command, including the cast of ActiveMdiChild, ends up
                // here. The steps after the failing one are skipped and only its message is shown.
                MessageBox.Show("Unexpected Exception Occured: " + exc.Message, "Unexpected Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region save menu event handlers: FormSave

        public void mnuFormSave_Click(object sender, System.EventArgs e) //(sender As System.Object, e As System.EventArgs) Handles mnuFormSave.Click - CHECKED MAP - 07/28/09
        {
            SaveForm();
        }

        /// <summary>
        /// Returns true when a save was made and false when none was. The old file name is kept so
        /// that PlotChanged and LastSavePlot are updated only when the save went to a different
        /// file.
        /// </summary>
        public bool SaveForm()
        {
            int nPlts = 0;
            string sTmpFormFile = CF.GrpPlt.sFormFile;
            if (CF.GrpPlt.sFormFile.Length >= 0)
            {
                CF.GrpPlt.GetPlotFormName("Save the 'Form Definition File' As...", ref nPlts); //input, do first since easily cancelled
            }
            // SavePlotForm runs only when GetPlotFormName leaves nPlts at 0. Any other value skips
            // the save and returns false.
            if (nPlts == 0)
            {
                CF.GrpPlt.SavePlotForm(CF.GrpPlt.sFormFile, true);
                if (sTmpFormFile != CF.GrpPlt.sFormFile)
                {
                    PlotChanged("Savefile Name: " + CF.GrpPlt.sFormFile);
                    // LastSavePlot is set to the current change position, IChgPos, so it marks
                    // where in the change history this save happened.
                    CF.LastSavePlot = CF.IChgPos;
                }
                return true;
            }
            return false;
        }
		#endregion

		#region print procedures: MenuPrint, PrintPreview

        private void mnuPrint_Click(object sender, System.EventArgs e)  //assigned to menu, tool item //CHECKED MAP - 07/28/09
        {
            CF = (frmPlot)ActiveMdiChild;  //see Data Member CF
            // The document is built before the active-form check and is used only on the non-grid
            // path.
            System.Drawing.Printing.PrintDocument MyPrintDocument = new System.Drawing.Printing.PrintDocument();

            if (CF != null)
            {
                // The grid path applies only when the active plot is a Grid, it is the only plot
                // on the form, and Print From Image is off. It prints through clsPrintGrid and
                // returns, without showing the page-setup dialog or using PrintDocument.
                if (CP.PM.IPTy == PlotTypeCode.Grid && CF.GrpPlt.Plots.Count == 1 && ! tsmiPrintFromImage.Checked)
                {
                    MDA.clsPrintGrid PG = new MDA.clsPrintGrid(); //for Grid Plot only - better to Have a Grid class that derives from BasePlot : Plot.
                    int nHeaders = 0;
                    // nHeaders stays 0 for an MDA database. Otherwise it takes
                    // CIDBCreator.NSelTitle, per the comment on the next line.
                    if (!MD.IsMDA)
                    {
                        nHeaders = CIDBCreator.NSelTitle; //for non-MDA directions, there's a title header instead of Headings on each axis
                    }
                    // A non-cross-tab grid with a columnar order prints from the table
                    // GetDataTable builds in CIDBCreator.DT. Every other grid prints CP.DT.
                    if (!CP.PS.bGridCrossTab && CP.PS.CIS.GridColumnarOrder.Length > 0)
                    {
                        CIDBCreator.GetDataTable(3, CP.PS.CIS.GridColumnarOrder); //can handle transposed tables with non-zero nHeaders and mixed data types, i.e. real table from external or simple 3 record database, defunk examples - does have semiInvalidRowParameter Exception, but continues.
                        PG.Print(CP.strHTit, nHeaders, CIDBCreator.DT);
                    }
                    else
                    {
                        PG.Print(CP.strHTit, nHeaders, CP.DT);
                    }
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // Print From Image scales the form's existing bitmap onto the page. Otherwise
                // PrintWithReDraw draws the plots again onto the printer's Graphics.
                if (tsmiPrintFromImage.Checked)
                {
                    MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintFormImage);
                }
                else
                {
                    MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintWithReDraw);
                }
                // The stored printer and page settings are applied to both the document and PSD
                // when present, so the dialog opens on the last choices. When they are null, the
                // document keeps its defaults.
                if (PSDPrinterSettings != null)
                {
                    MyPrintDocument.PrinterSettings = PSDPrinterSettings;
                    PSD.PrinterSettings = PSDPrinterSettings; //interfering with PageSetupDialog.ShowDialog() manual 7/10/09
                }

                if (PSDPageSettings != null)
                {
                    MyPrintDocument.DefaultPageSettings = PSDPageSettings;
                    PSD.PageSettings = PSDPageSettings; //interfering with PageSetupDialog.ShowDialog() manual 7/10/09
                }

                PSD.Document = MyPrintDocument;
                // Printing happens only when the dialog returns OK, and cancelling prints nothing.
                // Neither PrintPage handler sets HasMorePages, so Print outputs a single page.
                if (PSD.ShowDialog() == DialogResult.OK)
                    MyPrintDocument.Print();
                // The wait cursor is restored whether the dialog was accepted or cancelled.
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show("No Plot Form is currently active.", "No Plot Form active.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// PrintPage handler that redraws the plot form onto the printer page. The first DrawPlots
        /// runs with bPrint true, inside PrintBox taken from the page's margin rectangle. With the
        /// default 1-inch margins on a letter page that rectangle is Left 100, Top 100, Width 650,
        /// Height 900 in hundredths of an inch.
        /// </summary>
        private void PrintWithReDraw(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            double ReDrawTimeLapse = CF.GrpPlt.ReDrawTimeLapse;
            CF.GrpPlt.ReDrawTimeLapse = 0;      // both passes draw, however soon after the last draw
            CF.GrpPlt.PlotObj = ev.Graphics;
            CF.bPrint = true;
            CF.PrintBox.ITop = ev.MarginBounds.Top;
            CF.PrintBox.ILeft = ev.MarginBounds.Left;
            CF.PrintBox.IWid = ev.MarginBounds.Width;
            CF.PrintBox.IHeight = ev.MarginBounds.Height;
            CF.GrpPlt.bFormChanged = true;
            CF.GrpPlt.DrawPlots();
            // bPrint is cleared and bFormChanged set again before the second DrawPlots, so that
            // draw runs with printing off.
            CF.bPrint = false;
            CF.GrpPlt.bFormChanged = true;
            CF.GrpPlt.DrawPlots();
            // ReDrawTimeLapse is restored only after both draws, so both run with the 0 set above.
            CF.GrpPlt.ReDrawTimeLapse = ReDrawTimeLapse;
        }

        /// <summary>
        /// PrintPage handler that copies the form's current bitmap instead of redrawing. DrawImage
        /// stretches myBitmap to fill the margin rectangle without keeping its shape, so an 800 by
        /// 600 bitmap becomes 650 by 900 within default letter margins.
        /// </summary>
        private void PrintFormImage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics savePlotObj = CF.GrpPlt.PlotObj;
            CF.GrpPlt.PlotObj = ev.Graphics;
            CF.GrpPlt.PlotObj.DrawImage(CF.GrpPlt.myBitmap, ev.MarginBounds.Left, ev.MarginBounds.Top, ev.MarginBounds.Width, ev.MarginBounds.Height);
            // PlotObj is put back to the Graphics saved at the start, so on-screen drawing
            // continues on its usual target after the page.
            CF.GrpPlt.PlotObj = savePlotObj;
        }
		#endregion

		#region exit event handler: Exit

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
            this.Dispose(); //small difference: Dispose sets disposed = true, Close doesn't, Close hides instance if called from constructor and sets dhide = true if Close called prior to show - see code
		}
        #endregion

		#region Form control event handlers: Appearance, Layout, Text
       
		private void mnuSelectElements_Click(object sender, System.EventArgs e)
		{
		}

		private void mnu3D_Click(object sender, System.EventArgs e)
		{
            // Abs(x - 1) turns 0 into 1 and 1 into 0. The legend copy keeps the legend pieces in
            // the same 2D or 3D style as the plot.
            CP.PS.I3D = Math.Abs(CP.PS.I3D - 1);
			CP.PS.I3DLegend = CP.PS.I3D;
			PlotChanged("3D " + (CP.PS.I3D == 1 ? "On" : "Off"));
		}

		/// <summary>
		/// ITabular values used by these four handlers: 0 is off, 1 top horizontal, 2 middle, 3
		/// bottom. Each handler reports its choice through PlotChanged.
		/// </summary>
		private void mnuTabTop_Click(object sender, System.EventArgs e)
		{
			CP.PS.ITabular = 1;
			PlotChanged("Tabular: Top Horz.");
		}

		private void mnuTabMid_Click(object sender, System.EventArgs e)
		{
			CP.PS.ITabular = 2;
			PlotChanged("Tabular: Middle");
		}

		private void mnuTabOff_Click(object sender, System.EventArgs e)
		{
			CP.PS.ITabular = 0;
			PlotChanged("Tabular: Off");
		}

		private void mnuTabBot_Click(object sender, System.EventArgs e)
		{
			CP.PS.ITabular = 3;
			PlotChanged("Tabular: Bottom");
		}

		private void mnuPositionPlot_Click(object sender, System.EventArgs e)
		{
			// This only enters positioning mode: it sets IPosition to 1, hides the grid control
			// for Grid plots and shows a cross cursor. The plot's position is not changed here.
			CP.PS.IPosition = 1;
            if (CP.PM.IPTy == PlotTypeCode.Grid) CP.DG.Visible = false;
			CF = (frmPlot)ActiveMdiChild;
            CF.Cursor = Cursors.Cross;
			sb.Text = "Position Plot with Mouse.";
		}

		private void mnuPrintPrev_Click(object sender, System.EventArgs e)
		{
			// Runs the same PrintPreview as the toolbar "Preview" key, but without the
			// bFormChanged and DrawPlots step MenuButton adds afterward.
			PrintPreview();
		}

        #endregion
	}
}
