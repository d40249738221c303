using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ChartItDB;

namespace MDAccess
{
    /// <summary>
    /// The core of BasePlot: the state every part and plot type shares, the constructor, and the
    /// members the plot types override and the forms call. A plot draws in this order:
    /// SetupDatabase_Selections, SetRequiredValuesPreDrop, ReadData, SetRequiredValuesPostDrop,
    /// sort, max/min, drop zeros, SetDataScales, then DrawInit (fonts, boxes, legend and frame
    /// layout) and the Draw* parts.
    /// </summary>
    public partial class BasePlot
    {
        // ---------- Owners and settings
        public frmMain fMain;
        public frmPlot fPlot;
        public PlotSettings PS;
        public PermPlotSettings PM;
        public MDA.clsMDA MD;
        public MyGrid DG;                                   // grid plots only
        public DataTable DT = new DataTable();              // table shown or printed by grid plots

        // ---------- Data of the current page, 1-based [piece, group]
        public double[,] vData;
        public int[,] IDataU;                               // vData in pixels from the zero axis
        public int[] IEP = new int[frmMain.MaxDim + 1];     // database position per dimension of the cell read
        public string[] Image_Location;
        public double[] vHighD1, vHighD2, vHighD3, vHighD4; // largest value per element, for sorting by value
        public int[] IOrderXPG, IOrderXPP, IOrderOld;

        // ---------- Sizes: pieces, groups, fonts, surface
        public int NBars, NBGrps;
        public int IBGrpW, IBGrpSpc, IBarW, ITabUnderGrpW;
        public int ICW, ICH, ICTW;                          // base char width and height, tabular char width
        public int IPW, IPH;                                // client width and height less one pixel
        public int NumXAxisLines = 1;
        public int IXRadius, IYRadius, IZHeight;            // pies
        public int ICurrentX, ICurrentY;                    // where the last label went
        public string strHTit = "";                         // page heading
        public const int PlotPointSize = 10;

        // ---------- Scales
        public double ScalStr, ScalEnd, ScalIncr, VSpan, ValuPerUnit;
        public double ScalStr2, ScalEnd2, ScalIncr2, VSpan2, ValuPerUnit2;
        public double ScalStrUnits, ScalEndUnits, ScalStrUnits2, ScalEndUnits2;
        public int NTicks, NTicksNeg, NTicks2, NTicksNeg2;
        public int IZAxis, IZAxis2;                         // pixel of zero on scale 1 and 2
        public int IScaleWidth, IScaleWidth2;
        public int[] NBiScaleElements = new int[3];         // elements on scale 1 and 2
        public double dblDataMaxValu, dblDataMinValu, dblDataMaxValu2, dblDataMinValu2;
        public double dblDataMaxValuTotal, dblDataMinValuTotal;
        public double dblMaxValuT, dblMinValuT, dblMaxValuT2, dblMinValuT2;
        public double dblValu;
        public bool bExit;

        // ---------- Legend
        public int LegPieceWid, LegPieceHgt, LegPieceFntAvgWid, MaxLegTit;
        public int NLegLines, NLegTitPerLine;
        public bool bLegendOneLine;

        // ---------- Drawing tools
        public Pen mPen = new Pen(Color.Black);
        public Brush mBrush = new SolidBrush(Color.Black);
        public Font mFont = new Font("Arial", 9);

        // ---------- Mouse state read by frmPlot: 0 idle, 1 pressed, 2 moving; the others hold
        // the 1-based item under the mouse (0 none) or the 0-based page/annotation/line.
        public int IDragPlot, IDragLegend, IDragHeading, IDragFrame, IDragAnn;
        public int IDragAnnNumber, IDragMPP_Plot;
        public int IPPRemove, IPGRemove, IPageRemove, IScale2Mark, IStatLine;
        public int IPlotDone;

        public BasePlot(frmMain fMainI, frmPlot fPlotI)
        {
            fMain = fMainI;
            fPlot = fPlotI;
            MD = fMain.MD;
            PM = new PermPlotSettings(fMain);
            Set_Restore_Defaults();
            PS.IPalette = fMain.Pref.IPalette;      // the preferences' palette for newly defined plots
        }

        /// <summary>
        /// Draws the plot: data, scales, layout, frame, pieces, statistic lines, titles, heading,
        /// legend, tabular and annotations. When the layout does not fit and the no-fit preference
        /// is on, one retry is made without margin and with 8-point fonts.
        /// </summary>
        public virtual bool DrawPlot()
        {
            int iInd, iPlot = 0;
            bool bAllZeros = false, bSetNoFit = false;

            Cursor.Current = Cursors.WaitCursor;
            fMain.CP = this;
            try
            {
                if (!SetupDatabase_Selections()) return false;
                if (!SetRequiredValuesPreDrop()) return false;
                iInd = GetPlotNumber(ref iPlot);
                // With zero dropping on, all-zero pages are skipped; coming back to the first one
                // means every page is zero, so dropping is turned off.
                while (true)
                {
                    ReadData();
                    if (!SetRequiredValuesPostDrop()) return false;
                    if (PS.ISortPieces > 0 || PS.ISortGroups > 0) SortData();
                    if (PS.IScaleAcrossAllPlots == 1) GetMaxMinForAllPlots();
                    if (PS.IDropData == 1) DropZeroColRow();
                    if (PS.IScaleAcrossAllPlots == 0) GetMaxMinForPlot();
                    if (bAllZeros || PS.IDropData != 1 || dblDataMaxValuTotal != 0 || dblDataMinValuTotal != 0) break;
                    GetSelections();
                    NxtPlot();
                    if (GetPlotNumber(ref iPlot) == iInd)
                    {
                        bAllZeros = true;
                        PS.IDropData = 0;
                        MessageBox.Show("All Plots have Zero Data and were Dropped because the Drop Data option was on.\n" +
                            "The option has been turned off.", "All Plots have Zero Data.");
                    }
                }
                SetDataScales();
                SetNumDecPlaces();
                while (true)
                {
                    if (DrawInit())
                    {
                        if (!PS.bSuppressPlot)
                        {
                            DrawFrame();
                            DrawPieces();
                            DrawStatLines();
                            ReDrawFrameFront();
                            DrawTitles();
                        }
                        DrawHeadingLegend();
                        if (!PS.bSuppressPlot) DrawTabular();
                        DrawAnnotations();
                        break;
                    }
                    if (!fMain.Pref.bSetNoFit || bSetNoFit) break;
                    PS.InternalMargin = 0;
                    if (PS.IHeadingLocation != 4) PS.fntPageHeading.font = new Font(PS.fntPageHeading.font.FontFamily, 8);
                    if (PS.ILegendLocation != 9) PS.fntLegend.font = new Font(PS.fntLegend.font.FontFamily, 8);
                    PS.fntScale.font = new Font(PS.fntScale.font.FontFamily, 8);
                    PS.fntTabular.font = new Font(PS.fntTabular.font.FontFamily, 8);
                    PS.fntXAxis.font = new Font(PS.fntXAxis.font.FontFamily, 8);
                    bSetNoFit = true;
                }
                GetSelections();
                // A tabular turned off because it did not fit comes back for the next draw.
                if (PS.ITabularReset != 0) PS.ITabular = PS.ITabularReset;
            }
            catch
            {
                MessageBox.Show("An Unexpected error occurred during the creation of this plot.\n\nWrite a Savefile to get " +
                    "the current plot definition.", "Problem creating plot.");
                fMain.bDrawPlotErr = true;
            }
            Cursor.Current = Cursors.Default;
            return true;
        }

        /// <summary>
        /// Opens the plot's database and loads its selections. False when there is nothing to
        /// plot: the database does not open, it has fewer than two dimensions, or a dimension has
        /// no element selected.
        /// </summary>
        public virtual bool SetupDatabase_Selections()
        {
            if (!OpenDb(true)) return false;
            if (NDim() < 2) return false;
            if (!GetSelections()) return false;
            for (int J = 1; J <= NDim(); J++)
            {
                if (Nse(J) == 0) return false;
            }
            IX_Chk();
            return true;
        }

        /// <summary>Values a plot type needs before the data is read; the base needs none.</summary>
        public virtual bool SetRequiredValuesPreDrop()
        {
            return true;
        }

        /// <summary>Counts taken from the data just read: pieces, groups, elements per scale.</summary>
        public virtual bool SetRequiredValuesPostDrop()
        {
            SetCounts();
            return NBars > 0 && NBGrps > 0;
        }

        private void SetCounts()
        {
            NBars = Nse(PS.IAxisDim[1]);
            NBGrps = Nse(PS.IAxisDim[2]);
            NBiScaleElements[1] = 0;
            NBiScaleElements[2] = 0;
            if (PS.IScale == 3 && PS.ISeF_ScaleTwo != null)
            {
                NBiScaleElements[1] = CountBiScaleElements(1);
                NBiScaleElements[2] = CountBiScaleElements(2);
            }
        }

        /// <summary>Start, end, increment and ticks of scale 1, and of scale 2 on a bi-scale plot.</summary>
        public virtual void SetDataScales()
        {
            if (PS.IUserSetScale1 == 1) SetUserScale(1);
            else DataScale(dblMaxValuT, dblMinValuT, ref ScalIncr, ref ScalStr, ref ScalEnd, ref VSpan, ref NTicks, ref NTicksNeg);
            if (PS.IScale == 3)
            {
                if (PS.IUserSetScale2 == 1) SetUserScale(2);
                else DataScale(dblMaxValuT2, dblMinValuT2, ref ScalIncr2, ref ScalStr2, ref ScalEnd2, ref VSpan2, ref NTicks2, ref NTicksNeg2);
            }
        }

        /// <summary>
        /// Lays the plot out: the location box on the form (or printer page), font sizes, the plot
        /// and margin boxes with their backgrounds, main title, footnote, heading, tabular and
        /// x-axis boxes, the piece boxes, then the legend and the frame. False when the plot
        /// does not fit.
        /// </summary>
        public virtual bool DrawInit()
        {
            int I, M;

            IPW = fPlot.ClientSize.Width - 1;
            IPH = fPlot.ClientSize.Height - 1;
            fPlot.ScreenBox.SetLocation(0, 0, IPH, IPW);
            if (fPlot.bPrint) fPlot.PrintBox.CopyTo(fPlot.DisplayBox); else fPlot.ScreenBox.CopyTo(fPlot.DisplayBox);
            SetLocBox(PS.LocBox, PS.LocBox, fPlot.DisplayBox, PS.bFullForm);
            SetLocBox(PS.ScreenLocBox, PS.LocBox, fPlot.ScreenBox, PS.bFullForm);
            PS.PlotBox.SetLocation(0, 0, PS.LocBox.IHeight, PS.LocBox.IWid);

            SetFontSize(PS.fntBase);
            SetFontSize(PS.fntPageHeading);
            SetFontSize(PS.fntLegend);
            SetFontSize(PS.fntScale);
            SetFontSize(PS.fntXAxis);
            SetFontSize(PS.fntTabular);
            foreach (AnnotationClass Ann in PS.Annotations) SetFontSize(Ann.fntCls);
            ICW = PS.fntBase.AvgWidth;
            ICH = PS.fntBase.Height;
            ICTW = PS.fntTabular.AvgWidth;
            if (PS.bDepthDefault)
            {
                PS.IDepthUp = ICW;
                PS.IDepthRight = ICW;
            }

            M = Margin("");
            PS.InternalMarginBox.SetLocation(M, M, PS.PlotBox.IHeight - 2 * M, PS.PlotBox.IWid - 2 * M);
            // A location box turned off (multi-page's closing legend draw over the pages) is not painted.
            if (!PS.LocBox.bOff) PS.PlotBox.Draw();
            if (PS.bPlotBox2 && !PS.LocBox.bOff) PS.InternalMarginBox.Draw();

            SetCounts();
            PS.LegendPieceBoxes = NewBoxes(NBars);
            PS.TabularUnderLineBoxes = NewBoxes(NBars);
            PS.PlotGroupTitleBoxes = NewBoxes(NBGrps);
            PS.PlotPieceBoxes = new MBx[NBars + 1, NBGrps + 1];
            for (I = 1; I <= NBars; I++)
                for (int J = 1; J <= NBGrps; J++) PS.PlotPieceBoxes[I, J] = new MBx(this);
            PS.StatLineBoxes = new ArrayList();
            PS.Scale2MarkBoxes = new ArrayList();

            // Main title and footnote are the annotations placed at the top and bottom.
            PS.bMainTitle = HasMainTitle();
            PS.AnnFootnote = null;
            foreach (AnnotationClass Ann in PS.Annotations)
            {
                if (Ann.IPosition == 2) { PS.AnnFootnote = Ann; break; }
            }
            PS.bFootnote = PS.AnnFootnote != null;
            if (PS.bMainTitle) SetAnnotationSize(PS.AnnMain);
            if (PS.bFootnote) SetAnnotationSize(PS.AnnFootnote);

            SetHeading();

            // The tabular block sits on the bottom of the margin, above the footnote.
            PS.TabularUnderBox.ILeft = PS.InternalMarginBox.ILeft;
            PS.TabularUnderBox.IWid = PS.InternalMarginBox.IWid;
            PS.TabularUnderBox.IHeight = 0;
            if (PS.ITabular == 3)
            {
                PS.TabularUnderBox.IHeight = NBars * PS.fntTabular.Height;
                if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB) PS.TabularUnderBox.IHeight += PS.fntTabular.Height;
            }
            PS.TabularUnderBox.ITop = PS.InternalMarginBox.IBottom - PS.TabularUnderBox.IHeight;
            if (PS.bFootnote) PS.TabularUnderBox.ITop -= PS.AnnFootnote.Box.IHeight + PS.fntBase.Height;

            // Group titles run across, up, or at 45 degrees.
            PS.XAxisBox.IHeight = PS.fntXAxis.Height;
            if (PS.IPlotGroupDirection != 0)
            {
                int IMax = 0;
                for (I = 1; I <= NBGrps; I++)
                    IMax = Math.Max(IMax, (int)PS.PlotObj.MeasureString(EtitDispSel(I, PS.IAxisDim[2]), PS.fntXAxis.font).Width);
                PS.XAxisBox.IHeight = PS.IPlotGroupDirection == 1 ? IMax : (int)(IMax * Math.Sin(Math.PI / 4)) + PS.fntXAxis.Height;
            }

            // User-placed parts keep their place as fractions of the plot box.
            if (PS.FrameBox.bUserPositioned) PS.FrameBox.SetAbsLeftRightTopBottomFromPercentOffLeftRightTopBottom(PS.PlotBox);
            if (PS.ILegendLocation == 9) PS.LegendBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
            if (NBars == 0 || NBGrps == 0) return false;
            // A grid shows its table in the margin box; it has no legend or frame to fit.
            if (PM.IPTy == PlotTypeCode.Grid) return true;
            SetupLegend();
            return SetupFrame_PlotAreaBox();
        }

        /// <summary>Places LocBox on Surface by the percentage offsets of Pos (none when full form).</summary>
        private static void SetLocBox(MBx LocBox, MBx Pos, MBx Surface, bool bFullForm)
        {
            MBx Box = new MBx();
            Pos.CopyTo(Box);
            if (bFullForm) Box.PerOffLeft = Box.PerOffTop = Box.PerOffRight = Box.PerOffBottom = 0;
            Box.SetAbsLeftRightTopBottomFromPercentOffLeftRightTopBottom(Surface);
            LocBox.SetLocation(Box.ILeft, Box.ITop, Box.IHeight, Box.IWid);
        }

        private MBx[] NewBoxes(int N)
        {
            MBx[] Boxes = new MBx[N + 1];
            for (int I = 1; I <= N; I++) Boxes[I] = new MBx(this);
            return Boxes;
        }

        /// <summary>Line height and average character width of a font on the plot surface.</summary>
        public void SetFontSize(fontClass fntCls)
        {
            const string Sample = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            SizeF sz = PS.PlotObj.MeasureString(Sample, fntCls.font);
            fntCls.Height = (int)Math.Ceiling(sz.Height);
            fntCls.AvgWidth = Math.Max(1, (int)Math.Round(sz.Width / Sample.Length));
        }

        private void SetAnnotationSize(AnnotationClass Ann)
        {
            if (Ann.ISizeType == 0)
            {
                Ann.Box.IWid = (int)PS.PlotObj.MeasureString(Ann.Text, Ann.fntCls.font).Width;
                Ann.Box.IHeight = Ann.fntCls.Height;
            }
        }

        /// <summary>
        /// The heading names the page: for MDA data the current element of each page dimension,
        /// for table data the selections that built it. Its box is placed by IHeadingLocation:
        /// 1 centre, 2 left, 3 right, 4 where the user put it, 5 inside (takes no room).
        /// </summary>
        private void SetHeading()
        {
            strHTit = "";
            if (!MD.IsMDA)
            {
                if (PS.bCIDB_Heading) strHTit = fMain.CIDBCreator.strPlotSel;
                if (NDim() > 2) strHTit += MD.DimTit[PS.IAxisDim[3]] + ": " + EtitDispSel(PS.IX[PS.IAxisDim[3]], PS.IAxisDim[3]);
                strHTit = strHTit.TrimEnd('\n');
            }
            else
            {
                for (int J = FirstPageAxis(); J <= NDim(); J++)
                {
                    if (strHTit.Length > 0) strHTit += ",  ";
                    strHTit += EtitDispSel(PS.IX[PS.IAxisDim[J]], PS.IAxisDim[J]);
                }
            }
            SizeF sz = PS.PlotObj.MeasureString(strHTit, PS.fntPageHeading.font);
            PS.HeadingBox.IWid = strHTit.Length == 0 ? 0 : (int)sz.Width;
            PS.HeadingBox.IHeight = strHTit.Length == 0 ? 0 : strHTit.Split('\n').Length * PS.fntPageHeading.Height;
            if (PS.IHeadingLocation == 4)
            {
                PS.HeadingBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
                return;
            }
            PS.HeadingBox.ITop = PS.InternalMarginBox.ITop;
            if (PS.bMainTitle) PS.HeadingBox.ITop += PS.AnnMain.Box.IHeight + PS.fntBase.Height;
            if (PS.IHeadingLocation == 2) PS.HeadingBox.ILeft = PS.InternalMarginBox.ILeft;
            else if (PS.IHeadingLocation == 3) PS.HeadingBox.ILeft = PS.InternalMarginBox.IRight - PS.HeadingBox.IWid;
            else PS.HeadingBox.ILeft = (PS.PlotBox.IWid - PS.HeadingBox.IWid) / 2;
        }

        /// <summary>True when an annotation is placed as the main title; it becomes PS.AnnMain.</summary>
        public bool HasMainTitle()
        {
            PS.AnnMain = null;
            foreach (AnnotationClass Ann in PS.Annotations)
            {
                if (Ann.IPosition == 1) { PS.AnnMain = Ann; break; }
            }
            return PS.AnnMain != null;
        }

        /// <summary>
        /// First axis that pages: 3, or past the row and column group axes of a grid.
        /// </summary>
        private int FirstPageAxis()
        {
            int IAx = 3;
            if (PM.IPTy == PlotTypeCode.Grid)
            {
                if (PS.bRowGroupsOn) IAx++;
                if (PS.bColumnGroupsOn) IAx++;
            }
            return IAx;
        }

        /// <summary>
        /// Number of the current page, counting the first page axis fastest as NxtPlot steps;
        /// NPlots receives the number of pages.
        /// </summary>
        public int GetPlotNumber(ref int NPlots)
        {
            int IPlot = 1;
            NPlots = 1;
            for (int J = FirstPageAxis(); J <= NDim(); J++)
            {
                IPlot += (PS.IX[PS.IAxisDim[J]] - 1) * NPlots;
                NPlots *= Nse(PS.IAxisDim[J]);
            }
            return IPlot;
        }

        /// <summary>Shows "Plot n of m" in the position panel of the main window.</summary>
        public void DisplayPlotNumber()
        {
            int NPlots = 0;
            int IPlot = GetPlotNumber(ref NPlots);
            fMain.Info1(2, "Plot " + IPlot.ToString() + " of " + NPlots.ToString());
        }

        /// <summary>Data editing is a grid plot setting; other plots have no grid to edit.</summary>
        public virtual void AllowGridEditing()
        {
        }

        /// <summary>Exports the plot's data to Excel; grid plots export their table instead.</summary>
        public virtual void OutputExcel2()
        {
            fMain.OutputExcel();
        }

        // ---------- Menu handlers: the clicked item's position in its menu gives the dimension.

        private static int ItemIndex(object sender)
        {
            ToolStripItem it = (ToolStripItem)sender;
            return it.Owner.Items.IndexOf(it);
        }

        /// <summary>Selects the elements of the dimension picked in the Select Elements menu.</summary>
        public void Element_Select(object sender, EventArgs e)
        {
            int IDim = ItemIndex(sender) + 1;
            SelectElements(IDim);
            SetSelections();
            fMain.PlotChanged("Select Elements: " + MD.DimTit[IDim]);
        }

        /// <summary>Puts the picked dimension (or column, or None) on the page axis.</summary>
        public void PageAtr_Select(object sender, EventArgs e)
        {
            AxisSelect(sender, FirstPageAxis(), "Pages");
        }

        public void PGAtr_Select(object sender, EventArgs e)
        {
            AxisSelect(sender, 2, "Plot Groups");
        }

        public void PPAtr_Select(object sender, EventArgs e)
        {
            AxisSelect(sender, 1, "Plot Pieces");
        }

        public void RGAtr_Select(object sender, EventArgs e)
        {
            AxisSelect(sender, 3, "Row Groups");
        }

        public void CGAtr_Select(object sender, EventArgs e)
        {
            AxisSelect(sender, PS.bRowGroupsOn ? 4 : 3, "Column Groups");
        }

        /// <summary>
        /// MDA data swaps the picked dimension onto the axis; table data is rebuilt with the
        /// picked column (or None) on that axis.
        /// </summary>
        private void AxisSelect(object sender, int IAx, string strAxisTit)
        {
            ToolStripItem it = (ToolStripItem)sender;
            if (MD.IsMDA)
            {
                AxisDimAssign(IAx, ItemIndex(sender) + 1);
                fMain.PlotChanged(strAxisTit + ": " + it.Text);
            }
            else
            {
                RebuildCIDB(IAx, strAxisTit, it.Text, this, true);
            }
        }

        /// <summary>
        /// Puts column strNewValue on axis IAxis of the table data (swapping with the axis that had
        /// it) and rebuilds plot P's data; bPlotChanged records the change for undo and redraws.
        /// </summary>
        public bool RebuildCIDB(int IAxis, string strAxisTit, string strNewValue, BasePlot P, bool bPlotChanged)
        {
            fMain.CIDBCreator.CIS = P.PS.CIS;
            fMain.CIDBCreator.ReSelectDim(IAxis, strNewValue);
            P.PS.CIS = fMain.CIDBCreator.CIS;
            if (!RebuildCIDBA(P)) return false;
            if (bPlotChanged) fMain.PlotChanged(strAxisTit + ": " + strNewValue);
            return true;
        }

        /// <summary>
        /// Builds plot P's data again from its table selections through CIDBCreator, then sets up
        /// its dimension arrays, selections and axes for the new data.
        /// </summary>
        public bool RebuildCIDBA(BasePlot P)
        {
            fMain.CIDBCreator.CIS = P.PS.CIS;
            if (!fMain.CIDBCreator.CreateCIDB(P)) return false;
            P.SetDimAssociatedArrays();
            P.SetSelections();
            P.Initial_AxisDimAssign();
            P.MD.DBG.IsCIDBSetup = true;
            P.PS.IGotMaxMinForAllPlots = 0;
            return true;
        }
    }
}
