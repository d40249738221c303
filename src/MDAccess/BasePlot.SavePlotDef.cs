/*
 * Saves the current plot's settings to a line-based text file of keyword lines and value lines,
 * and reads some of those blocks back. SavePlotDef writes, in a fixed order, the data source,
 * selections, axis and color settings, boxes, fonts, annotations and options for each plot type.
 * Most options are written only when they differ from a default, so a missing keyword leaves that
 * default in place. Box, font, scale and annotation blocks are written by helper methods, and
 * ReadBox, ReadScale, ReadAnnotation and ReadAnnotation2 parse the value lines after their
 * keywords in the order they were written. Box positions are stored as fractions of the plot
 * window size held in IPW and IPH, so those two fields must match the window when a box is written
 * or read.
 */
namespace MDAccess
{
    using MDGenSubs;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MDA;
    using ChartItDB;

    public partial class BasePlot 
    {

		/// <summary>
		/// Writes one definition file for the plot held in PS and PM. When bHoldName is true, the
		/// file name is stored in PM.strSaveFile after the writer is closed. Each keyword line is
		/// fMain.strKW indexed by a KeyWKey value, often with the option's value appended on the
		/// same line; any extra values go on the lines that follow.
		/// </summary>
		public void SavePlotDef (string strFile, bool bHoldName)
		{
			int i;
			int j;
			string strLocFile;
			string strBackFileUnderCheck;

			ArrayList MultiSelList = null;
			// An empty name stops here before any file is created, so nothing is written and the
			// name is not held; the message shows only the prefix and colon.
			if (strFile.Length == 0)
				{
				MessageBox.Show("No savefile specified" + ":" + strFile);
				return;

				}

			// StreamWriter creates or overwrites the file at strFile; it stays open until the
			// Close at the end of the method.
			StreamWriter file = new System.IO.StreamWriter(strFile);

			// IPW and IPH are set from the window's client area minus one before any box is
			// written, because CheckWritBox divides box coordinates by them; an 800 by 600 client
			// area gives IPW 799 and IPH 599.
			IPW = fPlot.ClientSize.Width - 1;
			IPH = fPlot.ClientSize.Height - 1;
			//For MDA databases no info is written because most of it is available in
			//MDA_DB.DEF on load.
            if (!PM.DBI.IsMDA)
                file.WriteLine (fMain.strKW[(int)KeyWKey.IsMDA]);

            // For Access or Excel sources only the file path is saved. If the path starts with the
            // default database folder as returned by AddBackSlash, that folder text is removed so
            // the file is stored by a name relative to it; for example, with that folder as
            // C:\Data\ and a file C:\Data\sales.mdb, the line holds sales.mdb.
            if (PM.DBI.IDatabaseType == MDGenSubs.DBAccessType.Microsoft_Access || PM.DBI.IDatabaseType == MDGenSubs.DBAccessType.Excel) {
                strLocFile = PM.DBI.strDbFile;
                strBackFileUnderCheck = MDAGSubs.AddBackSlash(fMain.Pref.DefMDA_DB_Dir);
                if (strLocFile.StartsWith(strBackFileUnderCheck)) {
                    strLocFile = strLocFile.Replace(strBackFileUnderCheck, "");
                }
                file.WriteLine(fMain.strKW[(int)KeyWKey.DB] + strLocFile);
            }
            else if (PM.DBI.IDatabaseType == MDGenSubs.DBAccessType.SQL_Server) {
                 // SQL Server sources write this keyword line and then four more lines:
                 // authentication type, server, database, and then either user name and password
                 // or two single-space lines, so the block has the same line count either way.
                 file.WriteLine(fMain.strKW[(int)KeyWKey.SQLServerDatabase]);
                 file.WriteLine( PM.DBI.IAuthType.ToString());
                 file.WriteLine(PM.DBI.strServer);
                 file.WriteLine(PM.DBI.strDatabase);
                 if(PM.DBI.bWriteUsernamePassword ) {
                        file.WriteLine(PM.DBI.strUsername );
                        file.WriteLine(PM.DBI.strPassword );
                 }
                 else {
                     file.WriteLine(" ");
                     file.WriteLine(" ");
                 }

            }
                        
			//Onle output non-default options... to leave open the possibility of changes in defaults

			file.WriteLine(fMain.strKW[(int)KeyWKey.PlotTypeFlags] + ((int)PM.IPTy).ToString());
	        // Only tabular settings other than 3 are written; the plot type code on the line above
	        // is always written, as its integer value.
	        if (PS.ITabular != 3)
				file.WriteLine(fMain.strKW[(int)KeyWKey.ITabular] + PS.ITabular.ToString());
            if (PS.bTabularUnderneathOrderReverse)
                file.WriteLine(fMain.strKW[(int)KeyWKey.TabOrdRev]);

            // Database-backed plots save the table or view, then keyword-led lists of selection
            // field names, selected values, multi-selections, measures and columnar fields; MDA
            // plots instead save element selections for each dimension in the else branch.
            if (!PM.DBI.IsMDA)	{			//For databases
				file.WriteLine(fMain.strKW[(int)KeyWKey.Table] + PS.CIS.strTableOrView);
				file.WriteLine(fMain.strKW[(int)KeyWKey.SelRecordFieldNames]);
				// Each list entry goes on its own line through ToString; an empty list leaves just
				// its keyword line.
				for (i = 0; i < PS.CIS.SelectionFlds.Count; i++)
					file.WriteLine(PS.CIS.SelectionFlds[i].ToString());

				file.WriteLine(fMain.strKW[(int)KeyWKey.SelRecordSelections]);
				for (i = 0; i < PS.CIS.SelectionFldVals.Count; i++)
					file.WriteLine(PS.CIS.SelectionFldVals[i].ToString());

                // bMultiSelectFld and MultiSelectFlds are indexed in step with SelectionFlds. For
                // each flagged field, a keyword line carrying the field name is followed by every
                // value in that field's list. For example, if only field 2 of 3 is flagged and its
                // list holds East and West, three lines are written.
                if (PS.CIS.bMultiSelectOn) {
                    for (i = 0; i < PS.CIS.SelectionFlds.Count; i++) {
                        if (PS.CIS.bMultiSelectFld[i]) {
                            file.WriteLine(fMain.strKW[(int)KeyWKey.MultiSelectSel] + PS.CIS.SelectionFlds[i].ToString());
                            MultiSelList = PS.CIS.MultiSelectFlds[i];
                            for (j = 0; j < MultiSelList.Count; j++) {
                                file.WriteLine(MultiSelList[j].ToString());
                            }
                        }
                    }
                }

                file.WriteLine(fMain.strKW[(int)KeyWKey.SelMeasureFieldNames]);
				for (i = 0; i < PS.CIS.SelMeasures.Count; i++)
					file.WriteLine(PS.CIS.SelMeasures[i].ToString());

                // Columnar fields are written only when the plot is not a grid cross-tab.
                if (!PS.bGridCrossTab) {
                    file.WriteLine(fMain.strKW[(int)KeyWKey.SelColumnarDeGroup]);
                    for (i = 0; i < PS.CIS.SelColumnarFlds.Count; i++)
                        file.WriteLine(PS.CIS.SelColumnarFlds[i].ToString());
                }

                if (!PS.bCIDB_Heading)
                    file.WriteLine(fMain.strKW[(int)KeyWKey.DoNotCreateHeaderFooter]);
                // The four strings below are always written after the keyword, even when empty, in
                // the order strPPs, strPGs, strPPages, strCGs.
                file.WriteLine(fMain.strKW[(int)KeyWKey.CIDBPPsPG]);
				file.WriteLine(PS.CIS.strPPs);
				file.WriteLine(PS.CIS.strPGs);
				file.WriteLine(PS.CIS.strPPages);
				file.WriteLine(PS.CIS.strCGs);

			}
			else {				//Only for MDA
				int e, s;
				string EtitFile;
				// Dimensions and their elements are numbered from 1. Each dimension gets a keyword
				// line carrying its number, then one line per element with the EtitSel text and
				// the Ise value joined by the "/~*&=" marker. With 2 dimensions of 3 and 4
				// elements, 2 keyword lines and 7 element lines are written.
				for (e = 1; e <= NDim(); e++) {
					file.WriteLine(fMain.strKW[(int)KeyWKey.DimEtitTab] + e.ToString());
					for (s = 1; s <= Nse(e); s++) {
						EtitFile = EtitSel(s, e) + "/~*&=" + fMain.MD.Ise(s, e);		//Adding titles also. Skip if this makes a mess.
						file.WriteLine(EtitFile);
					}
				}
				if (PS.bEleTitAttributes)
					file.WriteLine(fMain.strKW[(int)KeyWKey.ITitleIt]);
			}

			//General Plot options

			file.WriteLine(fMain.strKW[(int)KeyWKey.IAxisDim]);
			// IAxisDim and IX are written from index 1 to NDim, so index 0 of each is not saved;
			// each value goes on its own line under a keyword that is always written.
			for (i = 1; i <= NDim(); i++)
				file.WriteLine(PS.IAxisDim[i]);

            if (PS.bRowGroupsOn)
                file.WriteLine(fMain.strKW[(int)KeyWKey.RowGroupsOn]);

            if (PS.bColumnGroupsOn)
                file.WriteLine(fMain.strKW[(int)KeyWKey.ColumnGroupsOn]);

			file.WriteLine(fMain.strKW[(int)KeyWKey.IX]);
			for (i = 1; i <= NDim(); i++)
				file.WriteLine(PS.IX[i]);
			// The color order is written only when it differs from the defaults in fMain: either
			// the count differs or, for equal counts, any entry from 1 to NColors differs. With 8
			// colors matching the default count but IColorOrd[3] changed, the loop stops at 3 and
			// all 8 entries are written.
			bool bWriteColors = false;
			if (PS.NColors != fMain.NDefColors)
				bWriteColors = true;
			else {
				for (i = 1; i <= PS.NColors; i++) {
					if (PS.IColorOrd[i] != fMain.IDefColors[i]) {
						bWriteColors = true;
						break;
					}
				}
			}
			if (bWriteColors) {
				file.WriteLine(fMain.strKW[(int)KeyWKey.NColors] + PS.NColors.ToString());
				for (i = 1; i <= PS.NColors; i++)
					file.WriteLine(PS.IColorOrd[i]);
			}
			// A palette selection of 0 is not written.
			if (PS.IPalette != 0)
			{
                file.WriteLine(fMain.strKW[(int)KeyWKey.PaletteSelection] + PS.IPalette.ToString());
			}


			// Booleans are written through bool.ToString, which appends True or False to the
			// keyword.
			file.WriteLine(fMain.strKW[(int)KeyWKey.bLegTitColor] + PS.bLegTitColor.ToString());
			file.WriteLine(fMain.strKW[(int)KeyWKey.bTabColor] + PS.bTabColor.ToString());
			if (PS.IShadeFront == 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IShadeFront]);	//This is default... only save when it's zero
			if (PS.IShadeSides == 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IShadeSides]);	//This is default... only save when it's zero

            if (PS.bUseImagePPFillSelection)
                file.WriteLine(fMain.strKW[(int)KeyWKey.bUseImagePPFillSelection]);

            if (PS.IDropData == 1)								//This is default... only save when it's 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IDropData]);

			// Sort and selection-order settings are written only when positive, and ISortByTitle
			// only when nonzero. For ISortPiecesOnGroup1 only the bare keyword is written, without
			// its value.
			if (PS.ISortGroups > 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.ISortGroups] + PS.ISortGroups.ToString());
			if (PS.ISortPieces > 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.ISortPieces] + PS.ISortPieces.ToString());
            if (PS.ISortPiecesOnGroup1 > 0)
                file.WriteLine(fMain.strKW[(int)KeyWKey.ISortPiecesOnGroup1]);
			if (PS.IChgSelOrder > 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IChgSelOrder] + PS.IChgSelOrder.ToString());
            if (PS.ISortByTitle != 0)
                file.WriteLine(fMain.strKW[(int)KeyWKey.SortByTitle] + PS.ISortByTitle.ToString());


			if (PS.I3D != 1)									//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.I3D]);
			if (PS.I3DLegend != PS.I3D)									//This is default... only save when it is not the same as I3D
				file.WriteLine(fMain.strKW[(int)KeyWKey.I3DLegend] + PS.I3DLegend.ToString());
            if (!PS.bLargeLegendPiece)									//This is default... only save when it's false
                file.WriteLine(fMain.strKW[(int)KeyWKey.BLargeLegendPiece] + PS.bLargeLegendPiece.ToString());
			if (PS.bVerticalLegendDoubleSpace)							//This is default... only save when it's true
				file.WriteLine(fMain.strKW[(int)KeyWKey.BVLegendDblSpace] +  PS.bVerticalLegendDoubleSpace.ToString());
			if (PS.bVerticalLegendOrderReverse)							//This is default... only save when it's true
                file.WriteLine(fMain.strKW[(int)KeyWKey.BVLegendRevOrd]);


            if (PS.ILegendLocation != 1)								//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.ILegendLocation] + PS.ILegendLocation.ToString());

            // These proportions are taken against the PlotBox height and width, not the IPH and
            // IPW used by CheckWritBox. With LegendBox.ITop 120 and PlotBox.IHeight 480 the first
            // line is .25, because ".#####" keeps at most five decimals and drops the leading
            // zero.
            if (PS.ILegendLocation == 9) {				//9 is user placed legend
                file.WriteLine(fMain.strKW[(int)KeyWKey.LegendBoxProportion]);
                file.WriteLine(((double)PS.LegendBox.ITop / (double)PS.PlotBox.IHeight).ToString(".#####"));
                file.WriteLine(((double)PS.LegendBox.ILeft / (double)PS.PlotBox.IWid ).ToString(".#####"));
            }
			if (PS.IHeadingLocation != 1)								//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IHeadingLocation] + PS.IHeadingLocation.ToString());
            // Uses the same two-line layout as the legend, top then left, as fractions of PlotBox.
            if (PS.IHeadingLocation == 4) {				//4 is user placed heading
                file.WriteLine(fMain.strKW[(int)KeyWKey.HeadingProp]);
                file.WriteLine(((double)PS.HeadingBox.ITop / (double)PS.PlotBox.IHeight).ToString(".#####"));
                file.WriteLine(((double)PS.HeadingBox.ILeft / (double)PS.PlotBox.IWid).ToString(".#####"));
            }

			if (PS.IMinorTicks != 1)							//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IMinorTicks] + PS.IMinorTicks.ToString());
			if (PS.IMinorTicks2 != 1)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IMinorTicks2] + PS.IMinorTicks2.ToString());
			if (PS.IScaleGridLines != 1)						//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IScaleGridLines] + PS.IScaleGridLines.ToString());
			if (PS.IScaleGridLines2 != 1)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IScaleGridLines2] + PS.IScaleGridLines2.ToString());
			if (PS.InternalMargin != 1)						//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.InternalMargin] + PS.InternalMargin.ToString());
			if (PS.IUseOutlineColor == 1)						//This is default... only save when it's 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IUseOutlineColor] + PS.IUseOutlineColor.ToString());
			// The outline color is always written, as a signed ARGB integer from ToArgb, which
			// Color.FromArgb turns back into the same color; opaque black is -16777216.
			file.WriteLine(fMain.strKW[(int)KeyWKey.IOutlineColor] + PS.OutlineColor.ToArgb().ToString());

			// These four line settings are written on every save, whatever their values.
			file.WriteLine(fMain.strKW[(int)KeyWKey.BUseLineTypes] + PS.bUseLineTypes.ToString());
			file.WriteLine(fMain.strKW[(int)KeyWKey.BUseLineMarks] + PS.bUseLineMarks.ToString());
			file.WriteLine(fMain.strKW[(int)KeyWKey.ILineThickness] + PS.ILineThickness.ToString());
			file.WriteLine(fMain.strKW[(int)KeyWKey.BUseCurvedLines] + PS.bUseCurvedLines.ToString());

			if (PS.IScale != 1)									//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IScale] + PS.IScale.ToString());
			// Saves the second-scale axis number, then maps it through IAxisDim to a dimension.
			// Each element of that dimension whose ISeF_ScaleTwo bit is set is written as title,
			// marker and IseDBP index. The bit is looked up by the element's IseDBP index, not by
			// its position.
			if (PS.IScale == 3) {						//When biplot need to save ScaleTwo settings
				file.WriteLine(fMain.strKW[(int)KeyWKey.IScale2Axis] + PS.IScale2Axis.ToString());
				int wDim;
				wDim = PS.IAxisDim[PS.IScale2Axis];
				for (int ie = 1; ie <= Nse(wDim); ie++) {
					if (PS.ISeF_ScaleTwo.Get(MD.IseDBP(ie, wDim)))
						file.WriteLine(EtitSel(ie, wDim) + "/~*&=" + fMain.MD.IseDBP(ie, wDim));
				}
			}

			if (PS.IncludeZero1 != 1)							//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IncludeZero1]);
			if (PS.IncludeZero2 != 1)							//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IncludeZero2]);
			if (PS.ISuppressFirstScale == 1)					//This is default... only save when it's 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.ISuppressFirstScale]);	
			if (PS.IScaleAcrossAllPlots == 1)					//This is default... only save when it's 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.IScaleAcrossAllPlots]);	
			if (PS.ISuppressBiscaleLabels == 1)					//This is default... only save when it's 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.ISuppressBiscaleLabels]);	

            // Each call writes a scale's user settings block only if one of its values differs
            // from its default; see CheckWriteScale.
            CheckWriteScale(1, file, fMain.strKW[(int)KeyWKey.UserScaleParameters1]);
            CheckWriteScale(2, file, fMain.strKW[(int)KeyWKey.UserScaleParameters2]);

			if (PS.IDecPlcMeth != 1)							//This is default... only save when it's not 1
					file.WriteLine(fMain.strKW[(int)KeyWKey.IDecPlcMeth] + PS.IDecPlcMeth.ToString());
			// Method 2 writes one decimal-place count per scale under a bare keyword. Method 3
			// appends the dimension to the same IDecPlcMeth2 keyword and writes one NDP value for
			// each element of that dimension, looked up by IseDBP index.
			if (PS.IDecPlcMeth == 2) {
					file.WriteLine(fMain.strKW[(int)KeyWKey.IDecPlcMeth2]);
					file.WriteLine(PS.NDecPlcScale1.ToString());
					file.WriteLine(PS.NDecPlcScale2.ToString());
			}
			else if (PS.IDecPlcMeth == 3)
			{
				file.WriteLine(fMain.strKW[(int)KeyWKey.IDecPlcMeth2] + PS.IDPDim.ToString());
				for (i = 1; i <= Nse(PS.IDPDim); i++)
					file.WriteLine(NDP(MD.IseDBP(i, PS.IDPDim)).ToString());
			}
			if (PS.IUseDataFactor != 0)								//This is default... only save when it's not 0
				file.WriteLine(fMain.strKW[(int)KeyWKey.IUseDataFactor] + PS.IUseDataFactor.ToString());
			if (PS.DataFactor != 1)								//This is default... only save when it's not 1
				file.WriteLine(fMain.strKW[(int)KeyWKey.DataFactor] + PS.DataFactor.ToString());
			// If either scale factor is not 1, both are written under one keyword.
			if (PS.DataFactorScale1 != 1 || PS.DataFactorScale2 != 1)
			{
				file.WriteLine(fMain.strKW[(int)KeyWKey.IUseDataFactor2]);
				file.WriteLine(PS.DataFactorScale1.ToString());
				file.WriteLine(PS.DataFactorScale2.ToString());
			}
			// Data factors for each element use the same shape as the decimal places for each
			// element: the dimension on the keyword line, then one value per element by IseDBP
			// index.
			if (PS.IUseDataFactor == 3)
			{
                file.WriteLine(fMain.strKW[(int)KeyWKey.IUseDataFactor3] + PS.IDataFactorDim.ToString());
				for (i = 1; i <= Nse(PS.IDataFactorDim); i++)
					file.WriteLine(DataFactor(MD.IseDBP(i, PS.IDataFactorDim)).ToString());
			}
			if (PS.IUseShadetoColor != 0)							//This is default... only save when it's not 0
				file.WriteLine(fMain.strKW[(int)KeyWKey.IUseShadetoColor]);
			// The Color == operator also compares whether a color is a named color, so a black
			// built from ARGB values counts as different from Color.Black and is written.
			if (PS.PlotPieceShadeToColor != Color.Black)							//This is default... only save when it's not black
				file.WriteLine(fMain.strKW[(int)KeyWKey.PlotPieceShadeToColor] + PS.PlotPieceShadeToColor.ToArgb().ToString());
			if (PS.IGradientDirection != 2)							//This is default... only save when it's not 2
				file.WriteLine(fMain.strKW[(int)KeyWKey.IGradientDirection] + PS.IGradientDirection.ToString());

			// Each of the eight boxes is written only when it differs from PS.PlotAreaBox; the
			// second keyword of each pair leads the picture lines when a box has a picture file.
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.OPlotBox], fMain.strKW[(int)KeyWKey.PlotBoxUserPos], PS.PlotBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.ILegendBox], fMain.strKW[(int)KeyWKey.LegendBoxUserPos], PS.InternalMarginBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.LegendStuffBox], fMain.strKW[(int)KeyWKey.LegendUserPos], PS.LegendBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.FrameBox], fMain.strKW[(int)KeyWKey.FrameBoxUserPos], PS.FrameBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.TabularUnderBox], fMain.strKW[(int)KeyWKey.TabularUnderUserPos], PS.TabularUnderBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.XAxisBox], fMain.strKW[(int)KeyWKey.XAxisBoxUserPos], PS.XAxisBox);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.Scale1Box], fMain.strKW[(int)KeyWKey.Scale1BoxUserPos], PS.Scale1Box);
			CheckWritBox(file, fMain.strKW[(int)KeyWKey.Scale2Box], fMain.strKW[(int)KeyWKey.Scale2BoxUserPos], PS.Scale2Box);

            if (!PS.bPlotBox2)
                file.WriteLine(fMain.strKW[(int)KeyWKey.NoPlotBox2]);

			// The heading font is always written; the other fonts are written only when they
			// differ from PS.fntBase.
			WritFont(file, fMain.strKW[(int)KeyWKey.FntHeading], PS.fntPageHeading);
			CheckWritFont(file, fMain.strKW[(int)KeyWKey.FntLegend], PS.fntLegend);
			CheckWritFont(file, fMain.strKW[(int)KeyWKey.FntScale], PS.fntScale);
			CheckWritFont(file, fMain.strKW[(int)KeyWKey.FntXAxis], PS.fntXAxis);
			CheckWritFont(file, fMain.strKW[(int)KeyWKey.FntTable], PS.fntTabular);

			if (PS.IPlotGroupDirection != 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IPlotGroupDirection] + PS.IPlotGroupDirection.ToString());
			if (PS.NPGTitleSuppression != 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.PGTitleSuppression] + PS.NPGTitleSuppression.ToString());

            i = 0;
            // i counts annotations from 0 so that each position line can name its annotation.
            // Every annotation writes its text block and its font if that differs from the base
            // font. Position types 1 and 2 also write a line from keyword slot 134 or 135 with the
            // index appended, followed by IPosLRC; other position values write no position lines.
            foreach (AnnotationClass Ann in PS.Annotations) {
                WritAnnotation(file, fMain.strKW[(int)KeyWKey.Annotation], fMain.strKW[(int)KeyWKey.AnnotationDetail], Ann);
                CheckWritFont(file, fMain.strKW[(int)KeyWKey.FntAnnotation], Ann.fntCls);
                if (Ann.IPosition == 1) {
                    file.WriteLine(fMain.strKW[134] + i.ToString());
                    file.WriteLine(Ann.IPosLRC.ToString());
                }
                else if (Ann.IPosition == 2) {
                    file.WriteLine(fMain.strKW[135] + i.ToString());
                    file.WriteLine(Ann.IPosLRC.ToString());
                }
                i++;
            }

			//i-th element of MarkOrd must be equal to (i+1) mod MaxMarkTypes (or 0 for MaxMarkTypes-1)
			bool bWriteMarkOrd;

			bWriteMarkOrd = false;
            // With MaxMarkTypes of 5 the default order is 1, 2, 3, 4, 0. Any other entry causes
            // the whole array to be written, one value per line starting at index 0.
            for (i = 0; i < frmMain.MaxMarkTypes; i++) {
                if (PS.MarkOrd[i] != ((i + 1) % frmMain.MaxMarkTypes)) {
                    bWriteMarkOrd = true;
                    break;
                }
            }
            if (bWriteMarkOrd) {
                file.WriteLine(fMain.strKW[(int)KeyWKey.MarkOrd]);
                for (i = 0; i < frmMain.MaxMarkTypes; i++)
                    file.WriteLine(PS.MarkOrd[i].ToString());
            }
			bool bWriteLineTypeOrd;

			bWriteLineTypeOrd = false;
			// Line types use the same default-order check and layout, against MaxLineTypes.
			for (i = 0; i < frmMain.MaxLineTypes; i++)
			{
				if (PS.LineTypeOrd[i] != ((i + 1) % frmMain.MaxLineTypes))
				{
					bWriteLineTypeOrd = true;
					break;
				}
			}
            if (bWriteLineTypeOrd) {
                file.WriteLine(fMain.strKW[(int)KeyWKey.LineTypeOrd]);
                for (i = 0; i < frmMain.MaxLineTypes; i++)
                    file.WriteLine(PS.LineTypeOrd[i].ToString());
            }
            // The fill-type flag and fill style group are always written.
            file.WriteLine(fMain.strKW[(int)KeyWKey.UseFillTypes] + PS.bUseFillTypes.ToString());
            file.WriteLine(fMain.strKW[(int)KeyWKey.UseFillStyle] + PS.IFillStyleGroup.ToString());


			if (PS.bFillTypesBlack)
                file.WriteLine(fMain.strKW[(int)KeyWKey.IgnoreFillTypeColor]);

			bool bWriteFillTypeOrd;

			bWriteFillTypeOrd= false;
			// Fill types use the same default-order check, against MaxFillTypes.
			for (i = 0; i < frmMain.MaxFillTypes; i++)
			{
				if (PS.FillTypeOrd[i] != ((i + 1) % frmMain.MaxFillTypes))
				{
					bWriteFillTypeOrd = true;
					break;
				}
			}
			if (bWriteFillTypeOrd)
			{
				file.WriteLine(fMain.strKW[(int)KeyWKey.FillTypeOrd]);
				for (i = 0; i < frmMain.MaxFillTypes; i++)
					file.WriteLine(PS.FillTypeOrd[i].ToString());
			}
			// When IMPP is positive, the inner margin on the keyword line is followed by the
			// horizontal count, the vertical count and the current plot counter, then a separate
			// keyword line for bAnnoContaining.
			if (PS.IMPP > 0)
				{
				file.WriteLine(fMain.strKW[(int)KeyWKey.InnerInternalMargin] + PS.InnerInternalMargin.ToString());
				file.WriteLine(PS.NMPPHorz.ToString());
				file.WriteLine(PS.NMPPVert.ToString());
				file.WriteLine(PM.ICntPlot.ToString());		//Write the starting plot number
				file.WriteLine(fMain.strKW[(int)KeyWKey.BAnnoContaining] + PS.bAnnoContaining.ToString());
				}
			if (PS.bAverageLines)
                file.WriteLine(fMain.strKW[(int)KeyWKey.AverageLines]);
			if (PS.bStdDevLines)
                file.WriteLine(fMain.strKW[(int)KeyWKey.StdDevLines]);
			if (PS.bTrendLines)
                file.WriteLine(fMain.strKW[(int)KeyWKey.TrendLines]);
            if (!PS.bDisplayStatLineLabels)
                file.WriteLine(fMain.strKW[(int)KeyWKey.StatLinesWithoutLabels]);
			if (PS.IStatLineAss != 1)
				file.WriteLine(fMain.strKW[(int)KeyWKey.IStatLineAss] + PS.IStatLineAss.ToString());
			// Only one percentage keyword is written; when both flags are set, the plot-group
			// percentage is written.
			if (PS.bPercentOfPlotGroupPlot)
                file.WriteLine(fMain.strKW[(int)KeyWKey.PercentOfPlotGroup]);
			else if (PS.bPercentOfPagePlot)
                file.WriteLine(fMain.strKW[(int)KeyWKey.PercentOfPage]);
			if (!PS.bDisplayStatLineValues)
                file.WriteLine(fMain.strKW[(int)KeyWKey.StatLinesWithoutStats]);
			// Depth values are written, on two lines after the keyword, only when depth is not the
			// default.
			if (!PS.bDepthDefault)
			{
				file.WriteLine(fMain.strKW[(int)KeyWKey.Depth]);
				file.WriteLine(PS.IDepthUp.ToString());
				file.WriteLine(PS.IDepthRight.ToString());
			}
			if (!PS.bMarkScale2PlotGroups)
				file.WriteLine(fMain.strKW[(int)KeyWKey.NotMarkPlotGroups]);

			// Explosion is saved only for pie plots. IPieExplode 2 adds the axis and the elements
			// flagged in ISeF_ExplodedPie, in the same title, marker and index form as the
			// second-scale elements.
			if (PM.IPTy == PlotTypeCode.Pies && PS.IPieExplode != 0)
			{
				file.WriteLine(fMain.strKW[(int)KeyWKey.Exploded] + PS.IPieExplode.ToString());
				if (PS.IPieExplode == 2)
				{
					file.WriteLine(fMain.strKW[(int)KeyWKey.ExplodedAxis] + PS.IExplodeAxis.ToString());
					int wDim;
					wDim = PS.IAxisDim[PS.IExplodeAxis];
					for (int ie = 1; ie <= Nse(wDim); ie++)
					    if (PS.ISeF_ExplodedPie.Get(MD.IseDBP(ie, wDim)))
						    file.WriteLine(EtitSel(ie, wDim) + "/~*&=" + fMain.MD.IseDBP(ie, wDim));
				}
			}
		 	if (PS.IXAxisLines > 0)
				file.WriteLine(fMain.strKW[(int)KeyWKey.XAxisLines] + PS.IXAxisLines.ToString());

			if (!PS.bTTCPercentPlotOverride)
                file.WriteLine(fMain.strKW[(int)KeyWKey.RemoveTTC_for_Percentage]);

			//Top Text, Computer Text defaults
			if (PS.ITTC != 0)
				{
				file.WriteLine(fMain.strKW[(int)KeyWKey.TopNotDefault] + PS.ITTC.ToString());
				}

			// The TTCAll text is written with its leading flag only when it is non-empty. The
			// scale pair is written when either string is non-empty, so an empty one becomes an
			// empty line.
			if (PS.strTTCAll.Length > 0)
				{
                file.WriteLine(fMain.strKW[(int)KeyWKey.TTCAll]);
				file.WriteLine(PS.strTTCAll);
				file.WriteLine(PS.bTTCAllLeading.ToString());
				}
			if (PS.strTTCScale1.Length > 0 || PS.strTTCScale2.Length > 0)
				{
				file.WriteLine(fMain.strKW[(int)KeyWKey.TTCScale]);
				file.WriteLine(PS.strTTCScale1);
				file.WriteLine(PS.strTTCScale2);
				file.WriteLine(PS.bTTCScale1Leading.ToString());
				file.WriteLine(PS.bTTCScale2Leading.ToString());
				}


			// When ITTC is 3, the dimension goes on the keyword line, then its leading flag, then
			// one text per element taken from strTTCDim at that element's IseDBP index.
			if (PS.ITTC == 3)
				{
				file.WriteLine(fMain.strKW[(int)KeyWKey.TTCTab] + PS.ITTCDim.ToString());
				file.WriteLine(PS.bTTCDimLeading.ToString());
				for (i = 1; i <= Nse(PS.ITTCDim); i++)
					file.WriteLine(PS.strTTCDim[MD.IseDBP(i, PS.ITTCDim)]);
				}

			// Tabular and CET plots each add their own layout block. Tabular row-title and column
			// widths follow only when user sizes are on, while CET always writes both of its break
			// counts.
			if (PM.IPTy == PlotTypeCode.Tabular)
				{
                file.WriteLine(fMain.strKW[(int)KeyWKey.IOTab] + PS.ITabPlotLayout.ToString());

                file.WriteLine(fMain.strKW[(int)KeyWKey.UserSizes] + PS.bTabularUserSizes.ToString());
				if (PS.bTabularUserSizes)
					{
					file.WriteLine(PS.ITabRowTitleWidth.ToString());
					file.WriteLine(PS.ITabColumnWidth.ToString());
					}
				}
			else if (PM.IPTy == PlotTypeCode.CET )
				{
                file.WriteLine(fMain.strKW[(int)KeyWKey.IOCET] + PS.bCETTabList.ToString());
				file.WriteLine(PS.NCETVertBreaks.ToString());
				file.WriteLine(PS.NCETHorzBreaks.ToString());
				}

			// Closing flushes the buffered lines; the name is held only after the whole file has
			// been written.
			file.Close();
			if (bHoldName)
				PM.strSaveFile = strFile;

		}

		/// <summary>
		///  Check Scale values to see if they need to be written
		/// </summary>
		/// <param name="intScaleNum"></param>
		/// <param name="file"></param>
		/// <param name="KeyWord"></param>
		public void CheckWriteScale(int intScaleNum, StreamWriter file,  string KeyWord)
		{
			// Scale number 1 or 2 selects the fields; any other number writes nothing. A block is
			// written if the user-set flag is 1 or any of low, high or tick count is nonzero. The
			// flag goes on the keyword line, then low, high and tick count each on its own line,
			// which is what ReadScale reads back.
			if (intScaleNum == 1)
				{
				if (PS.IUserSetScale1 == 1 ||
					PS.UserSetLowValue1 != 0 ||
					PS.UserSetHiValue1 != 0 ||
					PS.IUserSetNTicks1 != 0)
					{
					file.WriteLine(KeyWord  + PS.IUserSetScale1.ToString());
					file.WriteLine(PS.UserSetLowValue1.ToString());
					file.WriteLine(PS.UserSetHiValue1.ToString());
					file.WriteLine(PS.IUserSetNTicks1.ToString());
					}
				}
			else if (intScaleNum == 2)
				{
				if (PS.IUserSetScale2 == 1 ||
					PS.UserSetLowValue2 != 0 ||
					PS.UserSetHiValue2 != 0 ||
					PS.IUserSetNTicks2 != 0)
					{
					file.WriteLine(KeyWord  + PS.IUserSetScale2.ToString());
					file.WriteLine(PS.UserSetLowValue2.ToString());
					file.WriteLine(PS.UserSetHiValue2.ToString());
					file.WriteLine(PS.IUserSetNTicks2.ToString());
					}
				}
		}

		/// <summary>
		/// Check the box to see if it deviates from the plot area box.
		/// Write the Box settings if it does
		/// </summary>
		/// <param name="file"></param>
		/// <param name="KeyWord"></param>
		/// <param name="KeyWordPicture"></param>
		/// <param name="mBox"></param>
		public void CheckWritBox(StreamWriter file, string KeyWord, string KeyWordPicture, MBx mBox)
		{
			// A box equal to PS.PlotAreaBox, judged by MBx.Equals, is skipped entirely, picture
			// lines included.
			if (!mBox.Equals(PS.PlotAreaBox))
			{
				file.WriteLine(KeyWord + mBox.bOff.ToString());
				file.WriteLine(mBox.IColor.ToArgb().ToString());
				file.WriteLine(mBox.IShade.ToString());
				file.WriteLine(mBox.ShadeToColor.ToArgb().ToString());
				file.WriteLine(mBox.bBox.ToString());
				file.WriteLine(mBox.boxOutlineColor.ToArgb().ToString());
				file.WriteLine(mBox.bUserPositioned.ToString());
				// Position and size are saved as fractions of IPH and IPW. With ITop 150 and IPH
				// 599 the line is .25042; ReadBox multiplies that back and truncates, giving 150.
				file.WriteLine(((double)mBox.ITop / (double)IPH).ToString(".#####"));
				file.WriteLine(((double)mBox.ILeft / (double)IPW).ToString(".#####"));
				file.WriteLine(((double)mBox.IHeight / (double)IPH).ToString(".#####"));
				file.WriteLine(((double)mBox.IWid / (double)IPW).ToString(".#####"));
				// The picture keyword, with bPicture appended, and the file name are written only
				// when a picture file is set.
				if (mBox.strPictureFile.Length > 0)
				{
					file.WriteLine(KeyWordPicture + mBox.bPicture.ToString());
					file.WriteLine(mBox.strPictureFile);
				}
			}
		}

		/// <summary>
		/// Check to see if fontClass differs from base font before writing
		/// </summary>
		/// <param name="file"></param>
		/// <param name="KeyWord"></param>
		/// <param name="fntCls"></param>
		public void CheckWritFont(StreamWriter file, string KeyWord, fontClass fntCls )
		{
			// Fonts equal to PS.fntBase by fontClass.Equals are left out.
			if (!fntCls.Equals(PS.fntBase))
				WritFont(file, KeyWord, fntCls);

		}

		/// <summary>
		/// Write out a font
		/// </summary>
		/// <param name="file"></param>
		/// <param name="KeyWord"></param>
		/// <param name="fntCls"></param>
		public void WritFont(StreamWriter file, string KeyWord, fontClass fntCls )
		{
			// The font name goes on the keyword line, followed by thirteen value lines: style,
			// size, four style flags, four colors as ARGB integers and three flags.
			file.WriteLine(KeyWord + fntCls.font.Name);
			file.WriteLine(fntCls.font.Style.ToString());
			file.WriteLine(fntCls.font.Size.ToString());
			file.WriteLine(fntCls.font.Bold.ToString());
			file.WriteLine(fntCls.font.Italic.ToString());
			file.WriteLine(fntCls.font.Underline.ToString());
			file.WriteLine(fntCls.font.Strikeout.ToString());
			file.WriteLine(fntCls.foreColor.ToArgb().ToString());
			file.WriteLine(fntCls.backColor.ToArgb().ToString());
			file.WriteLine(fntCls.backShadetoColor.ToArgb().ToString());
			file.WriteLine(fntCls.boxColor.ToArgb().ToString());
			file.WriteLine(fntCls.bBackColorTransparent.ToString());
			file.WriteLine(fntCls.bBackColorShadeto.ToString());
			file.WriteLine(fntCls.bBox.ToString());

		}

		/// <summary>
		/// Writes an annotation as two keyword-led blocks matching the two read methods. KeyWord
		/// leads the box top and left as fractions of PlotBox height and width, then the line count
		/// and the text. KeyWord2 leads the display and picture flags, the picture file, the size
		/// type, and the box height and width as plain integers.
		/// </summary>
		public void WritAnnotation(StreamWriter file,  string KeyWord, string KeyWord2, AnnotationClass Ann)
		{

			file.WriteLine(KeyWord);
			file.WriteLine(((double)Ann.Box.ITop / (double)PS.PlotBox.IHeight).ToString(".#####"));
			file.WriteLine(((double)Ann.Box.ILeft / (double)PS.PlotBox.IWid).ToString(".#####"));
			file.WriteLine(Ann.NLines.ToString());
			// Text goes out in one WriteLine, so any line breaks in it split it across file lines;
			// ReadAnnotation reads NLines lines back.
			file.WriteLine(Ann.Text);
			file.WriteLine(KeyWord2);
			file.WriteLine(Ann.bDisplayText.ToString());
			file.WriteLine(Ann.Box.bPicture.ToString());
			file.WriteLine(Ann.Box.strPictureFile);
			file.WriteLine(Ann.ISizeType.ToString());
			file.WriteLine(Ann.Box.IHeight.ToString()); 
			file.WriteLine(Ann.Box.IWid.ToString()); 
		}

		/// <summary>
		/// Reads the values and text lines that follow the first annotation keyword. The top and
		/// left fractions are stored in PerOffTop and PerOffLeft rather than converted to pixel
		/// positions. Text lines are joined with "\r\n" between them but not after the last: NLines
		/// 2 with lines A and B gives "A\r\nB", and NLines 0 or less leaves Text empty.
		/// </summary>
		public void ReadAnnotation(StreamReader file, ref AnnotationClass Ann)
		{
			string strRead = "";
			string strRead2 = "";
			int iPos = 0;
			// After each ReadSaveLine call the value used is taken from strRead2; strRead and iPos
			// are passed along but not read here.
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.Box.PerOffTop = MDAGSubs.ValDbl(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.Box.PerOffLeft = MDAGSubs.ValDbl(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.NLines = MDAGSubs.ValInt(strRead2);
			Ann.Text = "";
			for (int ai = 1; ai <= Ann.NLines; ai++)
			{
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				Ann.Text += strRead2;
				if (ai != Ann.NLines)
					Ann.Text += "\r\n";
			}
		}

		/// <summary>
		/// Reads the six lines after the second annotation keyword, in WritAnnotation's order.
		/// Convert.ToBoolean accepts the True or False text written by bool.ToString and throws
		/// FormatException on other text. The picture path goes through ChkAddDir with the default
		/// pictures folder before it is stored.
		/// </summary>
		public void ReadAnnotation2( StreamReader file, ref AnnotationClass Ann)
		{
			string strRead = "";
			string strRead2 = "";
			int iPos = 0;
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.bDisplayText = Convert.ToBoolean(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.Box.bPicture = Convert.ToBoolean(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			strRead2 = MDAGSubs.ChkAddDir(strRead2, fMain.Pref.DefPicturesDir);
			Ann.Box.strPictureFile = strRead2;
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.ISizeType = MDAGSubs.ValInt(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.Box.IHeight = MDAGSubs.ValInt(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			Ann.Box.IWid = MDAGSubs.ValInt(strRead2);
		}

		/// <summary>
		/// Read the scale if in the file...(thus wont stop default for printing)
		/// </summary>
		/// <param name="intScale"></param>
		/// <param name="file"></param>
		public void ReadScale(int intScale, StreamReader file )
		{
			string strRead = "";
			string strRead2 = "";
			int iPos = 0;

			// Reads low, high and tick count for scale 1 or 2. The IUserSetScale flag written on
			// the keyword line is not read here, and any other scale number reads no lines.
			if (intScale == 1)
			{
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.UserSetLowValue1 = MDAGSubs.ValDbl(strRead2);
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.UserSetHiValue1 =  MDAGSubs.ValDbl(strRead2);
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.IUserSetNTicks1 = MDAGSubs.ValInt(strRead2);
			}
			else if (intScale == 2)
			{
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.UserSetLowValue2 = MDAGSubs.ValDbl(strRead2);
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.UserSetHiValue2 =  MDAGSubs.ValDbl(strRead2);
				ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
				PS.IUserSetNTicks2 = MDAGSubs.ValInt(strRead2);
			}

		}

		/// <summary>
		/// Read the box data
		/// </summary>
		/// <param name="file"></param>
		/// <param name="mBox"></param>
		public void ReadBox(StreamReader file, ref MBx mBox)
		{
			string strRead = "";
			string strRead2 = "";
			int iPos = 0;

			// Reads the ten lines after a box keyword; the bOff value on the keyword line and any
			// picture lines are not read here. Fractions are multiplied by IPH or IPW and
			// truncated to int, so those fields must already hold the current plot size; .5 with
			// IPW 799 gives 399.
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.IColor = Color.FromArgb(MDAGSubs.ValInt(strRead2));
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.IShade = MDAGSubs.ValInt(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.ShadeToColor =  Color.FromArgb(MDAGSubs.ValInt(strRead2));
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.bBox = Convert.ToBoolean(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.boxOutlineColor =  Color.FromArgb(MDAGSubs.ValInt(strRead2));
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.bUserPositioned = Convert.ToBoolean(strRead2);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.ITop = (int)(MDAGSubs.ValDbl(strRead2) * (double)IPH);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.ILeft = (int)(MDAGSubs.ValDbl(strRead2) * IPW);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.IHeight = (int)(MDAGSubs.ValDbl(strRead2) * IPH);
			ReadSaveLine(file, ref strRead2, ref iPos, ref strRead);
			mBox.IWid = (int)(MDAGSubs.ValDbl(strRead2) * IPW);


		}


    }
}
