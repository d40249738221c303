/*
 * Handles the main form's toolbar buttons and many menu items, and the creation of new MDA
 * databases. Most handlers change a setting on the current plot's settings object (CP.PS) and then
 * call PlotChanged with a text naming the change. Toolbar buttons do no work of their own and only
 * pass a command string to MenuButton. The data-editing paths (grid editing and element-title
 * editing) first clear the open plot forms through RemoveAllPlotForms, which also reopens the
 * database. The new-database paths copy chosen preferences into a fresh PrefClass for the builder;
 * after a successful build, plots still using the source database are removed.
 */
using System;
using ChartItDB;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using MDGenSubs;
using MDA;
using MDA_Creator;
using ET_Creator;
using Microsoft.Win32;

namespace MDAccess
{
	public partial class frmMain : Form
	{
        /// <summary>
        /// Public static fields, so one value is shared by every frmMain and can be changed by any
        /// code.
        /// </summary>
        public static int Maxcolors = 50;
        public static int MaxMarkTypes = 8;
        public static int MaxLineTypes = 5;
        public static int MaxFillTypes = 8;

        public static int NLimitedVersionMaxInDim = 0;
        public static int NLimitedVersionMaxElements = 0;

        /// <summary>
        /// Limits come in pairs, a per-dimension count and an element count, with separate CIDB and
        /// MDA pairs; the unsuffixed pair above starts at 0.
        /// </summary>
        public static int NLimitedVersionMaxInDimCIDB = 50;
        public static int NLimitedVersionMaxElementsCIDB = 100;

        public static int NLimitedVersionMaxInDimMDA = 200;
        public static int NLimitedVersionMaxElementsMDA = 300;

        public static int NLimitedVersionMaxDims = 7;

        /// <summary>
        /// Opens a new plot form on the database in DBI as a Grid plot with data editing on. In
        /// dimension IAddDim only the last NNewElements elements are selected; every other
        /// dimension has all its elements selected. If the database fails to open, the new form is
        /// removed and nothing else happens.
        /// </summary>
        void NewMDAEnterDataForm(clsDBAccessInfo DBI, int IAddDim, int NNewElements)
        {
            int e;

            // Existing plot forms are cleared first; RemoveAllPlotForms may ask the user, and its
            // result is not checked here.
            if (alPlotForms.Count>0)
            {
                RemoveAllPlotForms();
            }

            // The lines below work on CF and CP, so AddForm has to run before them.
            AddForm();

            CF.GrpPlt.NewPlot(3, 0);

            // Copies the access info into the plot's own DBI, so OpenDb opens this database and
            // not the one the plot had before.
            DBI.CopyTo(CP.PM.DBI);

            if (!CP.OpenDb(true))
            {
                RemoveForm(CF, true);
                return; 
            }

            // Dimension arrays are set before the conversion to Grid and before any selection is
            // made.
            CP.SetDimAssociatedArrays();

            CnvtPlotTo(CP, PlotTypeCode.Grid);

            for (e = 1; e <= CP.MD.NDim; e++)
            {
                // Example: NElmt = 10 and NNewElements = 3 gives i = 8, 9, 10, each added at
                // position Nse + 1 after Nse was reset to 0. With NNewElements = 0 the loop does
                // not run and the dimension is left with no selections.
                if (e==IAddDim)
                {
                    CP.MD.EleTabs[e].Nse = 0;
                
                    for (int i = MD.EleTabs[e].NElmt - NNewElements + 1; i <= MD.EleTabs[e].NElmt; i++ )
                    {
                        CP.MD.EleTabs[e].AddSel(i,CP.MD.EleTabs[e].Nse + 1);
                    }
                }
                else
                {
                    CP.MD.SelectAll(e);
                }
            }

            // Selection, axis assignment and the editing flag are all set before MyShow, so the
            // form appears already editable.
            CP.SelectElements(1);

            CP.SetSelections();

            CP.Initial_AxisDimAssign();

            CP.PS.bDataEditingOn = true;

            CF.MyShow();

            PlotChanged( "Define a new Plot");
        }

        /// <summary>
        /// Toggles editing of data values in the Grid plot. Turning it off needs no checks. Turning
        /// it on requires that this form holds only the current plot and that the plot is a Grid
        /// plot, and the user is asked at each step. Any answer other than Yes to those questions
        /// leaves without enabling editing.
        /// </summary>
        void mnuAllowDataGridEditing_Click(object sender, EventArgs e)
        {
            if (CP.PS.bDataEditingOn)
            {
                CP.PS.bDataEditingOn = false;
                MessageBox.Show("'Data Value Editing in Grid Plot' has been turned off.", "Data Value Editing in Grid Plot: off");
                this.PlotChanged("Data Editing Set: Off");
            }
            else
            {
                if (CF.GrpPlt.Plots.Count>1)
                {        
                    if (MessageBox.Show("Close all Plots except this one before Allowing Data Grid Editing.\n\nDo you want to close the other Plots now?", "Close other Plots", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        BasePlot tempplot;

                        // Example: with 3 plots, indices 1 and then 0 are removed. Counting
                        // downward keeps the lower indices valid as items are removed.
                        for (int i = CF.GrpPlt.Plots.Count - 2; i >= 0; i--)     // Set at -2 to not remove the last Plot just left open
                        {
                            tempplot = (BasePlot)CF.GrpPlt.Plots[i];

                            // Grid plots have their grid removed before the plot leaves the Plots
                            // collection.
                            if (tempplot.PM.IPTy==PlotTypeCode.Grid)
                            {
                                ((GridPlot)tempplot).RemoveGrid();
                            }

                            CF.GrpPlt.Plots.Remove(tempplot);
                        }

                        this.PlotChanged("Plots Removed");
                    }
                    else
                    {
                        return;
                    }
                }

                // Conversion is offered only after the other plots are gone. Declining at this
                // point still leaves those plots removed.
                if (CP.PM.IPTy != PlotTypeCode.Grid)
                {
                    if (MessageBox.Show("Plot type must be Grid Plot to 'Allow Data Grid Editing'.\n\nDo you want to change the Plot Type to a 'Grid Plot'?", "Plot Type must be Grid Plot", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        CnvtPlotTo(CP, PlotTypeCode.Grid);
                        PlotChanged("Plot Type Changed to: Grid Plot");
                    }
                    else
                    {
                        return;
                    }
                }

                // Final confirmation. If the user declines, the flag stays off, but
                // AllowGridEditing below still runs.
                if (!CP.PS.bDataEditingOn)
                {
                    if (MessageBox.Show("Allow User to Change the Data Values in the Database?\n\nSelecting this item allows the user to change Database Values in the Current Database:\n\n" + MD.FullName + "\n\n(Copying the Database before editing will allow you to back up to the current data.\n\nIn the Grid Plot, after a cell's number has been changed, Press Tab to enter the new value in the database.)", "Allow Data Editing?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CP.PS.bDataEditingOn = true;
                        this.PlotChanged("Data Editing Set: On");
                    }
                }

                else
                {
                    tsmiAllowDataGridEditing.Checked = CP.PS.bDataEditingOn;
                }

                ((GridPlot)CP).AllowGridEditing();
            }
        }

        /// <summary>
        /// Lets the user edit element titles of the open database. It needs an open database
        /// (IDbOpen not 0), a Yes to the confirmation, and all plot forms cleared. The database is
        /// closed only when the title dialog returns OK.
        /// </summary>
        void mnuEditDimElementTitles_Click(object sender, EventArgs e)
        {
            if (MD.IDbOpen == 0)
            {
                MessageBox.Show("No Database is currently open to edit.", "No Database is open.",MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show("Change the Element Title Values in the Database?\n\nSelecting this item allows the user to change Element Title Values in the Current Database:\n\n" + MD.FullName + "\n\n(Copying the Database before editing will allow you to back up to the current Database.)", "Edit Element Titles?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            else
            {
                // RemoveAllPlotForms also reopens the database, so the title dialog works on a
                // fresh connection.
                if (RemoveAllPlotForms())
                {
                    frmChangeDimElementTitles CDET;
                    CDET = new frmChangeDimElementTitles(this);

                    CDET.MD = MD;
                    CDET.Helpfile = Helpfile;

                    // On Cancel the database stays open as RemoveAllPlotForms reopened it.
                    if (CDET.ShowDialog() == DialogResult.OK)
                    {
                        CloseDb();
                    }
                }
            }
        }

		/// <summary>
		/// Closes every plot form after asking, then rebuilds MD.DB from the current access info
		/// and reopens it. Returns false if the user declines or if any form is still open after
		/// the close calls. Returns true otherwise, including when no forms were open; the database
		/// is still reopened in that case.
		/// </summary>
		public bool RemoveAllPlotForms()
		{
			int ret = 0;
            clsDBAccessInfo DBI = new clsDBAccessInfo();
				
            // Access info and full file name are captured before any form is closed and are used
            // to rebuild MD.DB at the end.
            MD.DB.DBI.CopyTo(DBI);		// associated MD and names will also be properly copied
            DBI.strDbFile = MD.FullName;			
			
            if (alPlotForms.Count > 0)
            {
				if (MessageBox.Show("All plot Forms will be closed while database is edited.\n\nDo you want to continue?", "Closing Plot Forms", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
                    // Forms are closed from last to first. The count is checked again below
                    // instead of assuming each Close removed its form.
                    for (int i = alPlotForms.Count - 1; i >= 0; i--)
                    {
                        ((frmPlot)alPlotForms[i]).Close();
                    }
				}
				else
				{
					return false;
				}
			}

			// If any form remains after the close calls, editing is abandoned and MD.DB is left
			// unchanged.
			if (alPlotForms.Count > 0)
			{
				MessageBox.Show("No plot Forms can be left open when editing titles.", "Editing is cancelled.",MessageBoxButtons.OK);
				return false;
			}

			// reopening MDAccess for modification - no file dialog should open since entire path should be specified

            MD.DB = new clsDatabase(DBI);
            
			// ret receives a status by reference, but it is not checked; true is returned whatever
			// its value.
			MD.DbOpen(DBI.IDatabaseType, ref ret);

			return true;
		}

		/// <summary>
		/// Moving the mouse over the form clears the second info text.
		/// </summary>
		private void frmMain_MouseMove(object sender, MouseEventArgs e)
		{
			Info2("");
		}
		/// <summary>
		/// Moving over the status strip shows database information through InformDatabase.
		/// </summary>
		private void SS2_MouseMove(object sender, MouseEventArgs e)
		{
			InformDatabase();
		}
		/// <summary>
		/// Builds source access info from preferences and runs the MDA builder without an element
		/// table. On success it opens the new database with a plot.
		/// </summary>
		private void mnuNewMDAwithoutET_Click(object sender, EventArgs e)
		{
            clsDBAccessInfo DBI = new clsDBAccessInfo();
            // Only the server is taken unless bUseDefSqlDataSource is set; in that case the whole
            // default source info is copied over it.
            DBI.strServer = Pref.DefSDSDBI.strServer;

            if (Pref.bUseDefSqlDataSource)
            {
                Pref.DefSDSDBI.CopyTo(DBI);
            }

            // CP is cleared so that, in CreateNewMDA, no plot counts as the current plot and any
            // plot using the source can be removed. With no database created it comes back.
            BasePlot CPBefore = CP;
            CP = null;

            if (CreateNewMDA(ref DBI))
            {
                OpenMDAandCreatePlot(DBI, true, null);
            }
            else
            {
                CP = CPBefore;
            }
		}

        /// <summary>
        /// Runs the MDA builder on a data source. A null DataSourceDBI is replaced by a new
        /// instance, and CreateMDA can update it by reference, so the caller receives the final
        /// source info. Returns false if the user quits a form, if creation fails, or if an
        /// exception occurs; exceptions are shown in a message box.
        /// </summary>
        public bool CreateNewMDA(ref clsDBAccessInfo DataSourceDBI)
        {
            try
            {            
                bool bCreated = false;
           
                if (DataSourceDBI == null)
                {
                    DataSourceDBI = new clsDBAccessInfo();
                }

                frmPlot frmPl;
                BasePlot bpt;

                // Only the directory defaults and the two access infos are copied into Pref2;
                // every other PrefClass field keeps its new-instance value.
                PrefClass Pref2 = new PrefClass();

                Pref2.DefDataSourceDir = Pref.DefDataSourceDir;
                Pref2.DefExDir = Pref.DefExDir;
                Pref2.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
                Pref2.DefSFDir = Pref.DefSFDir;
                Pref2.DefEtdDir = Pref.DefEtdDir;

                // The source info comes from the argument, not from Pref.DefSDSDBI.
                DataSourceDBI.CopyTo(Pref2.DefSDSDBI);
                Pref.DefMDADBI.CopyTo(Pref2.DefMDADBI);

                clsMDABuilder MC;
                MC = new clsMDABuilder();

                MC.Init(Pref2);
                MC.Helpfile = Helpfile;
                MC.bLimitedVersion = bLimitedVersion;
            
                // Type 0 lets the user choose the source in the builder's forms; any other type
                // fills those forms from the given source.
                if (DataSourceDBI.IDatabaseType == 0)
                {
				    if (MC.ShowCreateTableForms() == false)
					    return false;
                }
                else
                {
                    if (MC.SetCreateTableForms(DataSourceDBI) == false)
                        return false;
                }

                // The target is Pref.DefMDADBI itself, not the Pref2 copy.
                bCreated = MC.CreateMDA(Pref.DefMDADBI, ref DataSourceDBI);
                
                // After a build, every plot other than CP whose DBI matches the source is removed.
                // Both loops count downward so removals do not shift the indices still to be
                // visited. When CP is null, as the caller above sets it, no plot is skipped.
                if (bCreated)
                {
               
                    for (int i = alPlotForms.Count - 1; i >= 0; i--)
                    {
                        frmPl = (frmPlot)alPlotForms[i];
                        for (int ii = frmPl.mGrpPlt.Plots.Count - 1; ii >= 0; ii--)
                        {
                            bpt = (BasePlot)frmPl.mGrpPlt.Plots[ii];
                                                
                            if (bpt != CP)
                            {
                                if (bpt.PM.DBI.IsSame(DataSourceDBI))
                                {
   					                // The form-closing note is added when the plot about to be
   					                // removed is the form's only one.
   					                MessageBox.Show("Plot: " + bpt.PM.IPlt 
                                        + " in PlotForm: " + frmPl.IFrm 
                                        + " was Currently using that Database.\r\n\r\n"
                                        + "Plot " + bpt.PM.IPlt + " will be removed.\r\n" 
                                        + (frmPl.mGrpPlt.Plots.Count == 1 ? "Form " + frmPl.IFrm + " will be closed." : "")
                                        , "Database Currently in Use", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                
									frmPl.mGrpPlt.Plots.Remove(bpt);

                                    // An emptied form leaves alPlotForms and closes without
                                    // saving, and the open database is closed if it is open.
                                    if (frmPl.mGrpPlt.Plots.Count == 0)
                                    {
                                        alPlotForms.Remove(frmPl);
                                        frmPl.CloseWithoutSave();
                                        if (MD.DB.bOpen)
                                            MD.DbClose();
                                    }
                                }
                            }
                        }
                    }
                }

                return bCreated;

            }
            catch (Exception e)
            {
                MessageBox.Show("Problems during MDA Database Create:\n\n" + e.Message,"MDA Database Create Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
		/// <summary>
		/// Shows the steps to the user, then runs the element-table creator with copied
		/// preferences. The table is displayed only when the creator's forms complete.
		/// </summary>
		private void mnuNewMDAwithET_Click(object sender, EventArgs e)
        {
            MessageBox.Show("1. Select the Data Source.\r\n\r\n"	
                + "2. Select the Rows to Create the Datatable.\r\n\r\n"
                + "3. The Datatable is then displayed in an Element Table Selection window.\r\n\r\n"
                + "4. Click the 'MDA Out' button to create an MDA Database.\r\n\r\n"
                + "5. Select the Columns to be Dimensions, Columns to be Data Values, and (Columns to be Attributes if any) in the MDA Database."
                , "MDA Database Build from External Data", MessageBoxButtons.OK );

            PrefClass Pref2 = new PrefClass();
        
            Pref2.DefDataSourceDir = Pref.DefDataSourceDir;
            Pref2.DefExDir = Pref.DefExDir;
            Pref2.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
            Pref2.DefSFDir = Pref.DefSFDir;
            Pref2.DefEtdDir = Pref.DefEtdDir;

            Pref2.DefSDSDBI.strDatabase = Pref.DefSDSDBI.strDatabase;
            Pref2.DefSDSDBI.strServer = Pref.DefSDSDBI.strServer;

            Pref.DefSDSDBI.CopyTo(Pref2.DefSDSDBI);
            Pref.DefMDADBI.CopyTo(Pref2.DefMDADBI);
            
            clsEletabCreator EC;
            EC = new clsEletabCreator();

            EC.Init(Pref2);
            EC.Helpfile = Helpfile;
            EC.bLimitedVersion = bLimitedVersion;

            if (EC.ShowCreateEletabForms())
                EC.DisplayEt();
        }

		/// <summary>
		/// PlotChanged runs only on OK; the dialog is disposed either way.
		/// </summary>
		private void mnuStatLines_Click(object sender, System.EventArgs e)
		{
			frmStatLines frmSL = new frmStatLines(this);
			if (frmSL.ShowDialog() == DialogResult.OK)
			{
				PlotChanged("Statistical Lines");
			}
			frmSL.Dispose();
		}

		/// <summary>
		/// The two percent modes are exclusive: toggling one clears the other.
		/// IGotMaxMinForAllPlots is reset to 0 whenever either mode changes.
		/// </summary>
		private void mnuPercentPlot_Click(object sender, System.EventArgs e)
		{
			CP.PS.bPercentOfPlotGroupPlot = ! CP.PS.bPercentOfPlotGroupPlot;
			CP.PS.bPercentOfPagePlot = false;
			CP.PS.IGotMaxMinForAllPlots = 0;
			PlotChanged("Percent of Plot Group Plot: " + (CP.PS.bPercentOfPlotGroupPlot ? "On": "Off"));
		}
		private void mnuPercentPlot_Select(object sender, System.EventArgs e)
		{
			Info2(   "Change All Data Values to their Plot Piece Percent of their Plot Group.");
		}

		private void mnuStatLines_Select(object sender, System.EventArgs e)
		{
			Info2("Select the Statistical Line Types and Options to Display.");
		}

		private void mnuPercentOfPagePlot_Click(object sender, System.EventArgs e)
		{
			CP.PS.bPercentOfPagePlot = ! CP.PS.bPercentOfPagePlot;
			CP.PS.bPercentOfPlotGroupPlot = false;
			CP.PS.IGotMaxMinForAllPlots = 0;
			PlotChanged("Percent of Page Plot: " + (CP.PS.bPercentOfPagePlot ? "On": "Off"));
		}

		private void mnu3DLegend_Click(object sender, System.EventArgs e)
		{
			// Math.Abs(x - 1) flips 0 to 1 and 1 to 0; another value such as 2 becomes 1. The
			// message says On only for 1.
			CP.PS.I3DLegend = Math.Abs(CP.PS.I3DLegend - 1);

			PlotChanged("3D Legend:" + (CP.PS.I3DLegend == 1 ? "On": "Off"));
		}

		/// <summary>
		/// Opens the details dialog that matches the current plot type. Other plot types do
		/// nothing, and PlotChanged runs only on OK.
		/// </summary>
		public void mnuPlotTypeDetails_Click(object sender, System.EventArgs e)
		{
			if (CP.PM.IPTy == PlotTypeCode.Pies)
			{
				frmDetailsPie frmD = new frmDetailsPie(this);
				if (frmD.ShowDialog() == DialogResult.OK)
				{
					this.PlotChanged("Pie Plot Type Details");
				}
			}

			else if (CP.PM.IPTy == PlotTypeCode.Scatter)
			{
				frmDetailsScatter frmD = new frmDetailsScatter(this);
				if (frmD.ShowDialog() == DialogResult.OK)
				{
					this.PlotChanged("Scatter Plot Type Details");
				}
			}

			else if (CP.PM.IPTy == PlotTypeCode.Bubble)
			{
				frmDetailsBubble frmD = new frmDetailsBubble(this);
				if (frmD.ShowDialog() == DialogResult.OK)
				{
					this.PlotChanged("Bubble Plot Type Details");
				}
			}
			
			else if (CP.PM.IPTy == PlotTypeCode.Tabular)
			{
				frmDetailsTabular frmD = new frmDetailsTabular(this);
				if (frmD.ShowDialog() == DialogResult.OK)
				{
					this.PlotChanged("Tabular Plot Type Details");
				}
			}

			else if (CP.PM.IPTy == PlotTypeCode.CET)
			{
				frmDetailsCET frmD = new frmDetailsCET(this);
				if (frmD.ShowDialog() == DialogResult.OK)
				{
					this.PlotChanged("CET Plot Type Details");
				}
			}
		}
		/// <summary>
		/// Values follow the messages: 0 is best fit, and 1 and 2 fix the line count.
		/// </summary>
		public void mnuXAxisBestFit_Click(object sender, System.EventArgs e)
		{
			CP.PS.IXAxisLines = 0;
			PlotChanged("Plot Group Title Lines: Best Fit");
		}

		public void mnuXAxis1Line_Click(object sender, System.EventArgs e)
		{
			CP.PS.IXAxisLines = 1;
			PlotChanged("Plot Group Title Lines: 1 Line Always");
		}

		public void mnuXAxis2Lines_Click(object sender, System.EventArgs e)
		{
			CP.PS.IXAxisLines = 2;
			PlotChanged("Plot Group Title Lines: 2 Lines Always");
		}

		private void mnuPGDirectionDiagonal_Click(object sender, System.EventArgs e)
		{
			CP.PS.IPlotGroupDirection = 2;
			PlotChanged("Plot Group Titles Direction: Diagonal");
		}

		private void mnuTabTopDiag_Click(object sender, System.EventArgs e)
		{
			CP.PS.ITabular = 4;
			PlotChanged("Tabular: Top Diagonal");
		}

		private void mnuTrailingTabChars_Click(object sender, System.EventArgs e)
		{
			frmTrailingTabChars frmTTC = new frmTrailingTabChars(this);
			if (frmTTC.ShowDialog() == DialogResult.OK)
			{
				PlotChanged("Trailing Tabular Characters");
			}
			frmTTC.Dispose();
		}

		private void mnuMDAccessWebPage_Click(object sender, System.EventArgs e)
		{
            Process.Start("http://www.vendor.example/MDAccess.aspx");
		}

		/// <summary>
		/// Resets the form's ITestCntDraws counter to 0.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			CF.ITestCntDraws = 0;
		}

		private void mnuTabularPlot_Click(object sender, System.EventArgs e)
		{
			CnvtPlotTo(CP, PlotTypeCode.Tabular);
			PlotChanged("PlotType: Tabular Plot");
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Toolbar and menu items forward a command string to MenuButton. Items given the same
		/// string, such as "Elements" or "PageAxis", behave the same.
		/// </summary>
		private void tsbnew_Click(object sender, EventArgs e)
		{
			MenuButton("New");
		}
		
		private void tsmiPercentOfPagePlot_MouseHover(object sender, EventArgs e)
		{
			Info2("Change All Data Values to their Plot Piece Percent of their Plot Page.");
		}

		private void tsmiHeadingLocation_MouseHover(object sender, EventArgs e)
		{
		}

		private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

		private void tsbOpen_Click(object sender, EventArgs e)
		{
			MenuButton("Open");
		}

		private void tsbSave_Click(object sender, EventArgs e)
		{
			MenuButton("Save");
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			MenuButton("Print");
		}

		private void tsbPrintPreview_Click(object sender, EventArgs e)
		{
			MenuButton("Preview");
		}
		private void tsbUndo_Click(object sender, EventArgs e)
		{
			MenuButton("Undo");
		}

		private void tsbRedo_Click(object sender, EventArgs e)
		{
			MenuButton("Redo");
		}

		private void tsbChanges_ButtonClick(object sender, EventArgs e)
		{
			MenuButton("Changes");
		}

		private void tsbSelectElements_ButtonClick(object sender, EventArgs e)
		{
			MenuButton("Elements");
		}

		private void tsbMPP_Click(object sender, EventArgs e)
		{
			MenuButton("MPP");
		}

		private void tsbHelp_Click(object sender, EventArgs e)
		{
			MenuButton("Help");
		}

		private void tsbPlotType_ButtonClick(object sender, EventArgs e)
		{
			MenuButton("PlotType");
		}

		private void cmsChangePosition_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void tsbSameScale_Click(object sender, EventArgs e)
		{
			MenuButton("ScaleAll");
		}

		private void tsbFirst_Click(object sender, EventArgs e)
		{
			MenuButton("First");
		}

		private void tsbPrevious_Click(object sender, EventArgs e)
		{
			MenuButton("Previous");
		}

		private void tsbNext_Click(object sender, EventArgs e)
		{
			MenuButton("Next");
		}

		private void tsbLast_Click(object sender, EventArgs e)
		{
			MenuButton("Last");
		}

		private void tsbPages_Click(object sender, EventArgs e)
		{
			MenuButton("PageAxis");
		}

		private void tsbPlotGroups_Click(object sender, EventArgs e)
		{
			MenuButton("PlotGroups");
		}

		private void tsbPlotPieces_Click(object sender, EventArgs e)
		{
			MenuButton("PlotPieces");
		}

		/// <summary>
		/// The help namespace is set from Helpfile on every call before the index is shown.
		/// </summary>
		private void indexToolStripMenuItem_Click(object sender, EventArgs e)
		{
            HP.HelpNamespace = Helpfile;
			Help.ShowHelpIndex(this, HP.HelpNamespace);
		}

		private void tsmiLayoutForm_Click(object sender, EventArgs e)
		{
			MenuButton("PageAxis");
		}

		/// <summary>
		/// A maximized MDI child adds system menu items to this strip. Their type is internal to
		/// Windows Forms, so it is matched by its full name string, and the item gets an image from
		/// ImageList1 with magenta drawn as transparent.
		/// </summary>
		private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			if (e.Item.GetType().ToString() == "System.Windows.Forms.MdiControlStrip+SystemMenuItem")
			{
				e.Item.Image = ImageList1.Images[34];
				e.Item.ImageTransparentColor = Color.Magenta;
			}
		}

		private void tsmiSelectElementsHidden_Click(object sender, EventArgs e)
		{
			MenuButton("Elements");
		}

		private void tsmiPGTitleSuppression_MouseHover(object sender, EventArgs e)
		{
			Info2("Enter the number of titles to suppress after the 1st title, then repeat sequence.");
		}

        /// <summary>
        /// Asks for a database to build by adding elements to one dimension. On OK, it opens an
        /// editable Grid form showing the new elements.
        /// </summary>
        private void tsmiNewMDADatabaseFromCurrentAddElements_Click(object sender, EventArgs e)
        {
            frmCreateMDAAddElement fCreMDAAddEl;
            fCreMDAAddEl = new frmCreateMDAAddElement(this);
           
            fCreMDAAddEl.Set(ref Pref.DefMDADBI);
            
            fCreMDAAddEl.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
            fCreMDAAddEl.Helpfile = Helpfile;

            if (fCreMDAAddEl.ShowDialog() == DialogResult.OK)
            {
                NewMDAEnterDataForm(fCreMDAAddEl.DBI, fCreMDAAddEl.IDim, fCreMDAAddEl.NNewElements);
            }
        }

        private void tsmiCETPlot_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.CET);
            PlotChanged("PlotType: CET Plot");
        }

        /// <summary>
        /// Acts only for non-MDA data; for an MDA database this click does nothing. The menu
        /// handler below behaves the same.
        /// </summary>
        private void tsbSelectElements_Click(object sender, EventArgs e)
        {
            if (CP.MD.IsMDA == false)
            {
                CP.SelectElements(1);
            }
        }

        private void tsmiSelectElements_Click(object sender, EventArgs e)
        {
            if (CP.MD.IsMDA == false)
            {
                CP.SelectElements(1);
            }
        }

        /// <summary>
        /// An empty name means the dialog was cancelled. The bitmap is always saved as JPEG,
        /// whatever extension the chosen name has.
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            if (CF != null)
            {
                string strFileName = CF.GrpPlt.GetPlotFormImageName("Save the Form Image As...");
                if (strFileName.Length > 0)
                {
                    CF.GrpPlt.strImageFile = strFileName;
                    CF.GrpPlt.myBitmap.Save(CF.GrpPlt.strImageFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        private void tsmiPrintFromImage_Click(object sender, EventArgs e)
        {
            // Only the check state is flipped here; nothing else in this handler reads it.
            tsmiPrintFromImage.Checked = !tsmiPrintFromImage.Checked;
        }

        private void tsmiWithTabularifMiddleTop_Click(object sender, EventArgs e)
        {
            // Copy is used in the same direction as in the all-text-groups handlers below, so the
            // legend takes the tabular text's font and color flag.
            CP.PS.ILegendLocation = 11;
            CP.PS.fntTabular.Copy(CP.PS.fntLegend);
            CP.PS.bLegTitColor = CP.PS.bTabColor;
            PlotChanged("Legend Location: With Tabular");
        }

        private void tsmiTileUserDefined_Click(object sender, EventArgs e)
        {
            //Create a Form that makes it possible to manually put the Pages in the form
            frmMultiPlotPosition frmMult;
            frmMult = new frmMultiPlotPosition(this);
            if (frmMult.ShowDialog() == DialogResult.OK)
            {
                PlotChanged("Plot Positions Reset");
            }
        }

        /// <summary>
        /// Runs the font dialog for the legend, then gives every text group and annotation that
        /// font. bPlotChangedOn is off while the dialog runs and back on before the single
        /// PlotChanged call at the end.
        /// </summary>
        private void tsmiAllTextGroupsFonts_Click(object sender, EventArgs e)
        {
            bPlotChangedOn = false;

            GetFont(ref CP.PS.fntLegend.font, "Legend");
            
            bPlotChangedOn = true;

            // Each group gets its own Clone, so no two groups hold the same Font object.
            CP.PS.fntPageHeading.font = (System.Drawing.Font)CP.PS.fntLegend.font.Clone();
            CP.PS.fntScale.font = (System.Drawing.Font)CP.PS.fntLegend.font.Clone();
            CP.PS.fntTabular.font = (System.Drawing.Font)CP.PS.fntLegend.font.Clone();
            CP.PS.fntXAxis.font = (System.Drawing.Font)CP.PS.fntLegend.font.Clone();

            foreach (AnnotationClass ac in CP.PS.Annotations)
            {
                ac.fntCls.font = (System.Drawing.Font)CP.PS.fntLegend.font.Clone();
            }

            PlotChanged("All Text Groups Font");
        }

        /// <summary>
        /// Same pattern as the fonts handler: the legend's font colors are chosen, copied to every
        /// other group and annotation, and the tabular color flag follows the legend's.
        /// </summary>
        private void tsmiAllTextGroupsFontColors_Click(object sender, EventArgs e)
        {
            bPlotChangedOn = false;

            GetFontColorsMain(CP.PS.fntLegend, "Legend");
            
            bPlotChangedOn = true;

            CP.PS.fntLegend.Copy(CP.PS.fntPageHeading);
            CP.PS.fntLegend.Copy(CP.PS.fntScale);
            CP.PS.fntLegend.Copy(CP.PS.fntTabular);
            CP.PS.fntLegend.Copy(CP.PS.fntXAxis);

            foreach (AnnotationClass ac in CP.PS.Annotations)
            {
                CP.PS.fntLegend.Copy(ac.fntCls);
            }

            CP.PS.bTabColor = CP.PS.bLegTitColor;
            
            PlotChanged("All Text Groups Font Colors");
        }

        private void tsmiLLSuppress_Click(object sender, EventArgs e)
        {
            // The location is set to NumBasePlotMenuItems, and PlotChanged runs only when the
            // value actually changes.
            if (CP.PS.ILegendLocation != NumBasePlotMenuItems)
            {
                CP.PS.ILegendLocation = NumBasePlotMenuItems;
                PlotChanged("Legend Location: Suppress");
            }
        }

        private void tsmiLargeLegendPiece_Click(object sender, EventArgs e)
        {
            // The decision uses the menu item's check state, not the PS flag, and this handler
            // does not update Checked.
            if (tsmiLargeLegendPiece.Checked)
            {
                CP.PS.bLargeLegendPiece = false;
                PlotChanged("Large Legend Piece Size: Off");
            }
            else
            {
                CP.PS.bLargeLegendPiece = true;
                PlotChanged("Large Legend Piece Size: On");
            }
        }
	}
}
