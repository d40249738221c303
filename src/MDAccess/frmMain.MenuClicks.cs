/*
 * Handles the main window's menu, drop-down and key events for the plot forms it hosts. Many
 * handlers follow one pattern: change a setting under CP.PS or Pref, often after a modal dialog
 * returns OK, and then call PlotChanged with a short text naming the change. Plot type items call
 * CnvtPlotTo on CP before PlotChanged. Calculation, scale and data factor changes also zero
 * CP.PS.IGotMaxMinForAllPlots first. Handlers that act on a form read CF, which mnuFileRestore
 * refreshes from the active MDI child; the others expect CF and CP to be set already when they
 * run.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using MDGenSubs;
using ChartItDB;
using MDA;
using ET;
using MDA_Creator;
using ET_Creator;

namespace MDAccess
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region "Global Event Handling Routines"
        // FILE MENU

        private void mnuFileRestore_Click(System.Object sender, System.EventArgs e)
        {
            // CF is refreshed only when an MDI child is active; otherwise the value CF already
            // holds is what the null check below tests.
            if (this.ActiveMdiChild != null)
            {
                CF = (frmPlot)this.ActiveMdiChild;
            }
            if (CF != null)
            {
                // GetFileName writes the chosen path straight into CF.GrpPlt.sFormFile and takes
                // the default folder by reference as well; an empty result means no file was
                // chosen, and the handler stops before anything on the form changes.
                GSubs.GetFileName(ref Pref.DefSFDir, ref CF.GrpPlt.sFormFile, "Select the Form Definition File.", "(*.pff)|*.pff|All Files (*.*)|*.*");
                if (CF.GrpPlt.sFormFile.Length == 0)
                {
                    return;
                }
                // Only a true result from RestorePlotForm leads to PlotChanged and to moving the
                // form's save marker; a failed restore leaves both alone.
                if (CF.GrpPlt.RestorePlotForm(ref CF.GrpPlt.sFormFile, true))
                {
                    PlotChanged("Restore Savefile: " + CF.GrpPlt.sFormFile);
                    // This runs after PlotChanged, so LastSavePlot takes the IChgPos value that
                    // PlotChanged has left, marking the restored state as the saved one.
                    CF.LastSavePlot = CF.IChgPos;
                }
            }
            else
            {
                MessageBox.Show("No Plot Form is currently active.", "No Plot Form active.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        
        #region "FormMenu"

        /// <summary>
        /// Only the flag is set; the LocBox percentage offsets are left as they were.
        /// </summary>
        private void mnuFullForm_Click(System.Object sender, System.EventArgs e)
        {
            CP.PS.bFullForm = true;
            PlotChanged("Size to Full Form");
        }
        

        private void mnuBGColors_Click(System.Object sender, System.EventArgs e)
        {
            // The dialog is created with this window and edits the settings itself; PlotChanged
            // follows whatever the dialog returns, so closing it without changes still reaches
            // PlotChanged.
            frmBGColors frm = new frmBGColors(this);
            frm.ShowDialog();
            PlotChanged("Backgrounds Size and Colors");
        }
        private void menuItem23_Click(System.Object sender, System.EventArgs e)
        {

        }
        private void menuItem24_Click(System.Object sender, System.EventArgs e)
        {

        }
        #endregion

        #region "PlotMenu"
       

        private void mnuAddPlot_Click(System.Object sender, System.EventArgs e)
        {
            // With no current form, the New toolbar item's click is replayed instead, so the first
            // plot comes from the new-form path rather than from NewPlot.
            if (CF == null)
            {
                tsmiNew.PerformClick();
                return;
            }
            // NewPlot(0, 0) adds a plot to CF's group; only when it returns true is the plot that
            // CP now refers to switched to a boxed layout.
            if (CF.GrpPlt.NewPlot(0, 0))
            {
                CP.PS.bFullForm = false;
                // All four offsets get the same 0.25, giving the new plot equal margins on every
                // side instead of the full form.
                CP.PS.LocBox.PerOffLeft = 0.25;
                CP.PS.LocBox.PerOffTop = 0.25;
                CP.PS.LocBox.PerOffRight = 0.25;
                CP.PS.LocBox.PerOffBottom = 0.25;
                PlotChanged("Add a Plot");
            }
        }

        private void mnuDeletePlot_Click(System.Object sender, System.EventArgs e)
        {
            if (CF == null)
            {
                MessageBox.Show("No Plot Form is currently active.", "No Plot Form active.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // DeleteCurrentPlot(true) returns false when nothing was deleted; the message reads
            // CP.PM.IPlt after the delete, so it shows the index CP holds at that point.
            if (CF.GrpPlt.DeleteCurrentPlot(true))
            {
                PlotChanged("Plot Deleted: Plot " + CP.PM.IPlt.ToString());
            }
        }

        private void mnuReplacePlot_Click(System.Object sender, System.EventArgs e)
        {
            if (CF != null)
            {
                // The chosen .Def path lands directly in CP.PM.strSaveFile; an empty string ends
                // the handler before any plot state is touched.
                GSubs.GetFileName(ref Pref.DefSFDir, ref CP.PM.strSaveFile, "Select the Plot Definition File.", "(*.Def)|*.Def|All Files (*.*)|*.*");
                if (CP.PM.strSaveFile.Length == 0)
                {
                    return;
                }
                // Preserve the Full Form setting if NewPlot is Successful
                bool SaveFullForm = CP.PS.bFullForm;

                // The four LocBox offsets are copied along with the full-form flag and written
                // back after a successful restore, so the replaced plot keeps its place and size
                // on the form.
                double PerOffLeft = CP.PS.LocBox.PerOffLeft;
                double PerOffTop = CP.PS.LocBox.PerOffTop;
                double PerOffRight = CP.PS.LocBox.PerOffRight;
                double PerOffBottom = CP.PS.LocBox.PerOffBottom;
                // On success the restored plot is first converted to the type stored in
                // ICnvtToIPTy, and only then is the saved layout put back, so the conversion
                // cannot leave other offsets behind.
                if (CP.RestorePlotDef(ref CP.PM.strSaveFile))
                {
                    // No need to delete current plot
                    CnvtPlotTo(CP, CP.PS.ICnvtToIPTy);
                    CP.PS.bFullForm = SaveFullForm;
                    CP.PS.LocBox.PerOffLeft = PerOffLeft;
                    CP.PS.LocBox.PerOffTop = PerOffTop;
                    CP.PS.LocBox.PerOffRight = PerOffRight;
                    CP.PS.LocBox.PerOffBottom = PerOffBottom;
                    PlotChanged("Replace a Plot");
                }
                else
                {
                    // Had to delete the current plot, to update the view without it
                    if (!CF.GrpPlt.DeleteCurrentPlot(false))
                    {
                        // There are no plots left, so delete the form
                        RemoveForm(CF, true);
                    }
                    // Neither failure branch calls PlotChanged; the handler simply returns after
                    // the delete or the form removal.
                    return;
                }
            }
            else
            {
                MessageBox.Show("No Plot Form is currently active.", "No Plot Form active.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnuSavePlot_Click(System.Object sender, System.EventArgs e)
        {
            // iex stays 0 unless GetPlotDefName sets it; only a 0 result after the name prompt
            // leads to the save, so any other value skips writing the file.
            int iex = 0;
            if (CP.PM.strSaveFile.Length >= 0)
            {
                CP.GetPlotDefName(2, ref iex, ref CP.PM.strSaveFile);
            }
            if (iex == 0)
            {
                CP.SavePlotDef(CP.PM.strSaveFile, true);
            }
        }

        private void mnuTileHorz_Click(System.Object sender, System.EventArgs e)
        {
            int i, Count, off;
            off = 1;
            // Plot indexes run from 1 to Count inclusive, so with 3 plots TileSpace is called for
            // 1, 2 and 3, and PlotChanged runs once after the loop rather than per plot.
            Count = CF.GrpPlt.Plots.Count;
            for (i = 1; i <= Count; i++)
            {
                TileSpace(i, Count, off);
            }
            PlotChanged("Tile Plots Horizontally");
        }

        private void mnuTileVert_Click(System.Object sender, System.EventArgs e)
        {
            int i;
            int Count;
            int off = 1;
            // The same 1-to-Count loop as the horizontal handler, with Count and off passed to
            // TileSpace in swapped positions.
            Count = CF.GrpPlt.Plots.Count;
            for (i = 1; i <= Count; i++)
            {
                TileSpace(i, off, Count);
            }
            PlotChanged("Tile Plot Vertically");
        }
        #endregion
        #region "WindowMenu"

        private void mnuWinTileHorz_Click(System.Object sender, System.EventArgs e)
        {
            // LayoutMdi arranges all MDI children at once; SetAndRedrawLastForm then runs a single
            // time for the whole layout.
            LayoutMdi(MdiLayout.TileHorizontal);
            SetAndRedrawLastForm();
        }

        private void mnuWinTileVert_Click(System.Object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
            SetAndRedrawLastForm();
        }

        private void mnuCascade_Click(System.Object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
            // Mono resizes each form in steps, the last one within the redraw time lapse, so every
            // form is drawn again at its final size.
            foreach (frmPlot fPlot in alPlotForms)
            {
                // Each form's own lapse is saved, set to 0 with bFormChanged raised for one
                // DrawPlots call, and then restored, so every form keeps the setting it had before
                // the cascade.
                double ReDrawTimeLapse = fPlot.GrpPlt.ReDrawTimeLapse;
                fPlot.GrpPlt.ReDrawTimeLapse = 0;
                fPlot.GrpPlt.bFormChanged = true;
                fPlot.GrpPlt.DrawPlots();
                fPlot.GrpPlt.ReDrawTimeLapse = ReDrawTimeLapse;
            }
            SetAndRedrawLastForm();
        }
        #endregion
        #region "PlotTypeMenu"

        private void menuPlotTypes_Popup(Object sender, System.EventArgs e)
        {

        }

         

        private void menuLayers_Click(System.Object sender, System.EventArgs e)
        {
            // CnvtPlotTo changes CP to the chosen type before PlotChanged is called, so
            // PlotChanged always sees the converted plot; each plot type item below follows this
            // order.
            CnvtPlotTo(CP, PlotTypeCode.Layers);
            PlotChanged("PlotType: Layer");
        }

        private void menuVPB_Click(System.Object sender, System.EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.VPB);
            PlotChanged("PlotType: Vertical Parallel Bar");
        }

        private void menuLines_Click(System.Object sender, System.EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.Lines);
            PlotChanged("PlotType: Line");
        }

        private void menuVSB_Click(System.Object sender, System.EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.VSB);
            PlotChanged("PlotType: Vertical Stacked Bar");
        }

        private void menuPies_Click(System.Object sender, System.EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.Pies);
            PlotChanged("PlotType: Pie");
        }

         private void frmMain_Load(System.Object sender, System.EventArgs e)
        {

        }
        #endregion

        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            // NewForm(3, 0) here and NewForm(2, 0) in mnuOpenPlotDef go through the same method;
            // only the first argument differs.
            NewForm(3, 0);
        }

        private void menuTabGrid_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.Grid);
            PlotChanged("PlotType: Grid Plot");
        }

        private void mnuExcel_Click(object sender, EventArgs e)
        {
            // Export'n'Excel
            if (CP.PM.IPTy == PlotTypeCode.Grid && !CP.PS.bGridCrossTab)
            {
                // A plain grid that is not cross-tabbed is exported in columnar form: with a
                // columnar order set, a new table is built from it by CIDBCreator.GetDataTable and
                // exported from CIDBCreator.DT; otherwise CP.DT is exported as it stands.
                if (CP.PS.CIS.GridColumnarOrder.Length > 0)
                {
                    CIDBCreator.GetDataTable(3, CP.PS.CIS.GridColumnarOrder);
                    OutputExcelColumnar(CIDBCreator.DT);
                }
                else
                {
                    OutputExcelColumnar(CP.DT);
                }
            }
            else if (CP.PS.bColumnGroupsOn || CP.PS.bRowGroupsOn)
            {
                // Any plot not caught above, including a cross-tab grid, uses CP's OutputExcel2
                // when row or column groups are on; every remaining case falls through to
                // OutputExcel.
                CP.OutputExcel2();
            }
            else
            {
                OutputExcel();
            }
        }

        private void mnuDropZero_Click(object sender, EventArgs e)
        {
            // Toggles between 0 and 1: 0 gives |0 - 1| = 1 and 1 gives |1 - 1| = 0. Any other
            // stored value, e.g. 3, would become 2, so the field is expected to hold only 0 or 1.
            CP.PS.IDropData = Math.Abs(CP.PS.IDropData - 1);
            PlotChanged("Drop Zero Data");
            return;
        }

        private void mnuSort_Click(object sender, EventArgs e)
        {
            // PlotChanged is called after the dialog closes whatever its result; the sort and
            // decimal-place dialogs share this pattern.
            frmSort frm = new frmSort(this);
            frm.ShowDialog();
            PlotChanged("Select Sort Settings");

        }

        private void menuItem19_Click(object sender, EventArgs e)
        {

        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout(this);
            frm.ShowDialog();
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            frmDecPlc frm = new frmDecPlc(this);
            frm.ShowDialog();
            PlotChanged("Set Decimal Places");
        }

        private void cmbPage1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page changes are applied only once IPlotDone is 1 and a form is current, so
            // selection changes made while the drop-down is being filled, before a plot exists,
            // move nothing.
            if (CP.IPlotDone == 1 && CF != null)
            {
                // For non-MDA data the selected page text is also kept in CIS.strPage; the other
                // page drop-downs do not store their text.
                if (!MD.IsMDA)
                {
                    CP.PS.CIS.strPage = cmbPage1.Text;
                }
                CF.Focus();
                // cmbPage1 drives the axis dimension held in IAxisDim[3], and cmbPage2 to cmbPage5
                // use IAxisDim[4] to IAxisDim[7]. IX is 1-based, so the first entry (SelectedIndex
                // 0) stores 1, and no selection (-1) would store 0.
                CP.PS.IX[CP.PS.IAxisDim[3]] = cmbPage1.SelectedIndex + 1;
                PlotChanged("Select Plot Page from DropDown");
            }
        }

        private void cmbPage2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CP.IPlotDone == 1 && CF != null)
            {
                CF.Focus();
                // Same rule as cmbPage1 for the dimension in IAxisDim[4]; focus moves to the plot
                // form before the change is applied.
                CP.PS.IX[CP.PS.IAxisDim[4]] = cmbPage2.SelectedIndex + 1;
                PlotChanged("Select Plot Page from DropDown");
            }
        }

        private void cmbPage3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CP.IPlotDone == 1 && CF != null)
            {
                CF.Focus();
                // Same rule for the dimension in IAxisDim[5].
                CP.PS.IX[CP.PS.IAxisDim[5]] = cmbPage3.SelectedIndex + 1;
                PlotChanged("Select Plot Page from DropDown");
            }
        }

        private void cmbPage4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CP.IPlotDone == 1 && CF != null)
            {
                CF.Focus();
                // Same rule for the dimension in IAxisDim[6].
                CP.PS.IX[CP.PS.IAxisDim[6]] = cmbPage4.SelectedIndex + 1;
                PlotChanged("Select Plot Page from DropDown");
            }
        }

        private void cmbPage5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CP.IPlotDone == 1 && CF != null)
            {
                CF.Focus();
                // Same rule for the dimension in IAxisDim[7], the last page drop-down.
                CP.PS.IX[CP.PS.IAxisDim[7]] = cmbPage5.SelectedIndex + 1;
                PlotChanged("Select Plot Page from DropDown");
            }
        }

        #region "Global Subroutines"
        #endregion

        private void mnuPref_Click(object sender, EventArgs e)
        {
            Preferences pref = new Preferences(this);
            // Default folder names are filled in only when no preferences file exists, so saved
            // folders are not overwritten. The file may have been written since the start.
            Pref.bPreferencesFileExists = File.Exists(Pref.PreferencesFile);
            if (!Pref.bPreferencesFileExists)
            {
                pref.SetDefaultFolderNames();
            }

            pref.ShowDialog();
        }

        private void mnuPrinterSetup_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument PDoc = new PrintDocument();
                // The dialog is loaded with the stored page and printer settings, and they are
                // copied back only on OK, so Cancel leaves PSDPageSettings and PSDPrinterSettings
                // unchanged.
                PSD.Document = PDoc;
                PSD.PageSettings = PSDPageSettings;
                PSD.PrinterSettings = PSDPrinterSettings;

                if (PSD.ShowDialog() == DialogResult.OK)
                {
                    PSDPageSettings = PSD.PageSettings;
                    PSDPrinterSettings = PSD.PrinterSettings;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the dialog is reported in a message box
                // instead of leaving the handler.
                MessageBox.Show("Printer Setup encountered a problem:\n\n" + ex.Message);
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

   

        private void mnuShowHelp_Click(object sender, EventArgs e)
        {
            // HelpNamespace is set from Helpfile on every call, so a changed help path is picked
            // up; F1 in frmMain_KeyDown does the same but opens the keyword index at its overview
            // entry.
            HP.HelpNamespace = this.Helpfile;
            Help.ShowHelp(this, this.HP.HelpNamespace);
        }

      

        private void mnuPlotPieceColor_Click(object sender, EventArgs e)
        {
            frmPlotPieceColors frmPPC = new frmPlotPieceColors(this);
            frmPPC.ShowDialog();
            PlotChanged("Plot Piece Coloration");
        }

        private void mnuCalcs_Click(object sender, EventArgs e)
        {
            if (MD.IDbOpen == 1)
            {
                // IDim becomes the first dimension from 1 to NDim that has any calculations; e.g.
                // with none in dimension 1 and two in dimension 3 the editor opens on 3, and with
                // none anywhere it opens on 1.
                int IDim = 1;
                for (int i = 1; i <= MD.NDim; i++)
                {
                    if (MD.get_Calcs(i).Count > 0)
                    {
                        IDim = i;
                        break;
                    }
                }
                 
                MD.EditCalcs(IDim);
                // After editing, the dimension-linked arrays and the selections are rebuilt and
                // the max/min flag is zeroed, in that order, before PlotChanged; the scale and
                // data-factor handlers zero the same flag.
                CP.ResetDimAssociatedArrays();
                CP.SetSelections();
                CP.PS.IGotMaxMinForAllPlots = 0;
                PlotChanged("Edit Calculations");
            }
            else
            {
                MessageBox.Show("No Database is Currently Open.", "No Database Open");
            }
        }

        private void menuDims_Popup(object sender, EventArgs e)
        {

        }


        private void mnuOpenPlotDef_Click(object sender, EventArgs e)
        {
            NewForm(2, 0);
        }

        private void mnuWinTile_Click(object sender, EventArgs e)
        {

        }

        private void mnuLegend_Click(object sender, EventArgs e)
        {

        }

        private void mnuScale_Click(object sender, EventArgs e)
        {

        }

        private void mnuXAxis_Click(object sender, EventArgs e)
        {

        }

        private void mnuTabular_Click(object sender, EventArgs e)
        {

        }

        private void mnuPageHeadingFont_Click(object sender, EventArgs e)
        {
            // GetFont takes the font field by reference and can replace it; the string names the
            // part being set. The other four font items differ only in field and name.
            GetFont(ref CP.PS.fntPageHeading.font, "Page Heading");
        }

        private void mnuLegendFont_Click(object sender, EventArgs e)
        {
            GetFont(ref CP.PS.fntLegend.font, "Legend");
        }

        private void mnuScaleFont_Click(object sender, EventArgs e)
        {
            GetFont(ref CP.PS.fntScale.font, "Scale");
        }

        private void mnuXAxisFont_Click(object sender, EventArgs e)
        {
            GetFont(ref CP.PS.fntXAxis.font, "XAxis");
        }

        private void mnuTabularFont_Click(object sender, EventArgs e)
        {
            GetFont(ref CP.PS.fntTabular.font, "Tabular");
        }

        private void mnuContactUs_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.SelroRex.com/Contact.aspx");
        }

        private void mnuStatusBar_Click(object sender, EventArgs e)
        {

        }

        private void mnuSelectionBar_Click(object sender, EventArgs e)
        {
            // The check mark is flipped first and the selection box's visibility copied from it,
            // keeping the two in step.
            tsmiSelectionBar.Checked = !(tsmiSelectionBar.Checked);
            this.groupBox1.Visible = tsmiSelectionBar.Checked;
        }

        private void mnuToolBar_Click(object sender, EventArgs e)
        {
            // Same toggle as the selection bar, applied to the main tool strip.
            tsmiToolBar.Checked = !tsmiToolBar.Checked;
            tsMain.Visible = tsmiToolBar.Checked;
            
        }

        private void mnuPlotType_Click(object sender, EventArgs e)
        {
            // PlotChanged runs only when SelectPlotType returns true, so a cancelled choice leaves
            // the plot as it is.
            if (CP.SelectPlotType())
            {
                // The title is looked up in PlotTypeTit by the numeric value of the chosen type
                // code.
                PlotChanged("PlotType: " + PlotTypeTit[(int)CP.PM.IPTy]);
            }
        }

        private void mnuAnnotations_Click(object sender, EventArgs e)
        {
            frmAnnotations frmAns = new frmAnnotations(this);

            // PlotChanged runs only when the annotations dialog returns OK; the line, mark and
            // fill type dialogs follow the same rule.
            if (frmAns.ShowDialog() == DialogResult.OK)
            {
                PlotChanged("Annotations");
            }
        }

        private void mnuPageHeadingFontColors_Click(object sender, EventArgs e)
        {
            // GetFontColorsMain receives the whole font holder rather than its font field, so it
            // is passed without ref.
            GetFontColorsMain(CP.PS.fntPageHeading, "Page Heading");
        }

        private void mnuLegendFontColors_Click(object sender, EventArgs e)
        {
            GetFontColorsMain(CP.PS.fntLegend, "Legend");
        }

        private void mnuScaleFontColors_Click(object sender, EventArgs e)
        {
            GetFontColorsMain(CP.PS.fntScale, "Scale");
        }

        private void mnuXAxisFontColors_Click(object sender, EventArgs e)
        {
            GetFontColorsMain(CP.PS.fntXAxis, "XAxis");
        }

        private void mnuTabularFontColors_Click(object sender, EventArgs e)
        {
            GetFontColorsMain(CP.PS.fntTabular, "Tabular");
        }

        private void mnuLLTop_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 1)
            {
                // Legend locations are coded 1 Top, 2 Bottom, 3 Left, 4 Right, 5 to 8 the four
                // corners and 9 user defined; each handler calls PlotChanged only when the code
                // actually changes.
                CP.PS.ILegendLocation = 1;
                PlotChanged("Legend Location: Top");
            }
        }

        private void mnuLLBottom_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 2)
            {
                CP.PS.ILegendLocation = 2;
                PlotChanged("Legend Location: Bottom");
            }
        }

        private void mnuLLLeft_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 3)
            {
                CP.PS.ILegendLocation = 3;
                PlotChanged("Legend Location: Left");
            }
        }

        private void mnuLLRight_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 4)
            {
                CP.PS.ILegendLocation = 4;
                PlotChanged("Legend Location: Right");
            }
        }

        private void mnuScales_Click(object sender, EventArgs e)
        {
            frmScales ScaleFrm = new frmScales(this);
            if (ScaleFrm.ShowDialog() == DialogResult.OK)
            {
                // On OK the max/min flag is zeroed before PlotChanged, since new scale settings
                // can change the range; Cancel changes nothing.
                CP.PS.IGotMaxMinForAllPlots = 0;
                PlotChanged("Scale Settings");
            }
        }

        private void mnuHPB_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.HPB);
            PlotChanged("PlotType: Horizontal Parallel Bars");
        }

        private void mnuHSB_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.HSB);
            PlotChanged("PlotType: Horizontal Stacked Bars");
        }

        private void mnuVPBwithLine_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.VPBwLine);
            // The title index is written as 9 here and as NumBasePlotMenuItems in the stacked-bar
            // variant, instead of the type code cast used in mnuPlotType.
            PlotChanged("PlotType: " + PlotTypeTit[9]);
        }

        private void mnuVSBwLine_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.VSBwLine);
            PlotChanged("PlotType: " + PlotTypeTit[NumBasePlotMenuItems]);
        }

        private void mnuLLTopLeft_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 5)
            {
                CP.PS.ILegendLocation = 5;
                PlotChanged("Legend Location: Top Left");
            }
        }

        private void mnuLLTopRight_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 6)
            {
                CP.PS.ILegendLocation = 6;
                PlotChanged("Legend Location: Top Right");
            }
        }

        private void mnuLLBottomLeft_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 7)
            {
                CP.PS.ILegendLocation = 7;
                PlotChanged("Legend Location: Bottom Left");
            }
        }

        private void mnuLLBottomRight_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 8)
            {
                CP.PS.ILegendLocation = 8;
                PlotChanged("Legend Location: Bottom Right");
            }
        }

        private void mnuFactorData_Click(object sender, EventArgs e)
        {
            frmFactorData frmFD = new frmFactorData(this);
            if (frmFD.ShowDialog() == DialogResult.OK)
            {

                // The flag is zeroed only on OK, because a new data factor changes every value the
                // plot shows.
                CP.PS.IGotMaxMinForAllPlots = 0;
                PlotChanged("Data Factor");
            }
            // The dialog is disposed whether or not OK was chosen; the line, mark and fill type
            // dialogs are disposed the same way.
            frmFD.Dispose();
        }

        public void mnuLineTypes_Click(System.Object sender, System.EventArgs e)
        {
            frmLineTypes2 frmLT = new frmLineTypes2(this);

            if (frmLT.ShowDialog() == DialogResult.OK)
            {
                PlotChanged("Plot Piece Line Types");
            }
            frmLT.Dispose();
        }

        private void mnuClose_Click(object sender, EventArgs e)
        {
            if (CF != null)
            {
                // Disposing CF closes that plot form; nothing happens when no form is current.
                CF.Dispose();
            }
        }

        private void mnuDeletePff_Click(object sender, EventArgs e)
        {
            // A local path is used, so picking a file to delete leaves the current form's
            // sFormFile untouched.
            string SSFile2 = "";

            GSubs.GetFileName(ref Pref.DefSFDir, ref SSFile2, "Select the Form Definition File to Delete.", "(*.pff)|*.pff|All Files (*.*)|*.*");
            if (SSFile2.Length == 0)
            {
                return;
            }
            if (MessageBox.Show("Delete Form Definition File: \n\n '" + SSFile2 + "'\n\nand it's associated Plot Definition Files (.defs)?", "Confirm Plot Form Definition File Delete.", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // DeletePff runs only after an explicit Yes; No or closing the box leaves the
                // files in place.
                DeletePff(SSFile2);
            }
        }

        #region "Subroutines"
        
        #endregion

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 112)
            {
                // F1
                HP.HelpNamespace = this.Helpfile;
                Help.ShowHelp(this, this.HP.HelpNamespace, HelpNavigator.KeywordIndex, "Overview");
                return;
            }
            if (e.KeyValue == 46)
            {
                // Delete Key
                if (CP.PS.Annotations.Count == 0)
                {
                    // With no annotations, Delete targets the current plot, but only when the form
                    // holds more than one; a single plot is refused with a message.
                    if (CF.GrpPlt.Plots.Count > 1)
                    {
                        if (MessageBox.Show("Delete Current Plot?", "Delete Plot?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CF.GrpPlt.DeleteCurrentPlot(true))
                            {
                                PlotChanged("Plot Deleted: Plot " + CP.PM.IPlt.ToString());
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Must have at least one Plot per Form.", "Can't Delete Plot", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    // IDragAnnNumber is a 0-based list index; the prompt shows it plus one, so
                    // annotation 0 appears as number 1, while the PlotChanged text below uses the
                    // raw index.
                    if (MessageBox.Show("Delete Annotation/Picture Number " + (CP.IDragAnnNumber + 1).ToString() + "?", "Delete Annotation/Picture?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CP.PS.Annotations.RemoveAt(CP.IDragAnnNumber);
                        PlotChanged("Annotations " + CP.IDragAnnNumber + " Deleted");
                    }
                }
            }
        }

        private void mnuElementTitles_Click(object sender, EventArgs e)
        {
            // The flag is flipped and the menu check copied from it, and the message text is built
            // from the new value, e.g. true gives "Include Element Attribute Titles".
            CP.PS.bEleTitAttributes = !CP.PS.bEleTitAttributes;
            tsmiElementTitles.Checked = CP.PS.bEleTitAttributes;

            string MessageStr = CP.PS.bEleTitAttributes ? "Include" : "Exclude";
            MessageStr += " Element Attribute Titles";
            

            PlotChanged(MessageStr);
        }

        private void mnuTextGroups_Click(System.Object sender, System.EventArgs e)
        {

        }

        private void menuNoPlot_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.NoPlot);
            PlotChanged("PlotType: No Plot");
        }

        private void menuScatter_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.Scatter);
            PlotChanged("PlotType: Scatter");
        }

        private void mnuBubble_Click(object sender, EventArgs e)
        {
            CnvtPlotTo(CP, PlotTypeCode.Bubble);
            PlotChanged("PlotType: Bubble");
        }

        private void mnuNewMDADatabaseFromCurrent_Click(object sender, EventArgs e)
        {
            frmCreateMDAFromSelections frmMDA = new frmCreateMDAFromSelections(this);
            // Set receives Pref.DefMDADBI by reference, so the dialog can change the stored
            // default; the database folder and help path are copied in afterwards.
            frmMDA.Set(ref Pref.DefMDADBI);
            // Cannot set this from inside frmCreateMDA so we'll set it ourselves
            frmMDA.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
            frmMDA.Helpfile = Helpfile;
            frmMDA.ShowDialog();
        }

        private void mnuPGDirectionHorz_Click(object sender, EventArgs e)
        {
            // 0 means horizontal and 1 vertical; unlike the legend handlers, both call PlotChanged
            // even when the value is unchanged.
            CP.PS.IPlotGroupDirection = 0;
            PlotChanged("Plot Group Titles Direction: Horizontal");
        }

        private void mnuPGDirectionVert_Click(object sender, EventArgs e)
        {
            CP.PS.IPlotGroupDirection = 1;
            PlotChanged("Plot Group Titles Direction: Vertical");
        }

        private void mnuLLUserDefined_Click(object sender, EventArgs e)
        {
            if (CP.PS.ILegendLocation != 9)
            {
                CP.PS.ILegendLocation = 9;
                // Before switching to user defined, the legend box's percentage offsets are
                // computed from its current top-left position against the plot box, so it starts
                // from where it is now.
                CP.PS.LegendBox.SetPercentOffPosFromITopILeft(CP.PS.PlotBox);
                PlotChanged("Legend Location: UserDefined");
            }
        }

        private void mnuHeadLocCenter_Click(object sender, EventArgs e)
        {
            // Heading locations are coded 1 Center, 2 Left, 3 Right and 4 user defined;
            // PlotChanged is called only when the code changes.
            if (CP.PS.IHeadingLocation != 1)
            {
                CP.PS.IHeadingLocation = 1;
                PlotChanged("Heading Location: Center");
            }
        }

        private void mnuHeadLocLeft_Click(object sender, EventArgs e)
        {
            if (CP.PS.IHeadingLocation != 2)
            {
                CP.PS.IHeadingLocation = 2;
                PlotChanged("Heading Location: Left");
            }

        }

        private void mnuHeadLocRight_Click(object sender, EventArgs e)
        {
            if (CP.PS.IHeadingLocation != 3)
            {
                CP.PS.IHeadingLocation = 3;
                PlotChanged("Heading Location: Right");
            }
        }

        private void mnuHeadLocUserDefined_Click(object sender, EventArgs e)
        {
            if (CP.PS.IHeadingLocation != 4)
            {
                CP.PS.IHeadingLocation = 4;
                // As with the legend, the heading box's percentage offsets are taken from its
                // current top-left position relative to the plot box before the change is applied.
                CP.PS.HeadingBox.SetPercentOffPosFromITopILeft(CP.PS.PlotBox);
                PlotChanged("Heading Location: UserDefined");
            }
        }

        private void mnuMarkTypes_Click(object sender, EventArgs e)
        {
            frmMarkTypes frmMT = new frmMarkTypes(this);

            if (frmMT.ShowDialog() == DialogResult.OK)
            {
                PlotChanged("Plot Piece Mark Types");
            }
            frmMT.Dispose();
        }

        private void mnuFillTypes_Click(object sender, EventArgs e)
        {
            frmFillTypes frmFT = new frmFillTypes(this);

            if (frmFT.ShowDialog() == DialogResult.OK)
            {
                PlotChanged("Plot Piece Fill Types");
            }
            frmFT.Dispose();
        }

        private void mnuLargeLegendPiece_Click(object sender, EventArgs e)
        {
            // The new value is chosen from the menu item's check mark, not from bLargeLegendPiece,
            // and the check mark itself is not changed here.
            if (tsmiLargeLegendPiece.Checked)
            {
                CP.PS.bLargeLegendPiece = false;
                PlotChanged("Legend Piece Size: Small");
            }
            else
            {
                CP.PS.bLargeLegendPiece = true;
                PlotChanged("Legend Piece Size: Large");
            }
        }

        public bool IsPointInRec(Point p2, Rectangle Rect)
        {
            // The rectangle is shifted by tsMain's Left and Top; left and top edges are exclusive,
            // right and bottom inclusive. E.g. with tsMain.Left 10, Rect.Left 5 and Width 20, X
            // passes only for 16 through 35.
            if (p2.X > tsMain.Left + Rect.Left && p2.X <= tsMain.Left + Rect.Left + Rect.Width && p2.Y > tsMain.Top + Rect.Top && p2.Y <= tsMain.Top + Rect.Top + Rect.Height)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void mnuSavefileBarTop_Click(object sender, EventArgs e)
        {
            // The three savefile bar items act as a radio group: exactly one is checked, and sb is
            // shown and docked to match.
            tsmiSavefileBarTop.Checked = true;
            tsmiSavefileBarBottom.Checked = false;
            tsmiSavefileBarHide.Checked = false;
            sb.Visible = true;
            sb.Dock = DockStyle.Top;
        }

        private void mnuSavefileBarBottom_Click(object sender, EventArgs e)
        {
            tsmiSavefileBarTop.Checked = false;
            tsmiSavefileBarBottom.Checked = true;
            tsmiSavefileBarHide.Checked = false;
            sb.Visible = true;
            sb.Dock = DockStyle.Bottom;
        }

        private void mnuInfoBarTop_Click(object sender, EventArgs e)
        {
            // The info bar items form the same radio group for SS2, with Top and Bottom also
            // setting its dock.
            tsmiInfoBarTop.Checked = true;
            tsmiInfoBarBottom.Checked = false;
            tsmiInfoBarHide.Checked = false;
            SS2.Visible = true;
            SS2.Dock = DockStyle.Top;
        }

        private void mnuInfoBarBottom_Click(object sender, EventArgs e)
        {
            tsmiInfoBarTop.Checked = false;
            tsmiInfoBarBottom.Checked = true;
            tsmiInfoBarHide.Checked = false;
            SS2.Visible = true;
            SS2.Dock = DockStyle.Bottom;
        }

        private void mnuSavefileHide_Click(object sender, EventArgs e)
        {
            tsmiSavefileBarTop.Checked = false;
            tsmiSavefileBarBottom.Checked = false;
            tsmiSavefileBarHide.Checked = true;
            // Hiding leaves sb.Dock as it was; Top and Bottom set the dock again when the bar is
            // shown.
            sb.Visible = false;
        }

        private void mnuInfoBarHide_Click(object sender, EventArgs e)
        {
            tsmiInfoBarTop.Checked = false;
            tsmiInfoBarBottom.Checked = false;
            tsmiInfoBarHide.Checked = true;
            SS2.Visible = false;
        }

        private void mnuNoFit_Click(object sender, EventArgs e)
        {
            // The preference is toggled and the check mark synced; PlotChanged is called only when
            // the setting turns on, so turning it off changes the check mark and the preference
            // alone.
            Pref.bSetNoFit = !Pref.bSetNoFit;
            tsmiNoFit.Checked = Pref.bSetNoFit;

            string tmpStr;
            tmpStr = "Set No Fit: " + (Pref.bSetNoFit ? "On" : "Off");
            if (Pref.bSetNoFit)
            {
                PlotChanged(tmpStr);
            }
        }

        private void mnuChangePosition_Popup(object sender, EventArgs e)
        {
            
        }

        private void mnuPGTitleSuppression_Click(object sender, EventArgs e)
        {
            string tmpStr = CP.PS.NPGTitleSuppression.ToString(); 
            // InputBox opens with the current count, placed near the middle of the client area
            // (100 and 50 pixels left and up of centre); on Cancel it returns an empty string,
            // which skips the update.
            tmpStr = Microsoft.VisualBasic.Interaction.InputBox("Enter the Number of Titles to Suppress after the 1st Title:", "Plot Group Title Suppression", tmpStr, this.ClientRectangle.Width / 2 - 100, this.ClientRectangle.Height / 2 - 50);
            if (tmpStr.Length > 0)
            {
                // ValInt converts the text, and a negative result is clamped, so e.g. -3 is stored
                // as 0 while 2 is stored as 2.
                CP.PS.NPGTitleSuppression = GSubs.ValInt(tmpStr);
                if (CP.PS.NPGTitleSuppression < 0)
                {
                    CP.PS.NPGTitleSuppression = 0;
                }
                PlotChanged("Plot Group Title Suppression: " + CP.PS.NPGTitleSuppression.ToString());
            }
        }

        private void mnuVertLegDblSpc_Click(object sender, EventArgs e)
        {
            // As with the legend piece size, the new value is chosen from the current check mark,
            // which this handler does not change.
            if (tsmiVertLegDblSpc.Checked)
            {
                CP.PS.bVerticalLegendDoubleSpace = false;
                PlotChanged("Vertical Legend Double Space: Off");
            }
            else
            {
                CP.PS.bVerticalLegendDoubleSpace = true;
                PlotChanged("Vertical Legend Double Space: On");
            }
        }

        private void mnuMultiPagePlots_Click(object sender, EventArgs e)
        {
            frmMPP FrmMP = new frmMPP(this);
            if (FrmMP.ShowDialog() == DialogResult.OK)
            {
                // The message reflects IMPP as the dialog left it: 0 reports Off and any other
                // value reports On.
                if (CP.PS.IMPP == 0)
                {
                    PlotChanged("Multi-Page Plot: Off");
                }
                else
                {
                    PlotChanged("Multi-Page Plot: On");
                }
            }
        }

        private void mnuNewMDADatabaseFromExternal_Click(object sender, EventArgs e)
        {

        }

        private void mnuNewMDADatabaseFromScratch_Select(object sender, EventArgs e)
        {
            // Runs when the item is highlighted, before any click, and only passes a hint text to
            // Info2.
            Info2("Build a new MDA Database by entering all titles and data values from the keyboard.");
        }

        private void mnuNewMDADatabaseFromScratch_Click(object sender, EventArgs e)
        {
            frmCreateMDAScratch frmCMDAScratch = new frmCreateMDAScratch();
            frmCMDAScratch.Set(ref Pref.DefMDADBI);
            // Cannot set this from inside frmCreateMDA so we'll set it ourselves
            frmCMDAScratch.DefMDA_DB_Dir = Pref.DefMDA_DB_Dir;
            frmCMDAScratch.Helpfile = Helpfile;
            if (frmCMDAScratch.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result opens the data-entry form, passing the dialog's NewDBI with
                // both remaining arguments 0.
                NewMDAEnterDataForm(frmCMDAScratch.NewDBI, 0, 0);
            }
        }
        #endregion
    }
}
