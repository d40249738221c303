/*
 * Starts the application and manages the plot windows of the main MDI form. Main stores the
 * command-line path and a code taken from its extension on the form, and InitMenu uses them to
 * open an Access database or prompt for a new form once preferences exist. Open forms live in
 * alPlotForms, with CF as the current form and CP as its current plot; AddForm, RemoveForm,
 * NewForm and SetAndRedrawLastForm keep these three in step. Opening a database runs
 * OpenMDAandCreatePlot and then OpenMDASetupPlot on CP. CnvtPlotTo swaps a plot's class but keeps
 * its settings objects, and InitGlobals fills the lookup tables, print settings and Pref used
 * elsewhere.
 */
using System;
using ChartItDB;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace MDAccess
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread. Only args[0] is
        /// examined, and its extension is matched case-insensitively through ToLower, so
        /// "Sales.MDB" becomes "sales.mdb" and gives code 1.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int ICommand = 0;      // 0 = New form, 1 = args ends in .mdb database file, 2 = .def, 3 = .pff
            string strInpFile;

            frmMain fMain = new frmMain();

            if (args.Length > 0)
            {
                strInpFile = args[0];

                if (strInpFile.ToLower().EndsWith(".mdb"))
                {
                    ICommand = 1;
                }
                else if (strInpFile.ToLower().EndsWith(".def"))
                {
                    ICommand = 2;
                }
                else if (strInpFile.ToLower().EndsWith(".pff"))
                {
                    ICommand = 3;
                }

                // The path is stored even when no extension matches; the code then stays 0.
                // InitMenu acts here only on 1 (open the database) and 0 (prompt for a new form).
                fMain.CommandLineInputFile = strInpFile;
                fMain.ICommandLine = ICommand;
            }

            // Blocks until the main form closes; all later work runs from the form's own events.
            Application.Run(fMain);

        }  // End Main.

        /// <summary>
        /// Reads Pref, so InitGlobals must already have created it. A limited-version check that
        /// reports the end disposes the main form and returns before preferences or any
        /// command-line file are handled.
        /// </summary>
        private void InitMenu()
        {
            if (bLimitedVersion == true)
            {
                MDA.clsCheckLimitedVersion ccl = new MDA.clsCheckLimitedVersion();

                if (ccl.CheckLimitedVersionEnd(bLimitedVersion))
                {
                    this.Dispose();
                    return;
                }
            }

            // The existence flag is stored on Pref before anything else reads it.
            Pref.bPreferencesFileExists = File.Exists(Pref.PreferencesFile);

            // With no preferences file, the user is shown the Preferences dialog modally before
            // any database or form is opened.
            if (Pref.bPreferencesFileExists == false)
            {
                Preferences frmPref = new Preferences(this);

                // The flag is tested again after the dialog is constructed, so default folder
                // names are filled in only if the constructor left it false.
                if (Pref.bPreferencesFileExists == false)
                {
                    frmPref.SetDefaultFolderNames();
                }

                frmPref.ShowDialog();
            }

            if (ICommandLine == 1)
            {
                // Builds the connection info straight from the command-line path, with no check
                // that the file exists.
                MDGenSubs.clsDBAccessInfo DBI = new MDGenSubs.clsDBAccessInfo();

                // The command-line file is an Access (.mdb) database.
                DBI.IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access;
                DBI.strDbFile = CommandLineInputFile;

                // A null form makes OpenMDAandCreatePlot add a new form. Passing false means the
                // user picks the plot type and elements instead of getting every element selected.
                OpenMDAandCreatePlot(DBI, false, null);

            }
            else if (ICommandLine == 0)
            {
                // Both values go by ref into PrmtForFormInfo through NewForm, so starting at 0
                // lets the prompt decide the open type and database type.
                int ILater = 0;
                int IOpenType = 0;

                NewForm(IOpenType, ILater);

            }
        }

        // Returns False if Canceling open after it returned True on frmSelect
        public bool OpenMDAandCreatePlot(MDGenSubs.clsDBAccessInfo DBI,
                                         bool bShowDefaultPlot,
                                         frmPlot curfPlot)
        {
            // Only whether curfPlot is null matters: when it is, AddForm makes a new form the
            // current CF. Either way the setup plot is built in CF.
            if (curfPlot == null)
            {
                AddForm();              // Adds Form and new CP
            }

            // The connection info is attached to CP's permanent settings before OpenMDASetupPlot,
            // which opens the database through CP.
            CF.GrpPlt.NewPlot(3, 0);       // Get base stuff to open setup plot for database infor
            CP.PM.DBI = DBI;

            // If the setup fails or is cancelled, a new form is removed without being disposed.
            // On an existing form only the setup plot is removed.
            if (OpenMDASetupPlot(bShowDefaultPlot) == false)
            {
                if (curfPlot == null)
                {
                    RemoveForm(CF, false);
                }
                else
                {
                    CF.GrpPlt.Plots.Remove(CP);
                    // After the setup plot is removed, CP falls back to the last remaining plot on
                    // the form. When none remain, CP is not reassigned.
                    if (CF.GrpPlt.Plots.Count > 0)
                        CP = CF.GrpPlt.GetPlot(CF.GrpPlt.Plots.Count - 1);
                }
                return false;
            }

            // The form is shown only after setup has succeeded, so a cancelled open never shows an
            // empty window.
            CF.MyShow();

            PlotChanged("Define a new Plot");

            return true;

        }   // End of OpenMDAandCreatePlot

        /// <summary>
        /// Runs in a fixed order: open the database, build the per-dimension arrays, choose
        /// elements, save the selections, then assign dimensions to axes. Each later step relies on
        /// the ones before it. Returns false only when the open fails or the plot-type choice is
        /// cancelled; the result of SelectElements is not checked.
        /// </summary>
        public bool OpenMDASetupPlot(bool bShowDefaultPlot)
        {
            // Open database and get Element and Dimension names
            if (CP.OpenDb(true) == false)
                return false;

            CP.SetDimAssociatedArrays();

            if (bShowDefaultPlot == true)
            {
                // Dimensions are numbered from 1 to MD.NDim inclusive, so with NDim 3 it calls
                // SelectAll(1), (2) and (3). With NDim 0 nothing is selected.
                for (int ID = 1; ID <= MD.NDim; ID++)
                    MD.SelectAll(ID);
            }
            else
            {
                if (CP.SelectPlotType() == false)
                    return false;

                CP.SelectElements(1);
            }

            // Runs on both branches, so the default-plot path and the user-choice path save their
            // selections the same way.
            CP.SetSelections();                   // Saves Default, Layout, Pages, All selections

            CP.Initial_AxisDimAssign();

            return true;

        }   // End of OpenMDASetupPlot

        /// <summary>
        /// Follows the same sequence as OpenMDASetupPlot but takes its selections from CIDBCreator.
        /// When the user chooses the plot type, no SelectElements step follows.
        /// </summary>
        public bool LoadCIDB(bool bShowDefaultPlot, frmPlot curfPlot)
        {
            // The creator's selection object is placed on the plot settings before OpenDb, because
            // OpenDb gets its information from that selection.
            CP.PS.CIS = CIDBCreator.CIS;

            if (CP.OpenDb(true) == false)       // Get info from MDA_CreatorDb selection
            {
                return false;
            }

            CP.SetDimAssociatedArrays();

            if (bShowDefaultPlot == true)
            {
                for (int ID = 1; ID <= MD.NDim; ID++)
                    MD.SelectAll(ID);
            }
            else
            {
                if (CP.SelectPlotType() == false)
                {
                    return false;
                }
            }
                
            CP.SetSelections();                   // Saves Default, Layout, Pages, All selections

            CP.Initial_AxisDimAssign();

            return true;

        }   // End of LoadCIDB

        /// <summary>
        /// MD.IsMDA picks which database object gets closed: the creator's object for non-MDA data,
        /// otherwise MD itself.
        /// </summary>
        public void CloseDb()
        {
            if (!MD.IsMDA)
                CIDBCreator.Dbo.CloseDB();      // CIDBCreator database
            else
                MD.DbClose();
        }

        /// <summary>
        /// Fills tables indexed from 1, so each array is sized one larger and slot 0 is either
        /// unused or, for fill styles, a separate black entry. MarkText and LineTypeText are not
        /// allocated here and must already hold at least 8 and 5 entries.
        /// </summary>
        public void InitGlobals()
        {
            bGlobalInited = true;

            //  Initialize globals

            NumKW = 136;                   // # of keywords for def file reading routines

            // Gives the database creator a reference back to this form.
            CIDBCreator.fMain = this;

            // PlotTypeTit is filled up to index 15 below, so MaxPlotTypes must be at least 15.
            PlotTypeTit = new string[MaxPlotTypes + 1];
            strKW = new string[NumKW + 1];

            // The help file path is the startup folder plus "\MDAHelp.chm". MD gets its own copy
            // of that path.
            DefAppDir = Application.StartupPath;
            Helpfile = Application.StartupPath + "\\MDAHelp.chm";
            MD.HelpFile = Helpfile;


            MarkText[0] = "X";
            MarkText[1] = "Square";
            MarkText[2] = "Triangle";
            MarkText[3] = "Circle";
            MarkText[4] = "Diamond";
            MarkText[5] = "HourGlass";
            MarkText[6] = "Cone";
            MarkText[7] = "Sideways HourGlass";
            LineTypeText[0] = "Solid";
            LineTypeText[1] = "Dash";
            LineTypeText[2] = "Dot";
            LineTypeText[3] = "DashDot";
            LineTypeText[4] = "DashDotDot";

            //  Set PlotType Titles to be used in Menu and title
            PlotTypeTit[0] = "unused";
            PlotTypeTit[1] = "Vertical Parallel Bars";
            PlotTypeTit[2] = "Vertical Stacked Bars";
            PlotTypeTit[3] = "Horizontal Parallel Bars";
            PlotTypeTit[4] = "Horizontal Stacked Bars";
            PlotTypeTit[5] = "Lines";
            PlotTypeTit[6] = "Layers";
            PlotTypeTit[7] = "Pies";
            PlotTypeTit[8] = "Grid Plot";
            PlotTypeTit[9] = "Vertical Parallel Bars with Line";
            // This slot is indexed by NumBasePlotMenuItems rather than a literal, so that constant
            // decides which title sits here.
            PlotTypeTit[NumBasePlotMenuItems] = "Vertical Stacked Bars with Line";
            PlotTypeTit[11] = "No Plot";
            PlotTypeTit[12] = "Scatter";
            PlotTypeTit[13] = "Bubble";
            PlotTypeTit[14] = "Tabular Plot";
            PlotTypeTit[15] = "CET - Cellular Efficiency Table";


            //  Set strKW() to be used in Read and Write routines

            strKW[1] = "/Database=";
            // Each keyword keeps its leading "/" and trailing "=", and its array index is the
            // number slKW maps it to below. The last index assigned must equal NumKW, here 136.
            strKW[2] = "/Elements_Selected=";
            strKW[3] = "/Plot_Type=";
            strKW[4] = "/Layout=";
            strKW[5] = "/Plot_Colors=";
            strKW[6] = "/Tabular=";

            strKW[7] = "/Margin=";
            strKW[8] = "/PlotBoxColor=";
            strKW[9] = "/FrameBoxColor=";
            // As with the titles, this slot's index comes from NumBasePlotMenuItems.
            strKW[NumBasePlotMenuItems] = "/LegendBoxColor=";
            strKW[11] = "/DropZeroData=";
            strKW[12] = "/SortGroups=";
            strKW[13] = "/SortPieces=";
            strKW[14] = "/SortChgSelOrd=";
            strKW[15] = "/DecPlcMeth=";
            strKW[16] = "/NDecPlc=";
            strKW[17] = "/IX_PlotPos=";
            strKW[18] = "/3D_Off=";

            strKW[19] = "/FarBackBox=";
            strKW[20] = "/InternalMarginBox=";
            strKW[21] = "/LegendBox=";
            strKW[22] = "/FrameBox=";
            strKW[23] = "/TabularUnderBox=";
            strKW[24] = "/UseOutlineColorOff=";
            strKW[25] = "/PlotPieceFrontShadeOff=";
            strKW[26] = "/PlotPieceSidesShadeOff=";

            strKW[27] = "/PageHeadingFont=";
            strKW[28] = "/LegendFont=";
            strKW[29] = "/ScaleFont=";
            strKW[30] = "/XAxisFont=";
            strKW[31] = "/TabularFont=";
            strKW[32] = "/AnnotationFont=";
            strKW[33] = "/AnnotationValues=";
            strKW[34] = "/LegendLocation=";
            strKW[35] = "/ScaleType=";
            strKW[36] = "/MinorTickMarks=";
            strKW[37] = "/ScaleGridLines=";   // starting with MDA 3.4.0 this is now 0..4
            strKW[38] = "/InternalMargin=";

            strKW[39] = "/OutlineColor=";
            strKW[40] = "/UseLineTypes=";          // MDA 3.0.0
            strKW[41] = "/UseLineMarks=";          // MDA 3.0.0
            strKW[42] = "/LineThickness=";         // MDA 3.0.0
            strKW[43] = "/LegendTextColor=";       // MDA 3.0.0
            strKW[44] = "/TabularTextColor=";       // MDA 3.0.0
            strKW[45] = "/BiScale=";           //MDA3.0.0

            strKW[46] = "/UseDataFactor=";    //MDA3.1.1
            strKW[47] = "/DataFactor=";        //MDA3.1.1
            strKW[48] = "/IncludeZero1Off=";   //MDA3.2.3
            strKW[49] = "/IncludeZero2Off=";   //MDA3.2.3
            strKW[50] = "/MinorTickMarks2=";   //MDA3.2.3
            strKW[51] = "/ScaleGridLines2=";   //MDA3.2.3 //MDA3.4.0 now 0..4
            strKW[52] = "/SuppressFirstScale=";
            strKW[53] = "/PPShadetoColor=";    // MDA 3.3.0
            strKW[54] = "/GradientDirection="; // MDA 3.3.0 ' Changed to Shade Direction later in frmConvert.ReadKeyWdLine
            strKW[55] = "/UserSetScale1=";     // MDA 3.3.2
            strKW[56] = "/UserSetScale2=";     // MDA 3.3.2
            strKW[57] = "/DataFactorScales=";  // MDA 3.3.2
            strKW[58] = "/SuppressBiscaleLabels="; // MDA 3.3.2
            strKW[59] = "/DataFactorDim=";     // MDA 3.3.5
            strKW[60] = "/ScaleAcrossAllPlots=";   // MDA 3.3.5
            strKW[61] = "/DisplayElementAttributes=";   // MDA 3.3.6
            strKW[62] = "/SqlDatabase=";   // MDA 3.4.0 note this is a write only keyword!  We never read this keyword

            strKW[63] = "/PlotGroupTitleDirection=";   // MDA 3.4.5
            strKW[64] = "/PlotGroupTitleBox=";         //MDA 3.4.5

            strKW[65] = "/LegendUserLocation=";        // MDA 3.4.7

            strKW[66] = "/HeadingLocation=";          //MDA 3.4.7
            strKW[67] = "/HeadingUserLocation=";      // MDA 3.4.7

            strKW[68] = "/MarkTypeOrder=";             // MDA 3.4.7
            strKW[69] = "/LineTypeOrder=";             // MDA 3.4.7

            strKW[70] = "/UseFillTypes=";              // MDA 4.0.0
            strKW[71] = "/FillTypeOrder=";             // MDA 4.0.0
            strKW[72] = "/FillStyleGroup=";            // MDA 4.0.0
            strKW[73] = "/LargeLegendPieceBoxesize=";  // MDA 4.0.3
            strKW[74] = "/FillTypesBlack=";            // MDA 4.0.3
            strKW[75] = "/PlotGroupTitleBoxesuppress="; // MDA 4.0.4
            strKW[76] = "/VertLegendDblSpace=";        // MDA 4.0.4

            strKW[77] = "/MPP=";

            strKW[78] = "/GridRowGroupsOn=";           // MDA 4.0.5
            strKW[79] = "/GridColumnGroupsOn=";        // MDA 4.0.5

            strKW[80] = "/PlotPicture=";              // MDA 4.2.0
            strKW[81] = "/InternalMarginPicture=";    // MDA 4.2.0
            strKW[82] = "/LegendPicture=";            // MDA 4.2.0
            strKW[83] = "/FramePicture=";             // MDA 4.2.0
            strKW[84] = "/TabularUnderPicture=";       // MDA 4.2.0
            strKW[85] = "/PGTPicture=";               // MDA 4.2.0
            strKW[86] = "/HeadingPicture=";            // MDA 4.2.0
            strKW[87] = "/AnnotaionPicture=";          // MDA 4.2.0

            strKW[88] = "/AnnotationValues2=";         // MDA MDA 4.2.3
            strKW[89] = "/MPPAnnotationDisplay=";      // MDA MDA 4.2.3

            strKW[90] = "/PlotBox2Off=";               // MDA 4.2.3

            strKW[91] = "/Scale1Box=";                 // MDA 4.2.4
            strKW[92] = "/Scale1Picture=";
            strKW[93] = "/Scale2Box=";
            strKW[94] = "/Scale2Picture=";

            strKW[95] = "/CurvedLines=";               // MDA 4.2.5
            strKW[96] = "/AvgLines=";
            strKW[97] = "/StdDevLines=";
            strKW[98] = "/TrendLines=";
            strKW[99] = "/DispStatLineLabelsOff=";
            strKW[100] = "/StatLinesAss=";
            strKW[101] = "/%OfPlotGroupPlot=";
            strKW[102] = "/DispStatLineValuesOff=";
            strKW[103] = "/%OfPagePlot=";

            strKW[104] = "/3dDepth=";                  // MDA 4.2.6
            strKW[105] = "/3DLegend=";
            strKW[106] = "/MarkScale2PGs_Off=";
            strKW[107] = "/PieExplode=";
            strKW[108] = "/XAxisNumLines=";

            strKW[109] = "/TTCType=";
            strKW[110] = "/TTCCharsAll=";
            strKW[111] = "/TTCCharsScale=";
            strKW[112] = "/TTCCharsDim=";
            strKW[113] = "/TTCPercentOff=";

            strKW[114] = "/ExplodePieAxis=";       // 6.2.1

            strKW[115] = "/AutoRestore=";              // 7.3.1
            strKW[116] = "/TabPlotLayout=";
            strKW[117] = "/TabPlotSizes=";

            strKW[118] = "/UsePPShadetoColor=";
            strKW[119] = "/PPPalette=";

            strKW[120] = "/CETParams=";            // 7.8.0

            strKW[121] = "/SortByTitle=";
            strKW[122] = "/CIDBSelections=";
            strKW[123] = "/CIDBSelValues=";
            strKW[124] = "/CIDBMeasures=";
            strKW[125] = "/CIDBTable=";
            strKW[126] = "/CIDBDims=";
            strKW[127] = "/CIDB=";
            strKW[128] = "/CIDB_Heading_Off=";
            strKW[129] = "/CIDB_MultiSelect=";
            strKW[130] = "/CIDB_GridColumnar=";

            strKW[131] = "/LegendVertReverse=";
            strKW[132] = "/TabUnderReverse=";

            strKW[133] = "/SortPieces_OnGroup1=";
            strKW[134] = "/AnnMainTitle=";
            strKW[135] = "/AnnFootnote=";
            strKW[136] = "/PPFill_Image=";


            //  Set FillStyles for each possible fill type; initially Index 1 to Index 7 (not including Image for now)
            FillStyles = new System.Drawing.Drawing2D.HatchStyle[MaxFillTypes, 3];

            // The second index picks one of three sets of eight hatch styles. The first index runs
            // from 1 to 7, and 0 holds the style the comments mark as black. FillStyles[4, 1], for
            // example, is SmallConfetti, so MaxFillTypes must be at least 8.
            FillStyles[1, 0] = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            FillStyles[2, 0] = System.Drawing.Drawing2D.HatchStyle.Vertical;
            FillStyles[3, 0] = System.Drawing.Drawing2D.HatchStyle.Cross;
            FillStyles[4, 0] = System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal;
            FillStyles[5, 0] = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            FillStyles[6, 0] = System.Drawing.Drawing2D.HatchStyle.OutlinedDiamond;
            FillStyles[7, 0] = System.Drawing.Drawing2D.HatchStyle.DashedHorizontal;
            FillStyles[0, 0] = System.Drawing.Drawing2D.HatchStyle.DashedVertical;  // color black 

            FillStyles[1, 1] = System.Drawing.Drawing2D.HatchStyle.Wave;
            FillStyles[2, 1] = System.Drawing.Drawing2D.HatchStyle.Divot;
            FillStyles[3, 1] = System.Drawing.Drawing2D.HatchStyle.SmallCheckerBoard;
            FillStyles[4, 1] = System.Drawing.Drawing2D.HatchStyle.SmallConfetti;
            FillStyles[5, 1] = System.Drawing.Drawing2D.HatchStyle.LargeConfetti;
            FillStyles[6, 1] = System.Drawing.Drawing2D.HatchStyle.DottedDiamond;
            FillStyles[7, 1] = System.Drawing.Drawing2D.HatchStyle.DottedGrid;
            FillStyles[0, 1] = System.Drawing.Drawing2D.HatchStyle.SmallGrid; //  color black

            FillStyles[1, 2] = System.Drawing.Drawing2D.HatchStyle.Shingle;
            FillStyles[2, 2] = System.Drawing.Drawing2D.HatchStyle.HorizontalBrick;
            FillStyles[3, 2] = System.Drawing.Drawing2D.HatchStyle.Sphere;
            FillStyles[4, 2] = System.Drawing.Drawing2D.HatchStyle.SolidDiamond;
            FillStyles[5, 2] = System.Drawing.Drawing2D.HatchStyle.Weave;
            FillStyles[6, 2] = System.Drawing.Drawing2D.HatchStyle.Plaid;
            FillStyles[7, 2] = System.Drawing.Drawing2D.HatchStyle.DiagonalBrick;
            FillStyles[0, 2] = System.Drawing.Drawing2D.HatchStyle.ZigZag; //  color black


            //  Set Collection for fast lookup of keywords in Read routines

            for (int I = 1; I <= NumKW; I++)
            {
                // Maps every keyword string to its index so readers can look a keyword up by its
                // text. The 136 strings must all differ for each index to be found.
                slKW.Add(strKW[I], I);
            }

            // Capacity is set after the loop to the number of entries just added.
            slKW.Capacity = NumKW;


            NDefColors = 28;      // Number of DefColors
            IDefColors = new int[Maxcolors];

            for (int I = 1; I <= NDefColors; I++)
            {
                IDefColors[I] = I + 1;
            }

            // Both settings objects start in landscape. Because the same objects are given to the
            // dialog and later to PrintPreview, choices made in the dialog carry over to previews.
            PSDPrinterSettings.DefaultPageSettings.Landscape = true;
            PSDPageSettings.Landscape = true;

            //  PSD = PrnDialog1
            PSD.PrinterSettings = PSDPrinterSettings;
            PSD.PageSettings = PSDPageSettings;

            //  Set Registry Stuff

            Pref = new global::PrefClass();

            // Pref is created last. Its keywords are set up before Read, which needs them.
            Pref.InitKeyWords();
            Pref.Read();

        }     // End of InitGlobals

        /// <summary>
        /// Takes the active MDI child as CF. A single grid plot, unless printing from the image is
        /// checked, is printed as a table through clsPrintGrid. Every other case goes through a
        /// PrintDocument in the preview dialog. Any exception is reported in a message box instead
        /// of being passed on.
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                CF = (frmPlot)this.ActiveMdiChild;

                Cursor.Current = Cursors.WaitCursor;

                if (CP.PM.IPTy == PlotTypeCode.Grid &&    // Grid and only one plot and not print image
                    CF.GrpPlt.Plots.Count == 1 &&
                    tsmiPrintFromImage.Checked == false)
                {
                    MDA.clsPrintGrid pg = new MDA.clsPrintGrid();
                    int TitRowCnt = 0;

                    // For non-MDA data the title row count comes from the creator's selection
                    // titles; MDA data keeps 0.
                    if (!MD.IsMDA)          // then simple table print no titles
                    {
                        TitRowCnt = CIDBCreator.NSelTitle;
                        // When the grid is not cross-tab and a columnar order exists, the creator
                        // rebuilds its table in that order and prints that table instead of CP.DT.
                        if (CP.PS.bGridCrossTab == false && CP.PS.CIS.GridColumnarOrder.Length > 0)
                        {
                            CIDBCreator.GetDataTable(3, CP.PS.CIS.GridColumnarOrder);
                            pg.Print(CP.strHTit, TitRowCnt, CIDBCreator.DT);
                            // This return skips the Default cursor reset in the other branch.
                            return;
                        }
                    }

                    pg.Print(CP.strHTit,TitRowCnt, CP.DT);
                }
                else
                {
                    // The PrintPage handler draws each page. The menu check decides between
                    // copying the form's image and redrawing the plots for the printer.
                    PrintDocument pd = new PrintDocument();
                    
                    //  create special event handler for screen printing
                    if (tsmiPrintFromImage.Checked == true)
                    {
                        pd.PrintPage += new PrintPageEventHandler(PrintFormImage);
                    }
                    else
                    {
                        pd.PrintPage += new PrintPageEventHandler(PrintWithReDraw);
                    }

                    // Uses the shared settings objects that InitGlobals set to landscape and the
                    // page-setup dialog edits.
                    if (PSDPrinterSettings != null)
                        pd.PrinterSettings = PSDPrinterSettings;

                    if (PSDPageSettings != null)
                        pd.DefaultPageSettings = PSDPageSettings;


                    PrintPreviewDialog PPD = new PrintPreviewDialog();

                    // This inner catch reports preview errors itself, so the cursor is still set
                    // back to Default afterwards.
                    try
                    {
                        PPD.Document = pd;

                        PPD.WindowState = FormWindowState.Maximized;
                        PPD.ShowDialog();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("Error on Print Preview: \n\n" + ex.Message, "Print Preview Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            
            catch (System.Exception ex)
            {
                MessageBox.Show("Print Preview encountered a problem:\n\n" + ex.Message );
            }
        }

        //  Arrange multiple plots in tile like manner

        public void TileSpace(int IPP, int NRow, int NCol)
        {
            // Places plot number IPP, counted from 1 row by row, in an NRow by NCol grid, with
            // each offset a fraction of the form. For NRow 2, NCol 3, IPP 5: IRow is 4/3+1 = 2 and
            // ICol is 5-3 = 2, so cX = 2/3 and cY = 1. That gives left 1/3, top 1/2, right 1/3 and
            // bottom 0, the middle cell of the bottom row. NCol must be nonzero because integer
            // division by zero throws.
            int IRow = (IPP - 1) / NCol + 1;
            int ICol = IPP - (IRow - 1) * NCol;
            double delX = 1.0 / NCol;
            double delY = 1.0 / NRow;

            double cX = ICol * delX;
            double cY = IRow * delY;

            // Plot IPP is read at list index IPP - 1, so IPP must be between 1 and the form's plot
            // count.
            CF.GrpPlt.GetPlot(IPP - 1).PS.bFullForm = false;

            CF.GrpPlt.GetPlot(IPP - 1).PS.LocBox.PerOffLeft = cX - delX;
            CF.GrpPlt.GetPlot(IPP - 1).PS.LocBox.PerOffTop = cY - delY;
            CF.GrpPlt.GetPlot(IPP - 1).PS.LocBox.PerOffRight = 1 - cX;
            CF.GrpPlt.GetPlot(IPP - 1).PS.LocBox.PerOffBottom = 1 - cY;

        }   //  End of TileSpace

        /// <summary>
        /// Builds a new plot object of the target class, hands it the old plot's settings objects,
        /// and puts it in the form's list in place of the old one as the new CP. Converting to the
        /// same type does nothing.
        /// </summary>
        public void CnvtPlotTo(BasePlot oOldPlot, PlotTypeCode IPTyNew)
        {

            BasePlot oNewPlot;

            if (oOldPlot.PM.IPTy == IPTyNew)
                return;

            PlotSettings oOldPS = oOldPlot.PS;
            PermPlotSettings oOldPM = oOldPlot.PM;
            clsCIDBSelections oCIS = oOldPlot.PS.CIS;

            // A legend location equal to NumBasePlotMenuItems, marked as user defined, is reset to
            // 1 when leaving a Tabular or Grid plot. The change is made before the switch, so it
            // stays even when the target type hits the default case and returns.
            if (oOldPS.ILegendLocation == NumBasePlotMenuItems)    //LEG_LOC_USER_DEFINED
                if (oOldPM.IPTy == PlotTypeCode.Tabular || oOldPM.IPTy == PlotTypeCode.Grid)
                    oOldPS.ILegendLocation = 1;

            // Changes made to oOldPS in these cases carry over, because the same settings object
            // becomes the new plot's PS. Grid and NoPlot turn MPP off, Tabular sets ITabular, and
            // CET resets the scale and grid-line values.
            switch (IPTyNew)
            {
                default:
                    return;

                case PlotTypeCode.VPB:
                    oNewPlot = new VPBPlot(this, CF);
                    break;

                case PlotTypeCode.VSB:
                    oNewPlot = new VSBPlot(this, CF);
                    break;

                case PlotTypeCode.Lines:
                    oNewPlot = new LinePlot(this, CF);
                    break;

                case PlotTypeCode.Layers:
                    oNewPlot = new LayerPlot(this, CF);
                    break;

                case PlotTypeCode.Pies:
                    oNewPlot = new PiePlot(this, CF);
                    break;

                case PlotTypeCode.Grid:
                    oNewPlot = new GridPlot(this, CF);
                    oOldPS.IMPP = 0;       //  turn off MPP now
                    break;

                case PlotTypeCode.HPB:
                    oNewPlot = new HPBPlot(this, CF);
                    break;

                case PlotTypeCode.HSB:
                    oNewPlot = new HSBPlot(this, CF);
                    break;

                case PlotTypeCode.VPBwLine:
                    oNewPlot = new VPBwLinePlot(this, CF);
                    break;

                case PlotTypeCode.VSBwLine:
                    oNewPlot = new VSBwLinePlot(this, CF);
                    break;

                case PlotTypeCode.Undefined:
                    oNewPlot = new BasePlot(this, CF);
                    break;


                case PlotTypeCode.NoPlot:
                    oNewPlot = new NoPlot(this, CF);
                    oOldPS.IMPP = 0;                        //  turn off MPP now
                    break;

                case PlotTypeCode.Scatter:
                    oNewPlot = new Scatter(this, CF);
                    break;

                case PlotTypeCode.Bubble:
                    oNewPlot = new Bubble(this, CF);
                    break;

                case PlotTypeCode.Tabular:
                    oNewPlot = new TabularPlot(this, CF);
                    oOldPS.ITabular = 3;       // Turn tabular on
                    break;

                case PlotTypeCode.CET:
                    oNewPlot = new CET(this, CF);
                    oOldPS.IScale = 3;
                    oOldPS.IncludeZero1 = 0;
                    oOldPS.IncludeZero2 = 0;
                    oOldPS.IScaleGridLines = 1;
                    oOldPS.IScaleGridLines2 = 1;

                    break;

            }

            //  Check so Conversion works right

            bool bPlotTypeSeries = oNewPlot.PM.bPlotTypeSeries;
            // Both flags are read from the new plot's own PM before that PM is replaced by the old
            // one, and are written back below. The result is that these two flags come from the
            // new class while everything else comes from the old plot.
            bool bHasDetailMenu = oNewPlot.PM.bHasDetailMenu;

            // The data grid is removed from a grid plot before its settings move to the new plot.
            if (oOldPlot.PM.IPTy == PlotTypeCode.Grid && oOldPlot.DG != null)
            {
                ((GridPlot)oOldPlot).RemoveGrid();
            }

            //  Convert old to new plot type

            oNewPlot.PM = oOldPM;
            // The settings objects are moved as they are, not copied, so the old and new plots
            // share them.
            oNewPlot.PS = oOldPS;
            oNewPlot.PS.CIS = oCIS;

            // Leaving a grid on non-MDA data switches the plot to cross-tab with no row or column
            // groups. IPTy is set to the new type before RebuildCIDBA runs, not only at the
            // general assignment below.
            if (oOldPlot.PM.IPTy == PlotTypeCode.Grid && MD.DBI.IsMDA == false)        // Grid leaving to other type on CIDB needs crosstab fix
            {
                oNewPlot.PM.IPTy = IPTyNew;
                oNewPlot.PS.bGridCrossTab = true;
                oNewPlot.PS.CIS.strRGs = "None";
                oNewPlot.PS.CIS.strCGs = "None";
                oNewPlot.PS.bRowGroupsOn = false;
                oNewPlot.PS.bColumnGroupsOn = false;

                oNewPlot.RebuildCIDBA(oNewPlot);
            }

            oNewPlot.PM.IPTy = IPTyNew;
            oNewPlot.PM.bPlotTypeSeries = bPlotTypeSeries;
            oNewPlot.PM.bHasDetailMenu = bHasDetailMenu;

            // The old plot is removed and the new one appended, so a converted plot moves to the
            // end of the list: converting B in [A, B, C] gives [A, C, B']. With no current form,
            // only CP changes.
            if (CF != null)
            {
                CF.GrpPlt.Plots.Remove(oOldPlot);
                CF.GrpPlt.Plots.Add(oNewPlot);
            }

            CP = oNewPlot;

            // Cleared so the max/min values across all plots are found again for the new type.
            oNewPlot.PS.IGotMaxMinForAllPlots = 0;  //  ReSet MaxMin Flag

        }  //  End of CnvtPlotTo

        /// <summary>
        /// Adds an empty form and prompts for what to open in it. On success it shows the form and
        /// names the change after the open type. On cancel or failure it removes the form, unless
        /// the form is already gone.
        /// </summary>
        public void NewForm(int IOpenType, int IDatabaseType)
        {
            AddForm();       // Adds Form, NFms, and new CP
            // Keeps its own reference because CF can point elsewhere after the prompt, for example
            // when RemoveForm has made another form current.
            frmPlot fNew = CF;


            // IOpenType and IDatabaseType are passed by ref, so the branches below test the values
            // the prompt left, not the ones passed in.
            if (CF.GrpPlt.PrmtForFormInfo(ref IOpenType, ref IDatabaseType) == true)
            {
                //  we have new info for this form

                if (IOpenType > 0)
                {
                    // Only open types above 0 clear the cached bitmap and show the form here.
                    CF.GrpPlt.myBitmap = null;                    // to get new backimage
                    CF.MyShow();

                }

                if (IOpenType <= 1)       // normal database open
                {
                    PlotChanged("Define a new Plot");
                }
                else if (IOpenType == 2)      // Open DEF file
                {
                    PlotChanged("Open Plot Definition File (.def)");
                }
                else if (IOpenType == 3)      // Open Savefile (.pff)
                {
                    PlotChanged("Open Savefile: " + CF.GrpPlt.sFormFile);
                    // Right after a savefile loads, the current change position is recorded as the
                    // last saved one.
                    CF.LastSavePlot = CF.IChgPos;
                }

                return;                                         // finished open form
            }
            else
            {
                // If the user cancels, types 0 to 2 remove the empty form. A failed type 3 removes
                // it unless a cancelled file dialog or a failed restore has removed it already.
                if (IOpenType <= 2)         // we don't have a plot info...remove empty form
                {
                    RemoveForm(CF, false);
                }
                else if (alPlotForms.Contains(fNew))
                {
                    RemoveForm(fNew, false);
                }

                return;
            }


        }   // End of NewForm

        // Add and Remove forms

        public void AddForm()
        {
            // NFrms only grows here and RemoveForm never lowers it, so form numbers are not
            // reused. After forms 1, 2 and 3 with 2 closed, the next form gets 4.
            NFrms++;
            CF = new frmPlot(this);

            CF.IFrm = NFrms;

            alPlotForms.Add(CF);

        }   // End of AddForm

        /// <summary>
        /// Removes the form from the list but disposes it only when asked. Callers in this file
        /// pass false, for forms that are never shown or are already closed. Any remaining form
        /// becomes current and is redrawn; otherwise the menus are cleared and disabled and the
        /// status text emptied.
        /// </summary>
        public void RemoveForm(frmPlot fPlotRemove, bool bDisplose)
        {
            alPlotForms.Remove(fPlotRemove);

            if (bDisplose && fPlotRemove != null)       // don't close it is already closed
                fPlotRemove.Dispose();

            if (alPlotForms.Count > 0)
            {
                SetAndRedrawLastForm();
            }
            else    //  we don't have any forms
            {
                MenusClear();
                MenusEnableDisable(false);
                Info1(0, "");
                Info1(2, "");
            }

        }   // End of RemoveForm

        /// <summary>
        /// Needs a non-empty alPlotForms; RemoveForm checks the count before calling. The last form
        /// in the list becomes CF.
        /// </summary>
        public void SetAndRedrawLastForm()
        {
            CF = (frmPlot)this.alPlotForms[alPlotForms.Count - 1];    // set current form to last form

            // A form with no plots becomes CF, but CP is left unchanged and nothing is drawn.
            if (CF.GrpPlt.Plots.Count > 0)
            {
                CP = CF.GrpPlt.GetPlot(CF.GrpPlt.Plots.Count - 1);

                // The changed flag is set before DrawPlots so the form is fully redrawn instead of
                // reusing its last image.
                CF.GrpPlt.bFormChanged = true;
                CF.GrpPlt.DrawPlots();
                CF.Focus();
            }

        } // End of SetAndRedrawLastForm
        /// <summary>
        /// Resets the menus and page selectors that depend on the current plot. Any exception stops
        /// the rest of the reset and shows a message box.
        /// </summary>
        public void MenusClear()
        {
            //  Clears all Menus after finished with a plot type

            sb.Focus();

            // Focus moves to sb first, so the page combo boxes below are normally unfocused and
            // can be hidden.
            try
            {
                if (CF != null)
                    CF.Cursor = Cursors.Default;

                tsmi1Pages.DropDownItems.Clear();
                tsmi1ColumnGroups.DropDownItems.Clear();
                tsmi1RowGroups.DropDownItems.Clear();
                tsmi1PlotGroups.DropDownItems.Clear();
                tsmi1PlotPieces.DropDownItems.Clear();

                tsmi1PlotGroups.Text = "Plot Groups";
                tsmi1PlotPieces.Text = "Plot Pieces";

                cmsElementDims.Items.Clear();
                tsmiSelectElements.DropDownItems.Clear();
                cmsPagees.Items.Clear();
                cmsPlotGroups.Items.Clear();
                cmsPlotPieces.Items.Clear();
                cmsChangePosition.Items.Clear();

                // Removes items from the end until only NumBasePlotMenuItems remain. With 12 items
                // and a base count of 9, it removes indices 11, 10 and 9. With no more than the
                // base count, nothing is removed.
                int P = tsmiPlots.DropDownItems.Count;

                for (; P > NumBasePlotMenuItems; --P)
                {
                    tsmiPlots.DropDownItems.RemoveAt(P - 1);
                }

                if (tsmiTabOff != null)
                    tsmiTabOff.Checked = false;

                if (tsmiTabTop != null)
                    tsmiTabTop.Checked = false;

                if (tsmiTabMid != null)
                    tsmiTabMid.Checked = false;

                if (tsmiTabBot != null)
                    tsmiTabBot.Checked = false;

                if (tsmiTabTopDiag != null)
                    tsmiTabTopDiag.Checked = false;

                if (tsmiHeadLocCenter != null)
                    tsmiHeadLocCenter.Checked = false;

                if (tsmiHeadLocLeft != null)
                    tsmiHeadLocLeft.Checked = false;

                if (tsmiHeadLocRight != null)
                    tsmiHeadLocRight.Checked = false;

                if (tsmiHeadLocUserDefined != null)
                    tsmiHeadLocUserDefined.Checked = false;

                if (tsmiLLTop != null)
                    tsmiLLTop.Checked = false;

                if (tsmiLLBottom != null)
                    tsmiLLBottom.Checked = false;

                if (tsmiLLLeft != null)
                    tsmiLLLeft.Checked = false;

                if (tsmiLLRight != null)
                    tsmiLLRight.Checked = false;

                if (tsmiLLTopLeft != null)
                    tsmiLLTopLeft.Checked = false;

                if (tsmiLLBottomLeft != null)
                    tsmiLLBottomLeft.Checked = false;

                if (tsmiLLTopRight != null)
                    tsmiLLTopRight.Checked = false;

                if (tsmiLLBottomRight != null)
                    tsmiLLBottomRight.Checked = false;

                if (tsmiLLUserDefined != null)
                    tsmiLLUserDefined.Checked = false;

                if (tsmiLargeLegendPiece != null)
                    tsmiLargeLegendPiece.Checked = false;

                if (tsmiVertLegDblSpc != null)
                    tsmiVertLegDblSpc.Checked = false;

                if (tsmiPGDirectionHorz != null)
                    tsmiPGDirectionHorz.Checked = false;

                if (tsmiPGDirectionVert != null)
                    tsmiPGDirectionVert.Checked = false;

                if (tsmiPGDirectionDiagonal != null)
                    tsmiPGDirectionDiagonal.Checked = false;



                if (tsmiXAxisBestFit != null)
                    tsmiXAxisBestFit.Checked = false;

                if (tsmiXAxis1Line != null)
                    tsmiXAxis1Line.Checked = false;

                if (tsmiXAxis2Lines != null)
                    tsmiXAxis2Lines.Checked = false;


                // A combo box that still has focus stays visible, but all five lose their items
                // below either way.
                if (cmbPage1 != null && !cmbPage1.Focused)
                    cmbPage1.Visible = false;

                if (cmbPage2 != null && !cmbPage2.Focused)
                    cmbPage2.Visible = false;

                if (cmbPage3 != null && !cmbPage3.Focused)
                    cmbPage3.Visible = false;

                if (cmbPage4 != null && !cmbPage4.Focused)
                    cmbPage4.Visible = false;

                if (cmbPage5 != null && !cmbPage5.Focused)
                    cmbPage5.Visible = false;

                if (cmbPage1 != null)
                    cmbPage1.Items.Clear();

                if (cmbPage2 != null)
                    cmbPage2.Items.Clear();

                if (cmbPage3 != null)
                    cmbPage3.Items.Clear();

                if (cmbPage4 != null)
                    cmbPage4.Items.Clear();

                if (cmbPage5 != null)
                    cmbPage5.Items.Clear();


                // Unchecks the first MaxPlotTypes items by position, so cmsPlotTypes must hold at
                // least that many. Otherwise the cast or the index throws into the catch.
                if (cmsPlotTypes != null)
                {
                    for (int PT = 1; PT <= MaxPlotTypes; PT++)     // Uncheck plot type menu
                        ((ToolStripMenuItem)cmsPlotTypes.Items[PT - 1]).Checked = false;
                }
            }
            catch
            {
                MessageBox.Show("oops");
            }

            return;

        }   // End of MenusClear

        /// <summary>
        /// Most items simply follow bValue. A few depend on database state or the current plot type
        /// instead, and those overrides must come after the general assignments they replace. An
        /// exception is swallowed and skips the statements after it.
        /// </summary>
        public void MenusEnableDisable(bool bValue)
        {
            try
            {
                tsmiRestore.Enabled = bValue;
                tsmiSave.Enabled = bValue;
                tsmiClose.Enabled = bValue;
                tsmiSaveImageAs.Enabled = bValue;

                tsmiPrint.Enabled = bValue;
                tsmiPrintPrev.Enabled = bValue;

                tsmiExcel.Enabled = bValue;
                tsmiNewMDADatabaseFromCurrent.Enabled = bValue;
                tsmiNewMDADatabaseFromCurrentAddElements.Enabled = bValue;

                tsmiElementTitles.Enabled = bValue;

                tsmiLayout.Enabled = bValue;
                tsbSelectElements.Enabled = bValue;

                tsbFirst.Enabled = bValue;
                tsbLast.Enabled = bValue;
                tsbNext.Enabled = bValue;
                tsbPrevious.Enabled = bValue;
                tsbPlotType.Enabled = bValue;
                tsbLayout.Enabled = bValue;
                tsbPages.Enabled = bValue;
                tsbPlotGroups.Enabled = bValue;
                tsbPlotPieces.Enabled = bValue;
                tsbPrintPreview.Enabled = bValue;
                tsbPrint.Enabled = bValue;
                tsbChanges.Enabled = bValue;
                tsbSave.Enabled = bValue;
                tsbMPP.Enabled = bValue;

                tsbSameScale.Enabled = bValue;
     
                // Undo and Redo are only ever disabled here; enabling them is left to other code.
                if (bValue == false)
                {
                    tsbRedo.Enabled = false;
                    tsbUndo.Enabled = false;

                }
                

                tsmiAppearance.Enabled = bValue;
                tsmiData.Enabled = bValue;
                tsmiPlots.Enabled = bValue;
                tsmiText.Enabled = bValue;

                tsmiWindows.Enabled = bValue;

                // These items ignore bValue and depend on an open database and at least one form,
                // so they can stay enabled while everything else is disabled.
                tsmiCalcs.Enabled = (MD.IDbOpen == 1 && this.alPlotForms.Count > 0);

                tsmiAllowDataGridEditing.Enabled =
                    (MD.IDbOpen == 1 && this.alPlotForms.Count > 0);

                // Only an open database is needed for this item; it does not matter whether any
                // forms remain.
                tsmiEditDimElementTitles.Enabled = (MD.IDbOpen == 1 );


                InformDatabase();

                tsmiPositionPlot.Enabled = bValue;

                // Add Plot follows bValue unless the current plot is a grid with data editing on.
                bool bEnableAddPlot = bValue;
                
                if( CP != null )
                {
                    if (CP.PM.IPTy == PlotTypeCode.Grid)
                        if (CP.PS.bDataEditingOn == true)
                        {
                            bEnableAddPlot = false;
                        }

                    // These checks follow the general assignments to tsbMPP and tsbSameScale and
                    // turn them back off for grid, no-plot and (for same scale) pie plots.
                    if (CP.PM.IPTy == PlotTypeCode.Grid || CP.PM.IPTy == PlotTypeCode.NoPlot)
                    {
                        tsbMPP.Enabled = false;
                    }

                    if (CP.PM.IPTy == PlotTypeCode.Grid || CP.PM.IPTy == PlotTypeCode.NoPlot || CP.PM.IPTy == PlotTypeCode.Pies)
                    {
                        tsbSameScale.Enabled = false;
                    }



                }
  
                tsmiAddPlot.Enabled = bEnableAddPlot;
            }
            catch
            {
                // continue   This happens occasionaly when in Vb6 on focus has garbage
            }

            return;

        }   // End of MenusEnableDisable
    }
}
