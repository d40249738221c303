namespace MDAccess
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbPage5 = new System.Windows.Forms.ComboBox();
            this.cmbPage4 = new System.Windows.Forms.ComboBox();
            this.cmbPage3 = new System.Windows.Forms.ComboBox();
            this.cmbPage2 = new System.Windows.Forms.ComboBox();
            this.cmbPage1 = new System.Windows.Forms.ComboBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.HP = new System.Windows.Forms.HelpProvider();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbnew = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbRedo = new System.Windows.Forms.ToolStripButton();
            this.tsbChanges = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsChangePosition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPlotType = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsPlotTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiVPB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVPBWL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVSB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVSBWL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHPB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHSB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLines = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPies = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGridPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScatter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBubble = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabularPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCETPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSelectElements = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsElementDims = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMPP = new System.Windows.Forms.ToolStripButton();
            this.tsbSameScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLayout = new System.Windows.Forms.ToolStripButton();
            this.tsbPages = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsPagees = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbPlotGroups = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsPlotGroups = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbPlotPieces = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmsPlotPieces = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openPlotDefinitionFiledefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveImageAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrintFromImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrinterSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateNewMDADB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDADatabaseFromCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDADatabaseFromCurrentAddElements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDADatabaseFromExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDAwithoutET = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDAwithET_Click = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewMDADatabaseFromScratch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalcs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllowDataGridEditing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditDimElementTitles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectionBar = new System.Windows.Forms.ToolStripMenuItem();
            this.savefileBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSavefileBarTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSavefileBarBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSavefileBarHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfoBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfoBarTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfoBarBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfoBarHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPercentOfPlotGroupPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPercentOfPagePlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDecimalPlaces = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDropZero = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFactorData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScales = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectElements = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStatLines = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectElementsHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAppearance = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3d = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlotType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlotTypeDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLayoutForm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1Pages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1ColumnGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1RowGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1PlotGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1PlotPieces = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBGColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlotPiece = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlotPieceColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFillTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLineTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllTextGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllTextGroupsFonts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllTextGroupsFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnnotations = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPageHeading = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeadingLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeadLocCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeadLocLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeadLocRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeadLocUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPageHeadingFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPageHeadingFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.legendLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLTopLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLTopRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLBottomLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLBottomRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLWithTabular = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLLSuppress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLargeLegendPiece = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVertLegDblSpc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3DLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScaleFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiScaleFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlotGroupDirection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPGDirectionHorz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPGDirectionVert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPGDirectionDiagonal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxisLines = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxisBestFit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxis1Line = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxis2Lines = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPGTitleSuppression = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxisFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiXAxisFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabular = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabularLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabOff = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabTopDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabMid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabBot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTrailingTabChars = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabularFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTabularFontColors = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiElementTitles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoFit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlots = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFullForm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPositionPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplacePlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSavePlot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTilePlots = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTileHorz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTileVert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTileUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMultiPagePlots = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinTile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinTileHorz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinTileVert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMDAccessWebPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sb = new System.Windows.Forms.StatusBar();
            this.Message = new System.Windows.Forms.StatusBarPanel();
            this.Database = new System.Windows.Forms.StatusBarPanel();
            this.NumPlotsSelected = new System.Windows.Forms.StatusBarPanel();
            this.SS2 = new System.Windows.Forms.StatusStrip();
            this.tSSL1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsMain.SuspendLayout();
            this.cmsPlotTypes.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Message)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPlotsSelected)).BeginInit();
            this.SS2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Silver;
            this.ImageList1.Images.SetKeyName(0, "");
            this.ImageList1.Images.SetKeyName(1, "");
            this.ImageList1.Images.SetKeyName(2, "");
            this.ImageList1.Images.SetKeyName(3, "");
            this.ImageList1.Images.SetKeyName(4, "");
            this.ImageList1.Images.SetKeyName(5, "");
            this.ImageList1.Images.SetKeyName(6, "");
            this.ImageList1.Images.SetKeyName(7, "");
            this.ImageList1.Images.SetKeyName(8, "");
            this.ImageList1.Images.SetKeyName(9, "");
            this.ImageList1.Images.SetKeyName(10, "");
            this.ImageList1.Images.SetKeyName(11, "");
            this.ImageList1.Images.SetKeyName(12, "");
            this.ImageList1.Images.SetKeyName(13, "");
            this.ImageList1.Images.SetKeyName(14, "");
            this.ImageList1.Images.SetKeyName(15, "");
            this.ImageList1.Images.SetKeyName(16, "");
            this.ImageList1.Images.SetKeyName(17, "");
            this.ImageList1.Images.SetKeyName(18, "");
            this.ImageList1.Images.SetKeyName(19, "");
            this.ImageList1.Images.SetKeyName(20, "");
            this.ImageList1.Images.SetKeyName(21, "");
            this.ImageList1.Images.SetKeyName(22, "");
            this.ImageList1.Images.SetKeyName(23, "");
            this.ImageList1.Images.SetKeyName(24, "");
            this.ImageList1.Images.SetKeyName(25, "");
            this.ImageList1.Images.SetKeyName(26, "");
            this.ImageList1.Images.SetKeyName(27, "KEY06.ICO");
            this.ImageList1.Images.SetKeyName(28, "TRFFC17.ICO");
            this.ImageList1.Images.SetKeyName(29, "MPP.jpg");
            this.ImageList1.Images.SetKeyName(30, "SameScale16.bmp");
            this.ImageList1.Images.SetKeyName(31, "MPP16.bmp");
            this.ImageList1.Images.SetKeyName(32, "MPP16Off.bmp");
            this.ImageList1.Images.SetKeyName(33, "SameScale16Off.bmp");
            this.ImageList1.Images.SetKeyName(34, "SailboatMagentaBackground.bmp");
            // 
            // ToolTip1
            // 
            this.ToolTip1.IsBalloon = true;
            // 
            // cmbPage5
            // 
            this.cmbPage5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage5.Location = new System.Drawing.Point(800, 6);
            this.cmbPage5.Name = "cmbPage5";
            this.cmbPage5.Size = new System.Drawing.Size(200, 21);
            this.cmbPage5.TabIndex = 33;
            this.ToolTip1.SetToolTip(this.cmbPage5, "Element to Display on Page");
            this.cmbPage5.SelectedIndexChanged += new System.EventHandler(this.cmbPage5_SelectedIndexChanged);
            this.cmbPage5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbPage1_MouseMove);
            // 
            // cmbPage4
            // 
            this.cmbPage4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage4.Location = new System.Drawing.Point(600, 6);
            this.cmbPage4.Name = "cmbPage4";
            this.cmbPage4.Size = new System.Drawing.Size(200, 21);
            this.cmbPage4.TabIndex = 32;
            this.ToolTip1.SetToolTip(this.cmbPage4, "Element to Display on Page");
            this.cmbPage4.SelectedIndexChanged += new System.EventHandler(this.cmbPage4_SelectedIndexChanged);
            this.cmbPage4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbPage1_MouseMove);
            // 
            // cmbPage3
            // 
            this.cmbPage3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage3.Location = new System.Drawing.Point(400, 6);
            this.cmbPage3.Name = "cmbPage3";
            this.cmbPage3.Size = new System.Drawing.Size(200, 21);
            this.cmbPage3.TabIndex = 31;
            this.ToolTip1.SetToolTip(this.cmbPage3, "Element to Display on Page");
            this.cmbPage3.SelectedIndexChanged += new System.EventHandler(this.cmbPage3_SelectedIndexChanged);
            this.cmbPage3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbPage1_MouseMove);
            // 
            // cmbPage2
            // 
            this.cmbPage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage2.Location = new System.Drawing.Point(200, 6);
            this.cmbPage2.Name = "cmbPage2";
            this.cmbPage2.Size = new System.Drawing.Size(200, 21);
            this.cmbPage2.TabIndex = 30;
            this.ToolTip1.SetToolTip(this.cmbPage2, "Element to Display on Page");
            this.cmbPage2.SelectedIndexChanged += new System.EventHandler(this.cmbPage2_SelectedIndexChanged);
            this.cmbPage2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbPage1_MouseMove);
            // 
            // cmbPage1
            // 
            this.cmbPage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage1.Location = new System.Drawing.Point(0, 6);
            this.cmbPage1.Name = "cmbPage1";
            this.cmbPage1.Size = new System.Drawing.Size(200, 21);
            this.cmbPage1.TabIndex = 29;
            this.ToolTip1.SetToolTip(this.cmbPage1, "Element to Display on Page - (Inner Loop)");
            this.cmbPage1.SelectedIndexChanged += new System.EventHandler(this.cmbPage1_SelectedIndexChanged);
            this.cmbPage1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cmbPage1_MouseMove);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.SystemColors.Control;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbnew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tsbPrint,
            this.tsbPrintPreview,
            this.toolStripSeparator2,
            this.tsbUndo,
            this.tsbRedo,
            this.tsbChanges,
            this.toolStripSeparator8,
            this.tsbPlotType,
            this.tsbSelectElements,
            this.toolStripSeparator9,
            this.tsbMPP,
            this.tsbSameScale,
            this.toolStripSeparator10,
            this.tsbLayout,
            this.tsbPages,
            this.tsbPlotGroups,
            this.tsbPlotPieces,
            this.toolStripSeparator11,
            this.tsbFirst,
            this.tsbPrevious,
            this.tsbNext,
            this.tsbLast,
            this.toolStripSeparator5,
            this.tsbHelp});
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1028, 25);
            this.tsMain.TabIndex = 31;
            this.tsMain.Text = "ToolStrip";
            this.tsMain.MouseEnter += new System.EventHandler(this.tb_MouseEnter);
            this.tsMain.MouseHover += new System.EventHandler(this.tb_MouseHover);
            this.tsMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tb_MouseMove);
            // 
            // tsbnew
            // 
            this.tsbnew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbnew.Image = ((System.Drawing.Image)(resources.GetObject("tsbnew.Image")));
            this.tsbnew.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbnew.Name = "tsbnew";
            this.tsbnew.Size = new System.Drawing.Size(23, 22);
            this.tsbnew.Tag = "New";
            this.tsbnew.Text = "New";
            this.tsbnew.ToolTipText = "Create New Plot Form";
            this.tsbnew.Click += new System.EventHandler(this.tsbnew_Click);
            this.tsbnew.MouseEnter += new System.EventHandler(this.mnuNew_Select);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Tag = "Open";
            this.tsbOpen.Text = "Open";
            this.tsbOpen.ToolTipText = "Open Form Definition File";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            this.tsbOpen.MouseEnter += new System.EventHandler(this.mnuFormOpen_Select);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Tag = "Save";
            this.tsbSave.Text = "Save Plot Form";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            this.tsbSave.MouseEnter += new System.EventHandler(this.mnuFormSave_Select);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Tag = "Print";
            this.tsbPrint.Text = "Print Plot Form";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            this.tsbPrint.MouseEnter += new System.EventHandler(this.mnuPrint_Select);
            // 
            // tsbPrintPreview
            // 
            this.tsbPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintPreview.Image")));
            this.tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbPrintPreview.Name = "tsbPrintPreview";
            this.tsbPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintPreview.Tag = "Preview";
            this.tsbPrintPreview.Text = "Print Preview Plot Form";
            this.tsbPrintPreview.Click += new System.EventHandler(this.tsbPrintPreview_Click);
            this.tsbPrintPreview.MouseEnter += new System.EventHandler(this.mnuPrinterSetup_Select);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbUndo
            // 
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbUndo.Image")));
            this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Size = new System.Drawing.Size(23, 22);
            this.tsbUndo.Tag = "Undo";
            this.tsbUndo.Text = "Undo";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            this.tsbUndo.MouseEnter += new System.EventHandler(this.tsbUndo_MouseEnter);
            // 
            // tsbRedo
            // 
            this.tsbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsbRedo.Image")));
            this.tsbRedo.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbRedo.Name = "tsbRedo";
            this.tsbRedo.Size = new System.Drawing.Size(23, 22);
            this.tsbRedo.Tag = "Redo";
            this.tsbRedo.Text = "Redo";
            this.tsbRedo.Click += new System.EventHandler(this.tsbRedo_Click);
            this.tsbRedo.MouseEnter += new System.EventHandler(this.tsbRedo_MouseEnter);
            // 
            // tsbChanges
            // 
            this.tsbChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbChanges.DropDown = this.cmsChangePosition;
            this.tsbChanges.Image = ((System.Drawing.Image)(resources.GetObject("tsbChanges.Image")));
            this.tsbChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChanges.Name = "tsbChanges";
            this.tsbChanges.Size = new System.Drawing.Size(29, 22);
            this.tsbChanges.Tag = "ChangePosition";
            this.tsbChanges.Text = "Change History";
            this.tsbChanges.MouseEnter += new System.EventHandler(this.tsbChanges_MouseEnter);
            // 
            // cmsChangePosition
            // 
            this.cmsChangePosition.Name = "cmsChangePosition";
            this.cmsChangePosition.OwnerItem = this.tsbChanges;
            this.cmsChangePosition.Size = new System.Drawing.Size(61, 4);
            this.cmsChangePosition.Opening += new System.ComponentModel.CancelEventHandler(this.cmsChangePosition_Opening);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPlotType
            // 
            this.tsbPlotType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlotType.DropDown = this.cmsPlotTypes;
            this.tsbPlotType.Image = SolmeTro.Properties.Resources.graphhs;
            this.tsbPlotType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPlotType.Name = "tsbPlotType";
            this.tsbPlotType.Size = new System.Drawing.Size(29, 22);
            this.tsbPlotType.Tag = "PlotType";
            this.tsbPlotType.Text = "Select Plot Type";
            this.tsbPlotType.MouseEnter += new System.EventHandler(this.mnuPlotType_Select);
            // 
            // cmsPlotTypes
            // 
            this.cmsPlotTypes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVPB,
            this.tsmiVPBWL,
            this.tsmiVSB,
            this.tsmiVSBWL,
            this.tsmiHPB,
            this.tsmiHSB,
            this.tsmiLines,
            this.tsmiLayers,
            this.tsmiPies,
            this.tsmiGridPlot,
            this.tsmiNoPlot,
            this.tsmiScatter,
            this.tsmiBubble,
            this.tsmiTabularPlot,
            this.tsmiCETPlot});
            this.cmsPlotTypes.Name = "cmsPlotTypes";
            this.cmsPlotTypes.OwnerItem = this.tsbPlotType;
            this.cmsPlotTypes.ShowCheckMargin = true;
            this.cmsPlotTypes.Size = new System.Drawing.Size(304, 574);
            // 
            // tsmiVPB
            // 
            this.tsmiVPB.Image = ((System.Drawing.Image)(resources.GetObject("tsmiVPB.Image")));
            this.tsmiVPB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiVPB.Name = "tsmiVPB";
            this.tsmiVPB.Size = new System.Drawing.Size(303, 38);
            this.tsmiVPB.Tag = "1";
            this.tsmiVPB.Text = "Vertical &Parallel Bars";
            this.tsmiVPB.Click += new System.EventHandler(this.menuVPB_Click);
            // 
            // tsmiVPBWL
            // 
            this.tsmiVPBWL.Image = ((System.Drawing.Image)(resources.GetObject("tsmiVPBWL.Image")));
            this.tsmiVPBWL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiVPBWL.Name = "tsmiVPBWL";
            this.tsmiVPBWL.Size = new System.Drawing.Size(303, 38);
            this.tsmiVPBWL.Tag = "9";
            this.tsmiVPBWL.Text = "Vertical Parallel Bars with Line";
            this.tsmiVPBWL.Click += new System.EventHandler(this.mnuVPBwithLine_Click);
            // 
            // tsmiVSB
            // 
            this.tsmiVSB.Image = ((System.Drawing.Image)(resources.GetObject("tsmiVSB.Image")));
            this.tsmiVSB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiVSB.Name = "tsmiVSB";
            this.tsmiVSB.Size = new System.Drawing.Size(303, 38);
            this.tsmiVSB.Tag = "2";
            this.tsmiVSB.Text = "Vertical Stacked Bars";
            this.tsmiVSB.Click += new System.EventHandler(this.menuVSB_Click);
            // 
            // tsmiVSBWL
            // 
            this.tsmiVSBWL.Image = ((System.Drawing.Image)(resources.GetObject("tsmiVSBWL.Image")));
            this.tsmiVSBWL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiVSBWL.Name = "tsmiVSBWL";
            this.tsmiVSBWL.Size = new System.Drawing.Size(303, 38);
            this.tsmiVSBWL.Tag = "10";
            this.tsmiVSBWL.Text = "Vertical Stacked Bars with Line";
            this.tsmiVSBWL.Click += new System.EventHandler(this.mnuVSBwLine_Click);
            // 
            // tsmiHPB
            // 
            this.tsmiHPB.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHPB.Image")));
            this.tsmiHPB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiHPB.Name = "tsmiHPB";
            this.tsmiHPB.Size = new System.Drawing.Size(303, 38);
            this.tsmiHPB.Tag = "3";
            this.tsmiHPB.Text = "Horizontal Parallel Bars";
            this.tsmiHPB.Click += new System.EventHandler(this.mnuHPB_Click);
            // 
            // tsmiHSB
            // 
            this.tsmiHSB.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHSB.Image")));
            this.tsmiHSB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiHSB.Name = "tsmiHSB";
            this.tsmiHSB.Size = new System.Drawing.Size(303, 38);
            this.tsmiHSB.Tag = "4";
            this.tsmiHSB.Text = "Horizontal Stacked Bars";
            this.tsmiHSB.Click += new System.EventHandler(this.mnuHSB_Click);
            // 
            // tsmiLines
            // 
            this.tsmiLines.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLines.Image")));
            this.tsmiLines.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLines.Name = "tsmiLines";
            this.tsmiLines.Size = new System.Drawing.Size(303, 38);
            this.tsmiLines.Tag = "5";
            this.tsmiLines.Text = "Lines";
            this.tsmiLines.Click += new System.EventHandler(this.menuLines_Click);
            // 
            // tsmiLayers
            // 
            this.tsmiLayers.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLayers.Image")));
            this.tsmiLayers.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLayers.Name = "tsmiLayers";
            this.tsmiLayers.Size = new System.Drawing.Size(303, 38);
            this.tsmiLayers.Tag = "6";
            this.tsmiLayers.Text = "Layers";
            this.tsmiLayers.Click += new System.EventHandler(this.menuLayers_Click);
            // 
            // tsmiPies
            // 
            this.tsmiPies.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPies.Image")));
            this.tsmiPies.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiPies.Name = "tsmiPies";
            this.tsmiPies.Size = new System.Drawing.Size(303, 38);
            this.tsmiPies.Tag = "7";
            this.tsmiPies.Text = "Pies";
            this.tsmiPies.Click += new System.EventHandler(this.menuPies_Click);
            // 
            // tsmiGridPlot
            // 
            this.tsmiGridPlot.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGridPlot.Image")));
            this.tsmiGridPlot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiGridPlot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiGridPlot.Name = "tsmiGridPlot";
            this.tsmiGridPlot.Size = new System.Drawing.Size(303, 38);
            this.tsmiGridPlot.Tag = "8";
            this.tsmiGridPlot.Text = "Grid Plot";
            this.tsmiGridPlot.Click += new System.EventHandler(this.menuTabGrid_Click);
            // 
            // tsmiNoPlot
            // 
            this.tsmiNoPlot.Image = global::SolmeTro.Properties.Resources.ImgNoPlot;
            this.tsmiNoPlot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiNoPlot.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tsmiNoPlot.Name = "tsmiNoPlot";
            this.tsmiNoPlot.Size = new System.Drawing.Size(303, 38);
            this.tsmiNoPlot.Tag = "11";
            this.tsmiNoPlot.Text = "No Plot";
            this.tsmiNoPlot.Click += new System.EventHandler(this.menuNoPlot_Click);
            // 
            // tsmiScatter
            // 
            this.tsmiScatter.Image = ((System.Drawing.Image)(resources.GetObject("tsmiScatter.Image")));
            this.tsmiScatter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiScatter.Name = "tsmiScatter";
            this.tsmiScatter.Size = new System.Drawing.Size(303, 38);
            this.tsmiScatter.Tag = "12";
            this.tsmiScatter.Text = "Scatter";
            this.tsmiScatter.Click += new System.EventHandler(this.menuScatter_Click);
            // 
            // tsmiBubble
            // 
            this.tsmiBubble.Image = ((System.Drawing.Image)(resources.GetObject("tsmiBubble.Image")));
            this.tsmiBubble.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiBubble.Name = "tsmiBubble";
            this.tsmiBubble.Size = new System.Drawing.Size(303, 38);
            this.tsmiBubble.Tag = "13";
            this.tsmiBubble.Text = "Bubble";
            this.tsmiBubble.Click += new System.EventHandler(this.mnuBubble_Click);
            // 
            // tsmiTabularPlot
            // 
            this.tsmiTabularPlot.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTabularPlot.Image")));
            this.tsmiTabularPlot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiTabularPlot.Name = "tsmiTabularPlot";
            this.tsmiTabularPlot.Size = new System.Drawing.Size(303, 38);
            this.tsmiTabularPlot.Tag = "14";
            this.tsmiTabularPlot.Text = "Tabular Plot";
            this.tsmiTabularPlot.Click += new System.EventHandler(this.mnuTabularPlot_Click);
            // 
            // tsmiCETPlot
            // 
            this.tsmiCETPlot.Image = global::SolmeTro.Properties.Resources.ImgCET;
            this.tsmiCETPlot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiCETPlot.Name = "tsmiCETPlot";
            this.tsmiCETPlot.Size = new System.Drawing.Size(303, 38);
            this.tsmiCETPlot.Tag = "15";
            this.tsmiCETPlot.Text = "CET - Cellular Efficiency Table";
            this.tsmiCETPlot.Click += new System.EventHandler(this.tsmiCETPlot_Click);
            // 
            // tsbSelectElements
            // 
            this.tsbSelectElements.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSelectElements.DropDown = this.cmsElementDims;
            this.tsbSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectElements.Image")));
            this.tsbSelectElements.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectElements.Name = "tsbSelectElements";
            this.tsbSelectElements.Size = new System.Drawing.Size(29, 22);
            this.tsbSelectElements.Tag = "Elements";
            this.tsbSelectElements.Text = "Select Elements";
            this.tsbSelectElements.Click += new System.EventHandler(this.tsbSelectElements_Click);
            this.tsbSelectElements.MouseEnter += new System.EventHandler(this.mnuSelectElements_Select);
            // 
            // cmsElementDims
            // 
            this.cmsElementDims.Name = "cmsElementDims";
            this.cmsElementDims.OwnerItem = this.tsbSelectElements;
            this.cmsElementDims.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMPP
            // 
            this.tsbMPP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMPP.Image = ((System.Drawing.Image)(resources.GetObject("tsbMPP.Image")));
            this.tsbMPP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMPP.Name = "tsbMPP";
            this.tsbMPP.Size = new System.Drawing.Size(23, 22);
            this.tsbMPP.Tag = "MPP";
            this.tsbMPP.Text = "tsbMPP";
            this.tsbMPP.ToolTipText = "Multi-Page Plot - toggle";
            this.tsbMPP.Click += new System.EventHandler(this.tsbMPP_Click);
            this.tsbMPP.MouseEnter += new System.EventHandler(this.tsbMPP_MouseEnter);
            // 
            // tsbSameScale
            // 
            this.tsbSameScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSameScale.Image = ((System.Drawing.Image)(resources.GetObject("tsbSameScale.Image")));
            this.tsbSameScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSameScale.Name = "tsbSameScale";
            this.tsbSameScale.Size = new System.Drawing.Size(23, 22);
            this.tsbSameScale.Tag = "ScaleAll";
            this.tsbSameScale.Text = "toolStripButton1";
            this.tsbSameScale.ToolTipText = "Scale Across All Plots - toggle";
            this.tsbSameScale.Click += new System.EventHandler(this.tsbSameScale_Click);
            this.tsbSameScale.MouseEnter += new System.EventHandler(this.tsbSameScale_MouseEnter);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLayout
            // 
            this.tsbLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayout.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayout.Image")));
            this.tsbLayout.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbLayout.Name = "tsbLayout";
            this.tsbLayout.Size = new System.Drawing.Size(23, 22);
            this.tsbLayout.Tag = "Layout";
            this.tsbLayout.Text = "toolStripButton1";
            this.tsbLayout.ToolTipText = "Axis Association Menu";
            this.tsbLayout.Click += new System.EventHandler(this.tsmiLayoutForm_Click);
            this.tsbLayout.MouseEnter += new System.EventHandler(this.tsmiLayoutForm_MouseEnter);
            // 
            // tsbPages
            // 
            this.tsbPages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPages.DropDown = this.cmsPagees;
            this.tsbPages.Image = ((System.Drawing.Image)(resources.GetObject("tsbPages.Image")));
            this.tsbPages.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbPages.Name = "tsbPages";
            this.tsbPages.Size = new System.Drawing.Size(29, 22);
            this.tsbPages.Tag = "PlotPages";
            this.tsbPages.Text = "toolStripDropDownButton1";
            this.tsbPages.ToolTipText = "Dimension on Pages";
            this.tsbPages.DoubleClick += new System.EventHandler(this.tsbPages_Click);
            this.tsbPages.MouseEnter += new System.EventHandler(this.mnu1Pages_Select);
            // 
            // cmsPagees
            // 
            this.cmsPagees.Name = "cmsPagees";
            this.cmsPagees.OwnerItem = this.tsbPages;
            this.cmsPagees.Size = new System.Drawing.Size(61, 4);
            // 
            // tsbPlotGroups
            // 
            this.tsbPlotGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlotGroups.DropDown = this.cmsPlotGroups;
            this.tsbPlotGroups.Image = ((System.Drawing.Image)(resources.GetObject("tsbPlotGroups.Image")));
            this.tsbPlotGroups.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbPlotGroups.Name = "tsbPlotGroups";
            this.tsbPlotGroups.Size = new System.Drawing.Size(29, 22);
            this.tsbPlotGroups.Tag = "PlotGroups";
            this.tsbPlotGroups.Text = "toolStripDropDownButton1";
            this.tsbPlotGroups.ToolTipText = "Dimension on Plot Groups";
            this.tsbPlotGroups.DoubleClick += new System.EventHandler(this.tsbPlotGroups_Click);
            this.tsbPlotGroups.MouseEnter += new System.EventHandler(this.mnu1PlotGroups_Select);
            // 
            // cmsPlotGroups
            // 
            this.cmsPlotGroups.Name = "cmsPlotGroups";
            this.cmsPlotGroups.OwnerItem = this.tsbPlotGroups;
            this.cmsPlotGroups.ShowCheckMargin = true;
            this.cmsPlotGroups.ShowImageMargin = false;
            this.cmsPlotGroups.Size = new System.Drawing.Size(61, 4);
            // 
            // tsbPlotPieces
            // 
            this.tsbPlotPieces.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlotPieces.DropDown = this.cmsPlotPieces;
            this.tsbPlotPieces.Image = ((System.Drawing.Image)(resources.GetObject("tsbPlotPieces.Image")));
            this.tsbPlotPieces.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPlotPieces.Name = "tsbPlotPieces";
            this.tsbPlotPieces.Size = new System.Drawing.Size(29, 22);
            this.tsbPlotPieces.Tag = "PlotPieces";
            this.tsbPlotPieces.Text = "toolStripDropDownButton1";
            this.tsbPlotPieces.ToolTipText = "Dimension on Plot Pieces";
            this.tsbPlotPieces.DoubleClick += new System.EventHandler(this.tsbPlotPieces_Click);
            this.tsbPlotPieces.MouseEnter += new System.EventHandler(this.mnu1PlotPieces_Select);
            // 
            // cmsPlotPieces
            // 
            this.cmsPlotPieces.Name = "cmsPlotPieces";
            this.cmsPlotPieces.OwnerItem = this.tsbPlotPieces;
            this.cmsPlotPieces.ShowCheckMargin = true;
            this.cmsPlotPieces.ShowImageMargin = false;
            this.cmsPlotPieces.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsbFirst.Image")));
            this.tsbFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Size = new System.Drawing.Size(23, 22);
            this.tsbFirst.Tag = "First";
            this.tsbFirst.Text = "toolStripButton1";
            this.tsbFirst.ToolTipText = "First Plot";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            this.tsbFirst.MouseEnter += new System.EventHandler(this.tsbFirst_MouseEnter);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrevious.Image")));
            this.tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevious.Tag = "Previous";
            this.tsbPrevious.Text = "toolStripButton1";
            this.tsbPrevious.ToolTipText = "Previous Plot";
            this.tsbPrevious.Click += new System.EventHandler(this.tsbPrevious_Click);
            this.tsbPrevious.MouseEnter += new System.EventHandler(this.tsbPrevious_MouseEnter);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbNext.Image")));
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 22);
            this.tsbNext.Tag = "Next";
            this.tsbNext.Text = "toolStripButton1";
            this.tsbNext.ToolTipText = "Next Plot";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            this.tsbNext.MouseEnter += new System.EventHandler(this.tsbNext_MouseEnter);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbLast.Image")));
            this.tsbLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Size = new System.Drawing.Size(23, 22);
            this.tsbLast.Tag = "Last";
            this.tsbLast.Text = "toolStripButton1";
            this.tsbLast.ToolTipText = "Last Plot";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            this.tsbLast.MouseEnter += new System.EventHandler(this.tsbLast_MouseEnter);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(23, 22);
            this.tsbHelp.Tag = "Help";
            this.tsbHelp.Text = "Help";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            this.tsbHelp.MouseEnter += new System.EventHandler(this.tsbHelp_MouseEnter);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowItemReorder = true;
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiDatabase,
            this.tsmiView,
            this.tsmiData,
            this.tsmiAppearance,
            this.tsmiText,
            this.tsmiPlots,
            this.tsmiWindows,
            this.tsmiHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.tsmiWindows;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(1028, 24);
            this.menuStrip1.TabIndex = 33;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.menuStrip1_ItemAdded);
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.menuStrip1.MouseHover += new System.EventHandler(this.mnuData_Select);
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNew,
            this.tsmiOpen,
            this.tsmiRestore,
            this.toolStripSeparator,
            this.openPlotDefinitionFiledefToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tsmiSave,
            this.tsmiSaveImageAs,
            this.toolStripMenuItem1,
            this.tsmiClose,
            this.tsmiDeletePff,
            this.toolStripSeparator3,
            this.tsmiPrintFromImage,
            this.tsmiPrint,
            this.tsmiPrintPrev,
            this.tsmiPrinterSetup,
            this.toolStripSeparator4,
            this.tsmiExcel,
            this.toolStripMenuItem3,
            this.tsmiPreferences,
            this.toolStripMenuItem4,
            this.exitToolStripMenuItem});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(37, 20);
            this.tsmiFile.Text = "&File";
            this.tsmiFile.ToolTipText = "Manage Plot Forms, .pff files, .def files, and Preferences";
            this.tsmiFile.MouseHover += new System.EventHandler(this.mnuFile_Select);
            // 
            // tsmiNew
            // 
            this.tsmiNew.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNew.Image")));
            this.tsmiNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiNew.Name = "tsmiNew";
            this.tsmiNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmiNew.Size = new System.Drawing.Size(314, 22);
            this.tsmiNew.Text = "&New (Plot Form)...";
            this.tsmiNew.ToolTipText = "Creates a New Plot Form";
            this.tsmiNew.Click += new System.EventHandler(this.mnuNew_Click);
            this.tsmiNew.MouseHover += new System.EventHandler(this.mnuNew_Select);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOpen.Image")));
            this.tsmiOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmiOpen.Size = new System.Drawing.Size(314, 22);
            this.tsmiOpen.Text = "&Open (Form Definition File)...";
            this.tsmiOpen.ToolTipText = "Opens a .pff file to a New Plot Form";
            this.tsmiOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
            this.tsmiOpen.MouseHover += new System.EventHandler(this.mnuFormOpen_Select);
            // 
            // tsmiRestore
            // 
            this.tsmiRestore.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRestore.Image")));
            this.tsmiRestore.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsmiRestore.Name = "tsmiRestore";
            this.tsmiRestore.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmiRestore.Size = new System.Drawing.Size(314, 22);
            this.tsmiRestore.Text = "Restore (Form Definition File)...";
            this.tsmiRestore.ToolTipText = "Opens a .pff file to the Current Plot Form";
            this.tsmiRestore.Click += new System.EventHandler(this.mnuFileRestore_Click);
            this.tsmiRestore.MouseHover += new System.EventHandler(this.mnuFormRestore_Select);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(311, 6);
            // 
            // openPlotDefinitionFiledefToolStripMenuItem
            // 
            this.openPlotDefinitionFiledefToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openPlotDefinitionFiledefToolStripMenuItem.Image")));
            this.openPlotDefinitionFiledefToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.openPlotDefinitionFiledefToolStripMenuItem.Name = "openPlotDefinitionFiledefToolStripMenuItem";
            this.openPlotDefinitionFiledefToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.openPlotDefinitionFiledefToolStripMenuItem.Text = "Open (&Plot Definition File) (.def)...";
            this.openPlotDefinitionFiledefToolStripMenuItem.ToolTipText = "Opens a .def file to a New Plot Form";
            this.openPlotDefinitionFiledefToolStripMenuItem.Click += new System.EventHandler(this.mnuOpenPlotDef_Click);
            this.openPlotDefinitionFiledefToolStripMenuItem.MouseHover += new System.EventHandler(this.mnuOpenPlotDef_Select);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(311, 6);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSave.Image")));
            this.tsmiSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmiSave.Size = new System.Drawing.Size(314, 22);
            this.tsmiSave.Text = "&Save (Form Definition File) As...";
            this.tsmiSave.ToolTipText = "Saves Plot Form as a .pff";
            this.tsmiSave.Click += new System.EventHandler(this.mnuFormSave_Click);
            this.tsmiSave.MouseHover += new System.EventHandler(this.mnuFormSave_Select);
            // 
            // tsmiSaveImageAs
            // 
            this.tsmiSaveImageAs.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSaveImageAs.Image")));
            this.tsmiSaveImageAs.Name = "tsmiSaveImageAs";
            this.tsmiSaveImageAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.tsmiSaveImageAs.Size = new System.Drawing.Size(314, 22);
            this.tsmiSaveImageAs.Text = "Save &Image As .jpg...";
            this.tsmiSaveImageAs.ToolTipText = "Save Plot Form Image as .jpg";
            this.tsmiSaveImageAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(311, 6);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Image = global::SolmeTro.Properties.Resources.DeleteHS;
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(314, 22);
            this.tsmiClose.Text = "&Close";
            this.tsmiClose.ToolTipText = "Close the Current Plot Form";
            this.tsmiClose.Click += new System.EventHandler(this.mnuClose_Click);
            this.tsmiClose.MouseHover += new System.EventHandler(this.mnuClose_Select);
            // 
            // tsmiDeletePff
            // 
            this.tsmiDeletePff.Image = global::SolmeTro.Properties.Resources.DeleteFolderHS;
            this.tsmiDeletePff.Name = "tsmiDeletePff";
            this.tsmiDeletePff.Size = new System.Drawing.Size(314, 22);
            this.tsmiDeletePff.Text = "&Delete (Form Definition File) (.pff with .defs)...";
            this.tsmiDeletePff.ToolTipText = "Delete a .pff file and its associated .def# files";
            this.tsmiDeletePff.Click += new System.EventHandler(this.mnuDeletePff_Click);
            this.tsmiDeletePff.MouseHover += new System.EventHandler(this.mnuDeletePff_Select);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(311, 6);
            // 
            // tsmiPrintFromImage
            // 
            this.tsmiPrintFromImage.Checked = true;
            this.tsmiPrintFromImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiPrintFromImage.Name = "tsmiPrintFromImage";
            this.tsmiPrintFromImage.Size = new System.Drawing.Size(314, 22);
            this.tsmiPrintFromImage.Text = "Print from Image (On or Off)";
            this.tsmiPrintFromImage.ToolTipText = "Print from Image (or Print with Redraw for Printer). ";
            this.tsmiPrintFromImage.Click += new System.EventHandler(this.tsmiPrintFromImage_Click);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPrint.Image")));
            this.tsmiPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsmiPrint.Size = new System.Drawing.Size(314, 22);
            this.tsmiPrint.Text = "&Print...";
            this.tsmiPrint.ToolTipText = "Print the Current Plot Form to a printer";
            this.tsmiPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            this.tsmiPrint.MouseHover += new System.EventHandler(this.mnuPrint_Select);
            // 
            // tsmiPrintPrev
            // 
            this.tsmiPrintPrev.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPrintPrev.Image")));
            this.tsmiPrintPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiPrintPrev.Name = "tsmiPrintPrev";
            this.tsmiPrintPrev.Size = new System.Drawing.Size(314, 22);
            this.tsmiPrintPrev.Text = "Print Pre&view...";
            this.tsmiPrintPrev.ToolTipText = "Preview the Current Plot Form before printing";
            this.tsmiPrintPrev.Click += new System.EventHandler(this.mnuPrintPrev_Click);
            this.tsmiPrintPrev.MouseHover += new System.EventHandler(this.mnuPrinterSetup_Select);
            // 
            // tsmiPrinterSetup
            // 
            this.tsmiPrinterSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPrinterSetup.Image")));
            this.tsmiPrinterSetup.Name = "tsmiPrinterSetup";
            this.tsmiPrinterSetup.Size = new System.Drawing.Size(314, 22);
            this.tsmiPrinterSetup.Text = "Printer &Setup...";
            this.tsmiPrinterSetup.ToolTipText = "Set the printer settings";
            this.tsmiPrinterSetup.Click += new System.EventHandler(this.mnuPrinterSetup_Click);
            this.tsmiPrinterSetup.MouseHover += new System.EventHandler(this.mnuPrinterSetup_Select);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(311, 6);
            // 
            // tsmiExcel
            // 
            this.tsmiExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsmiExcel.Image")));
            this.tsmiExcel.Name = "tsmiExcel";
            this.tsmiExcel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsmiExcel.Size = new System.Drawing.Size(314, 22);
            this.tsmiExcel.Text = "&Export to Excel...";
            this.tsmiExcel.ToolTipText = "Export the Current Plot to Excel";
            this.tsmiExcel.Click += new System.EventHandler(this.mnuExcel_Click);
            this.tsmiExcel.MouseHover += new System.EventHandler(this.mnuExcel_Select);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(311, 6);
            // 
            // tsmiPreferences
            // 
            this.tsmiPreferences.Image = global::SolmeTro.Properties.Resources.PropertiesHS;
            this.tsmiPreferences.Name = "tsmiPreferences";
            this.tsmiPreferences.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmiPreferences.Size = new System.Drawing.Size(314, 22);
            this.tsmiPreferences.Text = "Preferences...";
            this.tsmiPreferences.ToolTipText = "Display the Preferences Menu";
            this.tsmiPreferences.Click += new System.EventHandler(this.mnuPref_Click);
            this.tsmiPreferences.MouseHover += new System.EventHandler(this.mnuPref_Select);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(311, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::SolmeTro.Properties.Resources.DeleteHS;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(314, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.ToolTipText = "Exit the MDAccess program";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.mnuExit_Click);
            this.exitToolStripMenuItem.MouseHover += new System.EventHandler(this.mnuExit_Select);
            // 
            // tsmiDatabase
            // 
            this.tsmiDatabase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateNewMDADB,
            this.tsmiCalcs,
            this.tsmiAllowDataGridEditing,
            this.tsmiEditDimElementTitles});
            this.tsmiDatabase.Name = "tsmiDatabase";
            this.tsmiDatabase.Size = new System.Drawing.Size(67, 20);
            this.tsmiDatabase.Text = "&Database";
            this.tsmiDatabase.ToolTipText = "Changes to Current MDA Database, Create New MDA Databases";
            this.tsmiDatabase.MouseHover += new System.EventHandler(this.mnuDatabase_Select);
            // 
            // tsmiCreateNewMDADB
            // 
            this.tsmiCreateNewMDADB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewMDADatabaseFromCurrent,
            this.tsmiNewMDADatabaseFromCurrentAddElements,
            this.tsmiNewMDADatabaseFromExternal,
            this.tsmiNewMDADatabaseFromScratch});
            this.tsmiCreateNewMDADB.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCreateNewMDADB.Image")));
            this.tsmiCreateNewMDADB.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiCreateNewMDADB.Name = "tsmiCreateNewMDADB";
            this.tsmiCreateNewMDADB.Size = new System.Drawing.Size(265, 22);
            this.tsmiCreateNewMDADB.Text = "Create New &MDA Database";
            this.tsmiCreateNewMDADB.ToolTipText = "Create New MDA Database; 4 ways";
            this.tsmiCreateNewMDADB.MouseHover += new System.EventHandler(this.mnuCreateNewMDADatabase_Select);
            // 
            // tsmiNewMDADatabaseFromCurrent
            // 
            this.tsmiNewMDADatabaseFromCurrent.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNewMDADatabaseFromCurrent.Image")));
            this.tsmiNewMDADatabaseFromCurrent.Name = "tsmiNewMDADatabaseFromCurrent";
            this.tsmiNewMDADatabaseFromCurrent.Size = new System.Drawing.Size(309, 22);
            this.tsmiNewMDADatabaseFromCurrent.Text = "from &Current MDA Database Selections...";
            this.tsmiNewMDADatabaseFromCurrent.ToolTipText = "Create New MDA Database with Current Element Selections";
            this.tsmiNewMDADatabaseFromCurrent.Click += new System.EventHandler(this.mnuNewMDADatabaseFromCurrent_Click);
            this.tsmiNewMDADatabaseFromCurrent.MouseHover += new System.EventHandler(this.mnuNewMDADatabaseFromCurrent_Select);
            // 
            // tsmiNewMDADatabaseFromCurrentAddElements
            // 
            this.tsmiNewMDADatabaseFromCurrentAddElements.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNewMDADatabaseFromCurrentAddElements.Image")));
            this.tsmiNewMDADatabaseFromCurrentAddElements.Name = "tsmiNewMDADatabaseFromCurrentAddElements";
            this.tsmiNewMDADatabaseFromCurrentAddElements.Size = new System.Drawing.Size(309, 22);
            this.tsmiNewMDADatabaseFromCurrentAddElements.Text = "from Current MDA Database &Add Elements...";
            this.tsmiNewMDADatabaseFromCurrentAddElements.ToolTipText = "Create New MDA Database by Copying Current Database and Adding Elements";
            this.tsmiNewMDADatabaseFromCurrentAddElements.Click += new System.EventHandler(this.tsmiNewMDADatabaseFromCurrentAddElements_Click);
            // 
            // tsmiNewMDADatabaseFromExternal
            // 
            this.tsmiNewMDADatabaseFromExternal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewMDAwithoutET,
            this.tsmiNewMDAwithET_Click});
            this.tsmiNewMDADatabaseFromExternal.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNewMDADatabaseFromExternal.Image")));
            this.tsmiNewMDADatabaseFromExternal.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiNewMDADatabaseFromExternal.Name = "tsmiNewMDADatabaseFromExternal";
            this.tsmiNewMDADatabaseFromExternal.Size = new System.Drawing.Size(309, 22);
            this.tsmiNewMDADatabaseFromExternal.Text = "from &External Sql Data Source";
            this.tsmiNewMDADatabaseFromExternal.ToolTipText = "Create New MDA Database from External Data";
            // 
            // tsmiNewMDAwithoutET
            // 
            this.tsmiNewMDAwithoutET.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNewMDAwithoutET.Image")));
            this.tsmiNewMDAwithoutET.Name = "tsmiNewMDAwithoutET";
            this.tsmiNewMDAwithoutET.Size = new System.Drawing.Size(215, 22);
            this.tsmiNewMDAwithoutET.Text = "without Element Selector...";
            this.tsmiNewMDAwithoutET.ToolTipText = "Create MDA Database from Selected Data Source";
            this.tsmiNewMDAwithoutET.Click += new System.EventHandler(this.mnuNewMDAwithoutET_Click);
            // 
            // tsmiNewMDAwithET_Click
            // 
            this.tsmiNewMDAwithET_Click.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNewMDAwithET_Click.Image")));
            this.tsmiNewMDAwithET_Click.Name = "tsmiNewMDAwithET_Click";
            this.tsmiNewMDAwithET_Click.Size = new System.Drawing.Size(215, 22);
            this.tsmiNewMDAwithET_Click.Text = "with Element Selector...";
            this.tsmiNewMDAwithET_Click.ToolTipText = "Create MDA Database from Selected Data Source using Element Selector";
            this.tsmiNewMDAwithET_Click.Click += new System.EventHandler(this.mnuNewMDAwithET_Click);
            // 
            // tsmiNewMDADatabaseFromScratch
            // 
            this.tsmiNewMDADatabaseFromScratch.Image = global::SolmeTro.Properties.Resources.EditTableHS;
            this.tsmiNewMDADatabaseFromScratch.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiNewMDADatabaseFromScratch.Name = "tsmiNewMDADatabaseFromScratch";
            this.tsmiNewMDADatabaseFromScratch.Size = new System.Drawing.Size(309, 22);
            this.tsmiNewMDADatabaseFromScratch.Text = "from &Scratch...";
            this.tsmiNewMDADatabaseFromScratch.ToolTipText = "Create New MDA Database entering data from keyboard";
            this.tsmiNewMDADatabaseFromScratch.Click += new System.EventHandler(this.mnuNewMDADatabaseFromScratch_Click);
            this.tsmiNewMDADatabaseFromScratch.MouseHover += new System.EventHandler(this.mnuNewMDADatabaseFromScratch_Select);
            // 
            // tsmiCalcs
            // 
            this.tsmiCalcs.Image = global::SolmeTro.Properties.Resources.CalculatorHS;
            this.tsmiCalcs.Name = "tsmiCalcs";
            this.tsmiCalcs.Size = new System.Drawing.Size(265, 22);
            this.tsmiCalcs.Text = "&Calculations...";
            this.tsmiCalcs.ToolTipText = "Manage the Calculations in the Current MDA Database";
            this.tsmiCalcs.Click += new System.EventHandler(this.mnuCalcs_Click);
            this.tsmiCalcs.MouseHover += new System.EventHandler(this.mnuCalcs_Select);
            // 
            // tsmiAllowDataGridEditing
            // 
            this.tsmiAllowDataGridEditing.Enabled = false;
            this.tsmiAllowDataGridEditing.Image = global::SolmeTro.Properties.Resources.EditTableHS;
            this.tsmiAllowDataGridEditing.Name = "tsmiAllowDataGridEditing";
            this.tsmiAllowDataGridEditing.Size = new System.Drawing.Size(265, 22);
            this.tsmiAllowDataGridEditing.Text = "Allow &Data Value Editing in Grid Plot";
            this.tsmiAllowDataGridEditing.ToolTipText = "Change the data in the Current MDA Database";
            this.tsmiAllowDataGridEditing.Click += new System.EventHandler(this.mnuAllowDataGridEditing_Click);
            this.tsmiAllowDataGridEditing.MouseHover += new System.EventHandler(this.mnuAllowDataGridEditing_Select);
            // 
            // tsmiEditDimElementTitles
            // 
            this.tsmiEditDimElementTitles.Image = global::SolmeTro.Properties.Resources.EditInformationHS;
            this.tsmiEditDimElementTitles.Name = "tsmiEditDimElementTitles";
            this.tsmiEditDimElementTitles.Size = new System.Drawing.Size(265, 22);
            this.tsmiEditDimElementTitles.Text = "&Edit Element Titles";
            this.tsmiEditDimElementTitles.ToolTipText = "Change the Element Titles in the Current MDA Database";
            this.tsmiEditDimElementTitles.Click += new System.EventHandler(this.mnuEditDimElementTitles_Click);
            this.tsmiEditDimElementTitles.MouseHover += new System.EventHandler(this.mnuEditDimElementTitles_Select);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToolBar,
            this.tsmiSelectionBar,
            this.savefileBarToolStripMenuItem,
            this.tsmiInfoBar});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(44, 20);
            this.tsmiView.Text = "&View";
            this.tsmiView.ToolTipText = "Manage the Tool Bar, Page Bar, Savefile Bar, Info Bar";
            this.tsmiView.MouseHover += new System.EventHandler(this.menuItem6_Select);
            // 
            // tsmiToolBar
            // 
            this.tsmiToolBar.Checked = true;
            this.tsmiToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiToolBar.Image = global::SolmeTro.Properties.Resources.ToolBar1;
            this.tsmiToolBar.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiToolBar.Name = "tsmiToolBar";
            this.tsmiToolBar.Size = new System.Drawing.Size(134, 22);
            this.tsmiToolBar.Text = "Tool Bar";
            this.tsmiToolBar.ToolTipText = "Display the bar with the icons";
            this.tsmiToolBar.Click += new System.EventHandler(this.mnuToolBar_Click);
            this.tsmiToolBar.MouseHover += new System.EventHandler(this.mnuToolBar_Select);
            // 
            // tsmiSelectionBar
            // 
            this.tsmiSelectionBar.Checked = true;
            this.tsmiSelectionBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiSelectionBar.Image = global::SolmeTro.Properties.Resources.book_addressHS;
            this.tsmiSelectionBar.Name = "tsmiSelectionBar";
            this.tsmiSelectionBar.Size = new System.Drawing.Size(134, 22);
            this.tsmiSelectionBar.Text = "Page Bar";
            this.tsmiSelectionBar.ToolTipText = "Display the bar with the Plot Page Indexes";
            this.tsmiSelectionBar.Click += new System.EventHandler(this.mnuSelectionBar_Click);
            this.tsmiSelectionBar.MouseHover += new System.EventHandler(this.mnuSelectionBar_Select);
            // 
            // savefileBarToolStripMenuItem
            // 
            this.savefileBarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSavefileBarTop,
            this.tsmiSavefileBarBottom,
            this.tsmiSavefileBarHide});
            this.savefileBarToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("savefileBarToolStripMenuItem.Image")));
            this.savefileBarToolStripMenuItem.Name = "savefileBarToolStripMenuItem";
            this.savefileBarToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.savefileBarToolStripMenuItem.Text = "Savefile Bar";
            this.savefileBarToolStripMenuItem.ToolTipText = "Manage the bar with the Savefile info";
            this.savefileBarToolStripMenuItem.MouseHover += new System.EventHandler(this.mnuStatusBar_Select);
            // 
            // tsmiSavefileBarTop
            // 
            this.tsmiSavefileBarTop.Checked = true;
            this.tsmiSavefileBarTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiSavefileBarTop.Name = "tsmiSavefileBarTop";
            this.tsmiSavefileBarTop.Size = new System.Drawing.Size(114, 22);
            this.tsmiSavefileBarTop.Text = "&Top";
            this.tsmiSavefileBarTop.Click += new System.EventHandler(this.mnuSavefileBarTop_Click);
            this.tsmiSavefileBarTop.MouseHover += new System.EventHandler(this.mnuSavefileBarTop_Select);
            // 
            // tsmiSavefileBarBottom
            // 
            this.tsmiSavefileBarBottom.Name = "tsmiSavefileBarBottom";
            this.tsmiSavefileBarBottom.Size = new System.Drawing.Size(114, 22);
            this.tsmiSavefileBarBottom.Text = "&Bottom";
            this.tsmiSavefileBarBottom.Click += new System.EventHandler(this.mnuSavefileBarBottom_Click);
            this.tsmiSavefileBarBottom.MouseHover += new System.EventHandler(this.mnuSavefileBarBottom_Select);
            // 
            // tsmiSavefileBarHide
            // 
            this.tsmiSavefileBarHide.Name = "tsmiSavefileBarHide";
            this.tsmiSavefileBarHide.Size = new System.Drawing.Size(114, 22);
            this.tsmiSavefileBarHide.Text = "&Hide";
            this.tsmiSavefileBarHide.Click += new System.EventHandler(this.mnuSavefileHide_Click);
            // 
            // tsmiInfoBar
            // 
            this.tsmiInfoBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInfoBarTop,
            this.tsmiInfoBarBottom,
            this.tsmiInfoBarHide});
            this.tsmiInfoBar.Image = global::SolmeTro.Properties.Resources.NoteHS;
            this.tsmiInfoBar.Name = "tsmiInfoBar";
            this.tsmiInfoBar.Size = new System.Drawing.Size(134, 22);
            this.tsmiInfoBar.Text = "&Info Bar";
            this.tsmiInfoBar.ToolTipText = "Manage the bar with the info messages";
            this.tsmiInfoBar.Click += new System.EventHandler(this.mnuInfoBar_Click);
            this.tsmiInfoBar.MouseHover += new System.EventHandler(this.mnuInfoBar_Select);
            // 
            // tsmiInfoBarTop
            // 
            this.tsmiInfoBarTop.Checked = true;
            this.tsmiInfoBarTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiInfoBarTop.Name = "tsmiInfoBarTop";
            this.tsmiInfoBarTop.Size = new System.Drawing.Size(114, 22);
            this.tsmiInfoBarTop.Text = "&Top";
            this.tsmiInfoBarTop.Click += new System.EventHandler(this.mnuInfoBarTop_Click);
            this.tsmiInfoBarTop.MouseHover += new System.EventHandler(this.mnuInfoBarTop_Select);
            // 
            // tsmiInfoBarBottom
            // 
            this.tsmiInfoBarBottom.Name = "tsmiInfoBarBottom";
            this.tsmiInfoBarBottom.Size = new System.Drawing.Size(114, 22);
            this.tsmiInfoBarBottom.Text = "&Bottom";
            this.tsmiInfoBarBottom.Click += new System.EventHandler(this.mnuInfoBarBottom_Click);
            this.tsmiInfoBarBottom.MouseHover += new System.EventHandler(this.mnuInfoBarBottom_Select);
            // 
            // tsmiInfoBarHide
            // 
            this.tsmiInfoBarHide.Name = "tsmiInfoBarHide";
            this.tsmiInfoBarHide.Size = new System.Drawing.Size(114, 22);
            this.tsmiInfoBarHide.Text = "&Hide";
            this.tsmiInfoBarHide.Click += new System.EventHandler(this.mnuInfoBarHide_Click);
            // 
            // tsmiData
            // 
            this.tsmiData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPercentOfPlotGroupPlot,
            this.tsmiPercentOfPagePlot,
            this.tsmiDecimalPlaces,
            this.tsmiDropZero,
            this.tsmiFactorData,
            this.tsmiScales,
            this.tsmiSelectElements,
            this.tsmiSort,
            this.tsmiStatLines,
            this.tsmiSelectElementsHidden});
            this.tsmiData.Name = "tsmiData";
            this.tsmiData.Size = new System.Drawing.Size(43, 20);
            this.tsmiData.Text = "&Data";
            this.tsmiData.ToolTipText = "Menus related to the Current Plot Numbers";
            this.tsmiData.MouseHover += new System.EventHandler(this.mnuData_Select);
            // 
            // tsmiPercentOfPlotGroupPlot
            // 
            this.tsmiPercentOfPlotGroupPlot.Image = global::SolmeTro.Properties.Resources.PercentPlotGroup;
            this.tsmiPercentOfPlotGroupPlot.Name = "tsmiPercentOfPlotGroupPlot";
            this.tsmiPercentOfPlotGroupPlot.Size = new System.Drawing.Size(238, 22);
            this.tsmiPercentOfPlotGroupPlot.Text = "% of Plot Group Plot";
            this.tsmiPercentOfPlotGroupPlot.ToolTipText = "Change the Numbers to their % of their Plot Group";
            this.tsmiPercentOfPlotGroupPlot.Click += new System.EventHandler(this.mnuPercentPlot_Click);
            this.tsmiPercentOfPlotGroupPlot.MouseHover += new System.EventHandler(this.mnuPercentPlot_Select);
            // 
            // tsmiPercentOfPagePlot
            // 
            this.tsmiPercentOfPagePlot.Image = global::SolmeTro.Properties.Resources.PercentPage;
            this.tsmiPercentOfPagePlot.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiPercentOfPagePlot.Name = "tsmiPercentOfPagePlot";
            this.tsmiPercentOfPagePlot.Size = new System.Drawing.Size(238, 22);
            this.tsmiPercentOfPagePlot.Text = "% of Page Plot";
            this.tsmiPercentOfPagePlot.ToolTipText = "Change the Numbers to their % of the Current Plot";
            this.tsmiPercentOfPagePlot.Click += new System.EventHandler(this.mnuPercentOfPagePlot_Click);
            this.tsmiPercentOfPagePlot.MouseHover += new System.EventHandler(this.tsmiPercentOfPagePlot_MouseHover);
            // 
            // tsmiDecimalPlaces
            // 
            this.tsmiDecimalPlaces.Image = global::SolmeTro.Properties.Resources.DecimalPlaces3;
            this.tsmiDecimalPlaces.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiDecimalPlaces.Name = "tsmiDecimalPlaces";
            this.tsmiDecimalPlaces.Size = new System.Drawing.Size(238, 22);
            this.tsmiDecimalPlaces.Text = "&Decimal Places...";
            this.tsmiDecimalPlaces.ToolTipText = "Display Menu to control the number of Decimal Places displayed";
            this.tsmiDecimalPlaces.Click += new System.EventHandler(this.menuItem10_Click);
            this.tsmiDecimalPlaces.MouseHover += new System.EventHandler(this.menuItem10_Select);
            // 
            // tsmiDropZero
            // 
            this.tsmiDropZero.Image = global::SolmeTro.Properties.Resources.DeleteHS;
            this.tsmiDropZero.Name = "tsmiDropZero";
            this.tsmiDropZero.Size = new System.Drawing.Size(238, 22);
            this.tsmiDropZero.Text = "&Drop Zero Columns/Rows";
            this.tsmiDropZero.ToolTipText = "Drop from the Current Plot, all rows and columns that are all zeros";
            this.tsmiDropZero.Click += new System.EventHandler(this.mnuDropZero_Click);
            this.tsmiDropZero.MouseHover += new System.EventHandler(this.mnuDropZero_Select);
            // 
            // tsmiFactorData
            // 
            this.tsmiFactorData.Image = global::SolmeTro.Properties.Resources.FormulaEvaluatorHS;
            this.tsmiFactorData.Name = "tsmiFactorData";
            this.tsmiFactorData.Size = new System.Drawing.Size(238, 22);
            this.tsmiFactorData.Text = "Factor Data...";
            this.tsmiFactorData.ToolTipText = "Factor the Data Values in the Current Plot";
            this.tsmiFactorData.Click += new System.EventHandler(this.mnuFactorData_Click);
            this.tsmiFactorData.MouseHover += new System.EventHandler(this.mnuFactorData_Select);
            // 
            // tsmiScales
            // 
            this.tsmiScales.Image = global::SolmeTro.Properties.Resources.RulerHS;
            this.tsmiScales.Name = "tsmiScales";
            this.tsmiScales.Size = new System.Drawing.Size(238, 22);
            this.tsmiScales.Text = "&Scales...";
            this.tsmiScales.ToolTipText = "Manage the Scales of the Current Plot";
            this.tsmiScales.Click += new System.EventHandler(this.mnuScales_Click);
            this.tsmiScales.MouseHover += new System.EventHandler(this.mnuScales_Select);
            // 
            // tsmiSelectElements
            // 
            this.tsmiSelectElements.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSelectElements.Image")));
            this.tsmiSelectElements.Name = "tsmiSelectElements";
            this.tsmiSelectElements.Size = new System.Drawing.Size(238, 22);
            this.tsmiSelectElements.Text = "Select &Elements...        Ctrl+L";
            this.tsmiSelectElements.ToolTipText = "Select Database Elements for the Current Plot";
            this.tsmiSelectElements.Click += new System.EventHandler(this.tsmiSelectElements_Click);
            this.tsmiSelectElements.MouseHover += new System.EventHandler(this.mnuSelectElements_Select);
            // 
            // tsmiSort
            // 
            this.tsmiSort.Image = global::SolmeTro.Properties.Resources.SortHS;
            this.tsmiSort.Name = "tsmiSort";
            this.tsmiSort.Size = new System.Drawing.Size(238, 22);
            this.tsmiSort.Text = "&Sort...";
            this.tsmiSort.ToolTipText = "Set the Sort Settings for the Current Plot";
            this.tsmiSort.Click += new System.EventHandler(this.mnuSort_Click);
            this.tsmiSort.MouseHover += new System.EventHandler(this.mnuSort_Select);
            // 
            // tsmiStatLines
            // 
            this.tsmiStatLines.Image = global::SolmeTro.Properties.Resources.StatisticalLines2;
            this.tsmiStatLines.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiStatLines.Name = "tsmiStatLines";
            this.tsmiStatLines.Size = new System.Drawing.Size(238, 22);
            this.tsmiStatLines.Text = "Statistical Lines...";
            this.tsmiStatLines.ToolTipText = "Menu to control the Statistacal Lines on the Current Plot";
            this.tsmiStatLines.Click += new System.EventHandler(this.mnuStatLines_Click);
            this.tsmiStatLines.MouseHover += new System.EventHandler(this.mnuStatLines_Select);
            // 
            // tsmiSelectElementsHidden
            // 
            this.tsmiSelectElementsHidden.Name = "tsmiSelectElementsHidden";
            this.tsmiSelectElementsHidden.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsmiSelectElementsHidden.Size = new System.Drawing.Size(238, 22);
            this.tsmiSelectElementsHidden.Text = "Select Elements Hidden";
            this.tsmiSelectElementsHidden.Visible = false;
            this.tsmiSelectElementsHidden.Click += new System.EventHandler(this.tsmiSelectElementsHidden_Click);
            // 
            // tsmiAppearance
            // 
            this.tsmiAppearance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi3d,
            this.tsmiPlotType,
            this.tsmiPlotTypeDetails,
            this.tsmiLayout,
            this.tsmiBGColors,
            this.tsmiPlotPiece});
            this.tsmiAppearance.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiAppearance.Name = "tsmiAppearance";
            this.tsmiAppearance.Size = new System.Drawing.Size(82, 20);
            this.tsmiAppearance.Text = "&Appearance";
            this.tsmiAppearance.ToolTipText = "Menus related to the Current Plot\'s non-texual appearance";
            this.tsmiAppearance.MouseHover += new System.EventHandler(this.mnuAppearance_Select);
            // 
            // tsmi3d
            // 
            this.tsmi3d.Name = "tsmi3d";
            this.tsmi3d.Size = new System.Drawing.Size(274, 22);
            this.tsmi3d.Text = "&3D";
            this.tsmi3d.ToolTipText = "Display the Current Plot as 3 Dimensional or Flat";
            this.tsmi3d.Click += new System.EventHandler(this.mnu3D_Click);
            this.tsmi3d.MouseHover += new System.EventHandler(this.mnu3D_Select);
            // 
            // tsmiPlotType
            // 
            this.tsmiPlotType.Image = global::SolmeTro.Properties.Resources.graphhs;
            this.tsmiPlotType.Name = "tsmiPlotType";
            this.tsmiPlotType.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.tsmiPlotType.Size = new System.Drawing.Size(274, 22);
            this.tsmiPlotType.Text = "&Plot Type...";
            this.tsmiPlotType.ToolTipText = "Select the Plot Type to Display";
            this.tsmiPlotType.Click += new System.EventHandler(this.mnuPlotType_Click);
            this.tsmiPlotType.MouseHover += new System.EventHandler(this.mnuPlotType_Select);
            // 
            // tsmiPlotTypeDetails
            // 
            this.tsmiPlotTypeDetails.Image = global::SolmeTro.Properties.Resources.PropertiesHS;
            this.tsmiPlotTypeDetails.Name = "tsmiPlotTypeDetails";
            this.tsmiPlotTypeDetails.Size = new System.Drawing.Size(274, 22);
            this.tsmiPlotTypeDetails.Text = "Plot Type Details...";
            this.tsmiPlotTypeDetails.ToolTipText = "Set the Plot Details for the Current Plot Type";
            this.tsmiPlotTypeDetails.Click += new System.EventHandler(this.mnuPlotTypeDetails_Click);
            // 
            // tsmiLayout
            // 
            this.tsmiLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLayoutForm,
            this.tsmi1Pages,
            this.tsmi1ColumnGroups,
            this.tsmi1RowGroups,
            this.tsmi1PlotGroups,
            this.tsmi1PlotPieces});
            this.tsmiLayout.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLayout.Image")));
            this.tsmiLayout.Name = "tsmiLayout";
            this.tsmiLayout.Size = new System.Drawing.Size(274, 22);
            this.tsmiLayout.Text = "&Axis Association (Plot to Data)";
            this.tsmiLayout.ToolTipText = "Set the MDA Database Dimension to Plot Axis Associations";
            this.tsmiLayout.DoubleClick += new System.EventHandler(this.tsmiLayout_Click);
            this.tsmiLayout.MouseHover += new System.EventHandler(this.mnuLayout_Select);
            // 
            // tsmiLayoutForm
            // 
            this.tsmiLayoutForm.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLayoutForm.Image")));
            this.tsmiLayoutForm.Name = "tsmiLayoutForm";
            this.tsmiLayoutForm.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmiLayoutForm.Size = new System.Drawing.Size(244, 22);
            this.tsmiLayoutForm.Text = "Axis Association Menu...";
            this.tsmiLayoutForm.ToolTipText = "Display the Database Dimension to Plot Axis Association Menu";
            this.tsmiLayoutForm.Click += new System.EventHandler(this.tsmiLayoutForm_Click);
            this.tsmiLayoutForm.MouseEnter += new System.EventHandler(this.tsmiLayoutForm_MouseEnter);
            // 
            // tsmi1Pages
            // 
            this.tsmi1Pages.Image = ((System.Drawing.Image)(resources.GetObject("tsmi1Pages.Image")));
            this.tsmi1Pages.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsmi1Pages.Name = "tsmi1Pages";
            this.tsmi1Pages.Size = new System.Drawing.Size(244, 22);
            this.tsmi1Pages.Text = "&Pages";
            this.tsmi1Pages.ToolTipText = "Select the MDA Database Dimension for Plot Pages";
            this.tsmi1Pages.Click += new System.EventHandler(this.mnu1Pages_Click);
            this.tsmi1Pages.MouseHover += new System.EventHandler(this.mnu1Pages_Select);
            // 
            // tsmi1ColumnGroups
            // 
            this.tsmi1ColumnGroups.Name = "tsmi1ColumnGroups";
            this.tsmi1ColumnGroups.Size = new System.Drawing.Size(244, 22);
            this.tsmi1ColumnGroups.Text = "&Column Groups";
            this.tsmi1ColumnGroups.ToolTipText = "Select the Database Dimension for Column Groups";
            // 
            // tsmi1RowGroups
            // 
            this.tsmi1RowGroups.Name = "tsmi1RowGroups";
            this.tsmi1RowGroups.Size = new System.Drawing.Size(244, 22);
            this.tsmi1RowGroups.Text = "&Row Groups";
            this.tsmi1RowGroups.ToolTipText = "Select the Database Dimension for Row Groups";
            // 
            // tsmi1PlotGroups
            // 
            this.tsmi1PlotGroups.Image = ((System.Drawing.Image)(resources.GetObject("tsmi1PlotGroups.Image")));
            this.tsmi1PlotGroups.Name = "tsmi1PlotGroups";
            this.tsmi1PlotGroups.Size = new System.Drawing.Size(244, 22);
            this.tsmi1PlotGroups.Text = "Plot &Groups";
            this.tsmi1PlotGroups.ToolTipText = "Select the Database Dimension for Plot Groups";
            this.tsmi1PlotGroups.MouseHover += new System.EventHandler(this.mnu1PlotGroups_Select);
            // 
            // tsmi1PlotPieces
            // 
            this.tsmi1PlotPieces.Image = ((System.Drawing.Image)(resources.GetObject("tsmi1PlotPieces.Image")));
            this.tsmi1PlotPieces.Name = "tsmi1PlotPieces";
            this.tsmi1PlotPieces.Size = new System.Drawing.Size(244, 22);
            this.tsmi1PlotPieces.Text = "Plot &Pieces";
            this.tsmi1PlotPieces.ToolTipText = "Select the Database Dimension for Plot Pieces";
            this.tsmi1PlotPieces.Click += new System.EventHandler(this.mnu1PlotPieces_Click);
            this.tsmi1PlotPieces.MouseHover += new System.EventHandler(this.mnu1PlotPieces_Select);
            // 
            // tsmiBGColors
            // 
            this.tsmiBGColors.Image = global::SolmeTro.Properties.Resources.ColorHS;
            this.tsmiBGColors.ImageTransparentColor = System.Drawing.Color.DarkMagenta;
            this.tsmiBGColors.Name = "tsmiBGColors";
            this.tsmiBGColors.Size = new System.Drawing.Size(274, 22);
            this.tsmiBGColors.Text = "Backgrounds  - Size, Colors, Pictures...";
            this.tsmiBGColors.ToolTipText = "Set the Background Colors and Pictures";
            this.tsmiBGColors.Click += new System.EventHandler(this.mnuBGColors_Click);
            this.tsmiBGColors.MouseHover += new System.EventHandler(this.mnuBGColors_Select);
            // 
            // tsmiPlotPiece
            // 
            this.tsmiPlotPiece.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlotPieceColor,
            this.tsmiFillTypes,
            this.tsmiLineTypes,
            this.tsmiMarkTypes});
            this.tsmiPlotPiece.Image = global::SolmeTro.Properties.Resources.PlotPieces;
            this.tsmiPlotPiece.Name = "tsmiPlotPiece";
            this.tsmiPlotPiece.Size = new System.Drawing.Size(274, 22);
            this.tsmiPlotPiece.Text = "Plot Piece";
            this.tsmiPlotPiece.ToolTipText = "Set the Plot Piece Appearance Attributes";
            // 
            // tsmiPlotPieceColor
            // 
            this.tsmiPlotPieceColor.Image = global::SolmeTro.Properties.Resources.ColorHS;
            this.tsmiPlotPieceColor.ImageTransparentColor = System.Drawing.Color.White;
            this.tsmiPlotPieceColor.Name = "tsmiPlotPieceColor";
            this.tsmiPlotPieceColor.Size = new System.Drawing.Size(144, 22);
            this.tsmiPlotPieceColor.Text = "Colors...";
            this.tsmiPlotPieceColor.ToolTipText = "Set the Plot Piece Colors and Settings";
            this.tsmiPlotPieceColor.Click += new System.EventHandler(this.mnuPlotPieceColor_Click);
            this.tsmiPlotPieceColor.MouseHover += new System.EventHandler(this.mnuPlotPieceColor_Select);
            // 
            // tsmiFillTypes
            // 
            this.tsmiFillTypes.Image = global::SolmeTro.Properties.Resources.ShowGridlines2HS;
            this.tsmiFillTypes.Name = "tsmiFillTypes";
            this.tsmiFillTypes.Size = new System.Drawing.Size(144, 22);
            this.tsmiFillTypes.Text = "Fill Types...";
            this.tsmiFillTypes.ToolTipText = "Set the Plot Piece Fill Types";
            this.tsmiFillTypes.Click += new System.EventHandler(this.mnuFillTypes_Click);
            this.tsmiFillTypes.MouseHover += new System.EventHandler(this.mnuFillTypes_Select);
            // 
            // tsmiLineTypes
            // 
            this.tsmiLineTypes.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLineTypes.Image")));
            this.tsmiLineTypes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiLineTypes.Name = "tsmiLineTypes";
            this.tsmiLineTypes.Size = new System.Drawing.Size(144, 22);
            this.tsmiLineTypes.Text = "Line Types...";
            this.tsmiLineTypes.ToolTipText = "Set the Line Plots Line Types and Settings";
            this.tsmiLineTypes.Click += new System.EventHandler(this.mnuLineTypes_Click);
            this.tsmiLineTypes.MouseHover += new System.EventHandler(this.mnuLineTypes_Select);
            // 
            // tsmiMarkTypes
            // 
            this.tsmiMarkTypes.Image = global::SolmeTro.Properties.Resources.SymbolHS;
            this.tsmiMarkTypes.Name = "tsmiMarkTypes";
            this.tsmiMarkTypes.Size = new System.Drawing.Size(144, 22);
            this.tsmiMarkTypes.Text = "Mark Types...";
            this.tsmiMarkTypes.ToolTipText = "Set the Line Plots Mark Types and Settings";
            this.tsmiMarkTypes.Click += new System.EventHandler(this.mnuMarkTypes_Click);
            this.tsmiMarkTypes.MouseHover += new System.EventHandler(this.mnuMarkTypes_Select);
            // 
            // tsmiText
            // 
            this.tsmiText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllTextGroups,
            this.tsmiAnnotations,
            this.tsmiPageHeading,
            this.tsmiLegend,
            this.tsmiScale,
            this.tsmiXAxis,
            this.tsmiTabular,
            this.tsmiElementTitles,
            this.tsmiNoFit});
            this.tsmiText.Name = "tsmiText";
            this.tsmiText.Size = new System.Drawing.Size(41, 20);
            this.tsmiText.Text = "&Text";
            this.tsmiText.ToolTipText = "Menus Related to Current Plot\'s Text items";
            this.tsmiText.MouseHover += new System.EventHandler(this.mnuText_Select);
            // 
            // tsmiAllTextGroups
            // 
            this.tsmiAllTextGroups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllTextGroupsFonts,
            this.tsmiAllTextGroupsFontColors});
            this.tsmiAllTextGroups.Image = global::SolmeTro.Properties.Resources.FontDialogHS;
            this.tsmiAllTextGroups.Name = "tsmiAllTextGroups";
            this.tsmiAllTextGroups.Size = new System.Drawing.Size(248, 22);
            this.tsmiAllTextGroups.Text = "All Text Groups";
            // 
            // tsmiAllTextGroupsFonts
            // 
            this.tsmiAllTextGroupsFonts.Image = global::SolmeTro.Properties.Resources.FontDialogHS;
            this.tsmiAllTextGroupsFonts.Name = "tsmiAllTextGroupsFonts";
            this.tsmiAllTextGroupsFonts.Size = new System.Drawing.Size(144, 22);
            this.tsmiAllTextGroupsFonts.Text = "Fonts...";
            this.tsmiAllTextGroupsFonts.Click += new System.EventHandler(this.tsmiAllTextGroupsFonts_Click);
            // 
            // tsmiAllTextGroupsFontColors
            // 
            this.tsmiAllTextGroupsFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS;
            this.tsmiAllTextGroupsFontColors.Name = "tsmiAllTextGroupsFontColors";
            this.tsmiAllTextGroupsFontColors.Size = new System.Drawing.Size(144, 22);
            this.tsmiAllTextGroupsFontColors.Text = "Font Colors...";
            this.tsmiAllTextGroupsFontColors.Click += new System.EventHandler(this.tsmiAllTextGroupsFontColors_Click);
            // 
            // tsmiAnnotations
            // 
            this.tsmiAnnotations.Image = global::SolmeTro.Properties.Resources.InsertPictureHS;
            this.tsmiAnnotations.Name = "tsmiAnnotations";
            this.tsmiAnnotations.Size = new System.Drawing.Size(248, 22);
            this.tsmiAnnotations.Text = "&Annotations/Pictures...";
            this.tsmiAnnotations.ToolTipText = "Display Menu to add Pictures and Annotations";
            this.tsmiAnnotations.Click += new System.EventHandler(this.mnuAnnotations_Click);
            this.tsmiAnnotations.MouseHover += new System.EventHandler(this.mnuAnnotations_Select);
            // 
            // tsmiPageHeading
            // 
            this.tsmiPageHeading.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHeadingLocation,
            this.tsmiPageHeadingFont,
            this.tsmiPageHeadingFontColors});
            this.tsmiPageHeading.Image = global::SolmeTro.Properties.Resources.New;
            this.tsmiPageHeading.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsmiPageHeading.Name = "tsmiPageHeading";
            this.tsmiPageHeading.Size = new System.Drawing.Size(248, 22);
            this.tsmiPageHeading.Text = "&Page Heading";
            this.tsmiPageHeading.ToolTipText = "Manage the Page Heading for the Plot";
            this.tsmiPageHeading.Click += new System.EventHandler(this.mnuPageHeading_Click);
            this.tsmiPageHeading.MouseHover += new System.EventHandler(this.mnuPageHeading_Click);
            // 
            // tsmiHeadingLocation
            // 
            this.tsmiHeadingLocation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHeadLocCenter,
            this.tsmiHeadLocLeft,
            this.tsmiHeadLocRight,
            this.tsmiHeadLocUserDefined});
            this.tsmiHeadingLocation.Name = "tsmiHeadingLocation";
            this.tsmiHeadingLocation.Size = new System.Drawing.Size(168, 22);
            this.tsmiHeadingLocation.Text = "Heading Location";
            this.tsmiHeadingLocation.ToolTipText = "Heading Location on the Plot";
            this.tsmiHeadingLocation.MouseHover += new System.EventHandler(this.mnuHeadingLocation_Select);
            // 
            // tsmiHeadLocCenter
            // 
            this.tsmiHeadLocCenter.Name = "tsmiHeadLocCenter";
            this.tsmiHeadLocCenter.Size = new System.Drawing.Size(138, 22);
            this.tsmiHeadLocCenter.Text = "Center";
            this.tsmiHeadLocCenter.Click += new System.EventHandler(this.mnuHeadLocCenter_Click);
            // 
            // tsmiHeadLocLeft
            // 
            this.tsmiHeadLocLeft.Name = "tsmiHeadLocLeft";
            this.tsmiHeadLocLeft.Size = new System.Drawing.Size(138, 22);
            this.tsmiHeadLocLeft.Text = "Left";
            this.tsmiHeadLocLeft.Click += new System.EventHandler(this.mnuHeadLocLeft_Click);
            // 
            // tsmiHeadLocRight
            // 
            this.tsmiHeadLocRight.Name = "tsmiHeadLocRight";
            this.tsmiHeadLocRight.Size = new System.Drawing.Size(138, 22);
            this.tsmiHeadLocRight.Text = "Right";
            this.tsmiHeadLocRight.Click += new System.EventHandler(this.mnuHeadLocRight_Click);
            // 
            // tsmiHeadLocUserDefined
            // 
            this.tsmiHeadLocUserDefined.Name = "tsmiHeadLocUserDefined";
            this.tsmiHeadLocUserDefined.Size = new System.Drawing.Size(138, 22);
            this.tsmiHeadLocUserDefined.Text = "UserDefined";
            this.tsmiHeadLocUserDefined.Click += new System.EventHandler(this.mnuHeadLocUserDefined_Click);
            // 
            // tsmiPageHeadingFont
            // 
            this.tsmiPageHeadingFont.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPageHeadingFont.Image")));
            this.tsmiPageHeadingFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiPageHeadingFont.Name = "tsmiPageHeadingFont";
            this.tsmiPageHeadingFont.Size = new System.Drawing.Size(168, 22);
            this.tsmiPageHeadingFont.Text = "Font...";
            this.tsmiPageHeadingFont.ToolTipText = "Heading Font Settings";
            this.tsmiPageHeadingFont.Click += new System.EventHandler(this.mnuPageHeadingFont_Click);
            this.tsmiPageHeadingFont.MouseHover += new System.EventHandler(this.mnuPageHeadingFont_Select);
            // 
            // tsmiPageHeadingFontColors
            // 
            this.tsmiPageHeadingFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS;
            this.tsmiPageHeadingFontColors.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tsmiPageHeadingFontColors.Name = "tsmiPageHeadingFontColors";
            this.tsmiPageHeadingFontColors.Size = new System.Drawing.Size(168, 22);
            this.tsmiPageHeadingFontColors.Text = "Font Colors...";
            this.tsmiPageHeadingFontColors.ToolTipText = "Heading Color Settings";
            this.tsmiPageHeadingFontColors.Click += new System.EventHandler(this.mnuPageHeadingFontColors_Click);
            this.tsmiPageHeadingFontColors.MouseHover += new System.EventHandler(this.mnuPageHeadingFontColors_Select);
            // 
            // tsmiLegend
            // 
            this.tsmiLegend.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.legendLocationToolStripMenuItem,
            this.tsmiLargeLegendPiece,
            this.tsmiVertLegDblSpc,
            this.tsmiLegendFont,
            this.tsmiLegendFontColors,
            this.tsmi3DLegend});
            this.tsmiLegend.Image = global::SolmeTro.Properties.Resources.LegendHS;
            this.tsmiLegend.Name = "tsmiLegend";
            this.tsmiLegend.Size = new System.Drawing.Size(248, 22);
            this.tsmiLegend.Text = "&Legend";
            this.tsmiLegend.ToolTipText = "Manage the Legend for the Plot";
            this.tsmiLegend.Click += new System.EventHandler(this.mnuLegend_Click);
            this.tsmiLegend.MouseHover += new System.EventHandler(this.mnuLegend_Select);
            // 
            // legendLocationToolStripMenuItem
            // 
            this.legendLocationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLLTop,
            this.tsmiLLBottom,
            this.tsmiLLLeft,
            this.tsmiLLRight,
            this.tsmiLLTopLeft,
            this.tsmiLLTopRight,
            this.tsmiLLBottomLeft,
            this.tsmiLLBottomRight,
            this.tsmiLLUserDefined,
            this.tsmiLLWithTabular,
            this.tsmiLLSuppress});
            this.legendLocationToolStripMenuItem.Name = "legendLocationToolStripMenuItem";
            this.legendLocationToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.legendLocationToolStripMenuItem.Text = "Legend Location";
            this.legendLocationToolStripMenuItem.ToolTipText = "Legend Location on the Plot";
            // 
            // tsmiLLTop
            // 
            this.tsmiLLTop.Name = "tsmiLLTop";
            this.tsmiLLTop.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLTop.Text = "Top";
            this.tsmiLLTop.Click += new System.EventHandler(this.mnuLLTop_Click);
            // 
            // tsmiLLBottom
            // 
            this.tsmiLLBottom.Name = "tsmiLLBottom";
            this.tsmiLLBottom.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLBottom.Text = "Bottom";
            this.tsmiLLBottom.Click += new System.EventHandler(this.mnuLLBottom_Click);
            // 
            // tsmiLLLeft
            // 
            this.tsmiLLLeft.Name = "tsmiLLLeft";
            this.tsmiLLLeft.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLLeft.Text = "Left";
            this.tsmiLLLeft.Click += new System.EventHandler(this.mnuLLLeft_Click);
            // 
            // tsmiLLRight
            // 
            this.tsmiLLRight.Name = "tsmiLLRight";
            this.tsmiLLRight.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLRight.Text = "Right";
            this.tsmiLLRight.Click += new System.EventHandler(this.mnuLLRight_Click);
            // 
            // tsmiLLTopLeft
            // 
            this.tsmiLLTopLeft.Name = "tsmiLLTopLeft";
            this.tsmiLLTopLeft.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLTopLeft.Text = "Top Left";
            this.tsmiLLTopLeft.Click += new System.EventHandler(this.mnuLLTopLeft_Click);
            // 
            // tsmiLLTopRight
            // 
            this.tsmiLLTopRight.Name = "tsmiLLTopRight";
            this.tsmiLLTopRight.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLTopRight.Text = "Top Right";
            this.tsmiLLTopRight.Click += new System.EventHandler(this.mnuLLTopRight_Click);
            // 
            // tsmiLLBottomLeft
            // 
            this.tsmiLLBottomLeft.Name = "tsmiLLBottomLeft";
            this.tsmiLLBottomLeft.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLBottomLeft.Text = "Bottom Left";
            this.tsmiLLBottomLeft.Click += new System.EventHandler(this.mnuLLBottomLeft_Click);
            // 
            // tsmiLLBottomRight
            // 
            this.tsmiLLBottomRight.Name = "tsmiLLBottomRight";
            this.tsmiLLBottomRight.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLBottomRight.Text = "Bottom Right";
            this.tsmiLLBottomRight.Click += new System.EventHandler(this.mnuLLBottomRight_Click);
            // 
            // tsmiLLUserDefined
            // 
            this.tsmiLLUserDefined.Name = "tsmiLLUserDefined";
            this.tsmiLLUserDefined.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLUserDefined.Text = "User Defined";
            this.tsmiLLUserDefined.Click += new System.EventHandler(this.mnuLLUserDefined_Click);
            // 
            // tsmiLLWithTabular
            // 
            this.tsmiLLWithTabular.Name = "tsmiLLWithTabular";
            this.tsmiLLWithTabular.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLWithTabular.Text = "With Tabular";
            this.tsmiLLWithTabular.Click += new System.EventHandler(this.tsmiWithTabularifMiddleTop_Click);
            // 
            // tsmiLLSuppress
            // 
            this.tsmiLLSuppress.Name = "tsmiLLSuppress";
            this.tsmiLLSuppress.Size = new System.Drawing.Size(152, 22);
            this.tsmiLLSuppress.Text = "Suppress";
            this.tsmiLLSuppress.Click += new System.EventHandler(this.tsmiLLSuppress_Click);
            // 
            // tsmiLargeLegendPiece
            // 
            this.tsmiLargeLegendPiece.Name = "tsmiLargeLegendPiece";
            this.tsmiLargeLegendPiece.Size = new System.Drawing.Size(199, 22);
            this.tsmiLargeLegendPiece.Text = "Large Legend Piece Size";
            this.tsmiLargeLegendPiece.ToolTipText = "Legend Plot Piece Size";
            this.tsmiLargeLegendPiece.Click += new System.EventHandler(this.tsmiLargeLegendPiece_Click);
            // 
            // tsmiVertLegDblSpc
            // 
            this.tsmiVertLegDblSpc.Name = "tsmiVertLegDblSpc";
            this.tsmiVertLegDblSpc.Size = new System.Drawing.Size(199, 22);
            this.tsmiVertLegDblSpc.Text = "Legend Double Space";
            this.tsmiVertLegDblSpc.ToolTipText = "Legend line spacing";
            this.tsmiVertLegDblSpc.Click += new System.EventHandler(this.mnuVertLegDblSpc_Click);
            // 
            // tsmiLegendFont
            // 
            this.tsmiLegendFont.Image = global::SolmeTro.Properties.Resources.FontDialogHS;
            this.tsmiLegendFont.Name = "tsmiLegendFont";
            this.tsmiLegendFont.Size = new System.Drawing.Size(199, 22);
            this.tsmiLegendFont.Text = "Font...";
            this.tsmiLegendFont.ToolTipText = "Legend Font Settings";
            this.tsmiLegendFont.Click += new System.EventHandler(this.mnuLegendFont_Click);
            this.tsmiLegendFont.MouseHover += new System.EventHandler(this.mnuLegendFont_Select);
            // 
            // tsmiLegendFontColors
            // 
            this.tsmiLegendFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS1;
            this.tsmiLegendFontColors.Name = "tsmiLegendFontColors";
            this.tsmiLegendFontColors.Size = new System.Drawing.Size(199, 22);
            this.tsmiLegendFontColors.Text = "Font Colors...";
            this.tsmiLegendFontColors.ToolTipText = "Legend Color Settings";
            this.tsmiLegendFontColors.Click += new System.EventHandler(this.mnuLegendFontColors_Click);
            this.tsmiLegendFontColors.MouseHover += new System.EventHandler(this.mnuLegendFontColors_Select);
            // 
            // tsmi3DLegend
            // 
            this.tsmi3DLegend.Name = "tsmi3DLegend";
            this.tsmi3DLegend.Size = new System.Drawing.Size(199, 22);
            this.tsmi3DLegend.Text = "3D Legend";
            this.tsmi3DLegend.ToolTipText = "Legend Pieces 3 Dimensional";
            this.tsmi3DLegend.Click += new System.EventHandler(this.mnu3DLegend_Click);
            // 
            // tsmiScale
            // 
            this.tsmiScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiScaleFont,
            this.tsmiScaleFontColors});
            this.tsmiScale.Image = global::SolmeTro.Properties.Resources.RulerHS;
            this.tsmiScale.Name = "tsmiScale";
            this.tsmiScale.Size = new System.Drawing.Size(248, 22);
            this.tsmiScale.Text = "&Scale Numbers";
            this.tsmiScale.ToolTipText = "Plot Scale Text Settings";
            this.tsmiScale.Click += new System.EventHandler(this.mnuScale_Click);
            this.tsmiScale.MouseHover += new System.EventHandler(this.mnuScale_Select);
            // 
            // tsmiScaleFont
            // 
            this.tsmiScaleFont.Image = global::SolmeTro.Properties.Resources.FontDialogHS1;
            this.tsmiScaleFont.Name = "tsmiScaleFont";
            this.tsmiScaleFont.Size = new System.Drawing.Size(144, 22);
            this.tsmiScaleFont.Text = "Font...";
            this.tsmiScaleFont.ToolTipText = "Plot Scale Text Font";
            this.tsmiScaleFont.Click += new System.EventHandler(this.mnuScaleFont_Click);
            this.tsmiScaleFont.MouseHover += new System.EventHandler(this.mnuScaleFont_Select);
            // 
            // tsmiScaleFontColors
            // 
            this.tsmiScaleFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS2;
            this.tsmiScaleFontColors.Name = "tsmiScaleFontColors";
            this.tsmiScaleFontColors.Size = new System.Drawing.Size(144, 22);
            this.tsmiScaleFontColors.Text = "Font Colors...";
            this.tsmiScaleFontColors.ToolTipText = "Plot Scale Text Colors";
            this.tsmiScaleFontColors.Click += new System.EventHandler(this.mnuScaleFontColors_Click);
            this.tsmiScaleFontColors.MouseHover += new System.EventHandler(this.mnuScaleFontColors_Select);
            // 
            // tsmiXAxis
            // 
            this.tsmiXAxis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlotGroupDirection,
            this.tsmiXAxisLines,
            this.tsmiPGTitleSuppression,
            this.tsmiXAxisFont,
            this.tsmiXAxisFontColors});
            this.tsmiXAxis.Image = global::SolmeTro.Properties.Resources.PlotGroups;
            this.tsmiXAxis.Name = "tsmiXAxis";
            this.tsmiXAxis.Size = new System.Drawing.Size(248, 22);
            this.tsmiXAxis.Text = "&Plot Group Titles";
            this.tsmiXAxis.ToolTipText = "Plot Group Text Settings";
            this.tsmiXAxis.Click += new System.EventHandler(this.mnuXAxis_Click);
            this.tsmiXAxis.MouseHover += new System.EventHandler(this.mnuXAxis_Select);
            // 
            // tsmiPlotGroupDirection
            // 
            this.tsmiPlotGroupDirection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPGDirectionHorz,
            this.tsmiPGDirectionVert,
            this.tsmiPGDirectionDiagonal});
            this.tsmiPlotGroupDirection.Name = "tsmiPlotGroupDirection";
            this.tsmiPlotGroupDirection.Size = new System.Drawing.Size(173, 22);
            this.tsmiPlotGroupDirection.Text = "Direction";
            this.tsmiPlotGroupDirection.ToolTipText = "Plot Group Text Direction";
            this.tsmiPlotGroupDirection.MouseHover += new System.EventHandler(this.mnuPlotGroupDirection_Select);
            // 
            // tsmiPGDirectionHorz
            // 
            this.tsmiPGDirectionHorz.Name = "tsmiPGDirectionHorz";
            this.tsmiPGDirectionHorz.Size = new System.Drawing.Size(129, 22);
            this.tsmiPGDirectionHorz.Text = "Horizontal";
            this.tsmiPGDirectionHorz.Click += new System.EventHandler(this.mnuPGDirectionHorz_Click);
            this.tsmiPGDirectionHorz.MouseHover += new System.EventHandler(this.mnuPGDirectionHorz_Select);
            // 
            // tsmiPGDirectionVert
            // 
            this.tsmiPGDirectionVert.Name = "tsmiPGDirectionVert";
            this.tsmiPGDirectionVert.Size = new System.Drawing.Size(129, 22);
            this.tsmiPGDirectionVert.Text = "Vertical";
            this.tsmiPGDirectionVert.Click += new System.EventHandler(this.mnuPGDirectionVert_Click);
            this.tsmiPGDirectionVert.MouseHover += new System.EventHandler(this.mnuPGDirectionVert_Select);
            // 
            // tsmiPGDirectionDiagonal
            // 
            this.tsmiPGDirectionDiagonal.Name = "tsmiPGDirectionDiagonal";
            this.tsmiPGDirectionDiagonal.Size = new System.Drawing.Size(129, 22);
            this.tsmiPGDirectionDiagonal.Text = "Diagonal";
            this.tsmiPGDirectionDiagonal.Click += new System.EventHandler(this.mnuPGDirectionDiagonal_Click);
            // 
            // tsmiXAxisLines
            // 
            this.tsmiXAxisLines.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiXAxisBestFit,
            this.tsmiXAxis1Line,
            this.tsmiXAxis2Lines});
            this.tsmiXAxisLines.Name = "tsmiXAxisLines";
            this.tsmiXAxisLines.Size = new System.Drawing.Size(173, 22);
            this.tsmiXAxisLines.Text = "Number of Lines";
            this.tsmiXAxisLines.ToolTipText = "One or Two line Plot Group Title";
            // 
            // tsmiXAxisBestFit
            // 
            this.tsmiXAxisBestFit.Name = "tsmiXAxisBestFit";
            this.tsmiXAxisBestFit.Size = new System.Drawing.Size(150, 22);
            this.tsmiXAxisBestFit.Text = "Best Fit";
            this.tsmiXAxisBestFit.ToolTipText = "Best Fit - Depending on space available";
            this.tsmiXAxisBestFit.Click += new System.EventHandler(this.mnuXAxisBestFit_Click);
            // 
            // tsmiXAxis1Line
            // 
            this.tsmiXAxis1Line.Name = "tsmiXAxis1Line";
            this.tsmiXAxis1Line.Size = new System.Drawing.Size(150, 22);
            this.tsmiXAxis1Line.Text = "1 Line Always";
            this.tsmiXAxis1Line.ToolTipText = "1 Group Plot Line Title Always";
            this.tsmiXAxis1Line.Click += new System.EventHandler(this.mnuXAxis1Line_Click);
            // 
            // tsmiXAxis2Lines
            // 
            this.tsmiXAxis2Lines.Name = "tsmiXAxis2Lines";
            this.tsmiXAxis2Lines.Size = new System.Drawing.Size(150, 22);
            this.tsmiXAxis2Lines.Text = "2 Lines Always";
            this.tsmiXAxis2Lines.ToolTipText = "2 Group Plot Line Titles always";
            this.tsmiXAxis2Lines.Click += new System.EventHandler(this.mnuXAxis2Lines_Click);
            // 
            // tsmiPGTitleSuppression
            // 
            this.tsmiPGTitleSuppression.Name = "tsmiPGTitleSuppression";
            this.tsmiPGTitleSuppression.Size = new System.Drawing.Size(173, 22);
            this.tsmiPGTitleSuppression.Text = "Title Suppression...";
            this.tsmiPGTitleSuppression.ToolTipText = "Suppress Plot Group titles, repeat sequence";
            this.tsmiPGTitleSuppression.Click += new System.EventHandler(this.mnuPGTitleSuppression_Click);
            this.tsmiPGTitleSuppression.MouseHover += new System.EventHandler(this.tsmiPGTitleSuppression_MouseHover);
            // 
            // tsmiXAxisFont
            // 
            this.tsmiXAxisFont.Image = global::SolmeTro.Properties.Resources.FontDialogHS;
            this.tsmiXAxisFont.Name = "tsmiXAxisFont";
            this.tsmiXAxisFont.Size = new System.Drawing.Size(173, 22);
            this.tsmiXAxisFont.Text = "Font...";
            this.tsmiXAxisFont.ToolTipText = "Plot Group Font Settings";
            this.tsmiXAxisFont.Click += new System.EventHandler(this.mnuXAxisFont_Click);
            this.tsmiXAxisFont.MouseHover += new System.EventHandler(this.mnuXAxisFont_Select);
            // 
            // tsmiXAxisFontColors
            // 
            this.tsmiXAxisFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS2;
            this.tsmiXAxisFontColors.Name = "tsmiXAxisFontColors";
            this.tsmiXAxisFontColors.Size = new System.Drawing.Size(173, 22);
            this.tsmiXAxisFontColors.Text = "Font Colors...";
            this.tsmiXAxisFontColors.ToolTipText = "Plot Group Font Colors";
            this.tsmiXAxisFontColors.Click += new System.EventHandler(this.mnuXAxisFontColors_Click);
            this.tsmiXAxisFontColors.MouseHover += new System.EventHandler(this.mnuXAxisFontColors_Select);
            // 
            // tsmiTabular
            // 
            this.tsmiTabular.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTabularLocation,
            this.tsmiTrailingTabChars,
            this.tsmiTabularFont,
            this.tsmiTabularFontColors});
            this.tsmiTabular.Image = global::SolmeTro.Properties.Resources.pageNumberHS;
            this.tsmiTabular.Name = "tsmiTabular";
            this.tsmiTabular.Size = new System.Drawing.Size(248, 22);
            this.tsmiTabular.Text = "Tabular &Numbers";
            this.tsmiTabular.ToolTipText = "Tabular Number Text Settings";
            this.tsmiTabular.Click += new System.EventHandler(this.mnuTabular_Click);
            this.tsmiTabular.MouseHover += new System.EventHandler(this.mnuTabular_Select);
            // 
            // tsmiTabularLocation
            // 
            this.tsmiTabularLocation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTabOff,
            this.tsmiTabTop,
            this.tsmiTabTopDiag,
            this.tsmiTabMid,
            this.tsmiTabBot});
            this.tsmiTabularLocation.Name = "tsmiTabularLocation";
            this.tsmiTabularLocation.Size = new System.Drawing.Size(238, 22);
            this.tsmiTabularLocation.Text = "Tabular &Location";
            this.tsmiTabularLocation.ToolTipText = "Tabular Text Location";
            this.tsmiTabularLocation.MouseHover += new System.EventHandler(this.menuItem16_Select);
            // 
            // tsmiTabOff
            // 
            this.tsmiTabOff.Name = "tsmiTabOff";
            this.tsmiTabOff.Size = new System.Drawing.Size(153, 22);
            this.tsmiTabOff.Text = "&Off";
            this.tsmiTabOff.Click += new System.EventHandler(this.mnuTabOff_Click);
            // 
            // tsmiTabTop
            // 
            this.tsmiTabTop.Name = "tsmiTabTop";
            this.tsmiTabTop.Size = new System.Drawing.Size(153, 22);
            this.tsmiTabTop.Text = "&Top Horizontal";
            this.tsmiTabTop.Click += new System.EventHandler(this.mnuTabTop_Click);
            // 
            // tsmiTabTopDiag
            // 
            this.tsmiTabTopDiag.Name = "tsmiTabTopDiag";
            this.tsmiTabTopDiag.Size = new System.Drawing.Size(153, 22);
            this.tsmiTabTopDiag.Text = "Top &Diagonal";
            this.tsmiTabTopDiag.Click += new System.EventHandler(this.mnuTabTopDiag_Click);
            // 
            // tsmiTabMid
            // 
            this.tsmiTabMid.Name = "tsmiTabMid";
            this.tsmiTabMid.Size = new System.Drawing.Size(153, 22);
            this.tsmiTabMid.Text = "&Middle";
            this.tsmiTabMid.Click += new System.EventHandler(this.mnuTabMid_Click);
            // 
            // tsmiTabBot
            // 
            this.tsmiTabBot.Name = "tsmiTabBot";
            this.tsmiTabBot.Size = new System.Drawing.Size(153, 22);
            this.tsmiTabBot.Text = "&Bottom";
            this.tsmiTabBot.Click += new System.EventHandler(this.mnuTabBot_Click);
            // 
            // tsmiTrailingTabChars
            // 
            this.tsmiTrailingTabChars.Name = "tsmiTrailingTabChars";
            this.tsmiTrailingTabChars.Size = new System.Drawing.Size(238, 22);
            this.tsmiTrailingTabChars.Text = "Lead/Trail Tabular Characters...";
            this.tsmiTrailingTabChars.ToolTipText = "Add Leading or Trailing characters such as $&#%...";
            this.tsmiTrailingTabChars.Click += new System.EventHandler(this.mnuTrailingTabChars_Click);
            // 
            // tsmiTabularFont
            // 
            this.tsmiTabularFont.Image = global::SolmeTro.Properties.Resources.FontDialogHS1;
            this.tsmiTabularFont.Name = "tsmiTabularFont";
            this.tsmiTabularFont.Size = new System.Drawing.Size(238, 22);
            this.tsmiTabularFont.Text = "Font...";
            this.tsmiTabularFont.ToolTipText = "Tabular Number Text Font";
            this.tsmiTabularFont.Click += new System.EventHandler(this.mnuTabularFont_Click);
            this.tsmiTabularFont.MouseHover += new System.EventHandler(this.mnuTabularFont_Select);
            // 
            // tsmiTabularFontColors
            // 
            this.tsmiTabularFontColors.Image = global::SolmeTro.Properties.Resources.Color_fontHS2;
            this.tsmiTabularFontColors.Name = "tsmiTabularFontColors";
            this.tsmiTabularFontColors.Size = new System.Drawing.Size(238, 22);
            this.tsmiTabularFontColors.Text = "Font Colors...";
            this.tsmiTabularFontColors.ToolTipText = "Tabular Number Text Colors";
            this.tsmiTabularFontColors.Click += new System.EventHandler(this.mnuTabularFontColors_Click);
            this.tsmiTabularFontColors.MouseHover += new System.EventHandler(this.mnuTabularFontColors_Select);
            // 
            // tsmiElementTitles
            // 
            this.tsmiElementTitles.Image = global::SolmeTro.Properties.Resources.PropertiesHS;
            this.tsmiElementTitles.Name = "tsmiElementTitles";
            this.tsmiElementTitles.Size = new System.Drawing.Size(248, 22);
            this.tsmiElementTitles.Text = "&Element Titles: Include Attributes";
            this.tsmiElementTitles.ToolTipText = "Include Element Attributes selected in the Selection Menu";
            this.tsmiElementTitles.Click += new System.EventHandler(this.mnuElementTitles_Click);
            this.tsmiElementTitles.MouseHover += new System.EventHandler(this.mnuElementTitles_Select);
            // 
            // tsmiNoFit
            // 
            this.tsmiNoFit.Image = global::SolmeTro.Properties.Resources.FontDialogHS;
            this.tsmiNoFit.Name = "tsmiNoFit";
            this.tsmiNoFit.Size = new System.Drawing.Size(248, 22);
            this.tsmiNoFit.Text = "Set Reduce on No Fit";
            this.tsmiNoFit.ToolTipText = "When Plot doesn\'t fit in Plot Space; Eliminate Margin, Reduce Font Size to 8 for a" +
                "ll Text Groups";
            this.tsmiNoFit.Click += new System.EventHandler(this.mnuNoFit_Click);
            // 
            // tsmiPlots
            // 
            this.tsmiPlots.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddPlot,
            this.tsmiDeletePlot,
            this.tsmiFullForm,
            this.tsmiPositionPlot,
            this.tsmiReplacePlot,
            this.tsmiSavePlot,
            this.tsmiTilePlots,
            this.tsmiTileUserDefined,
            this.toolStripMenuItem5,
            this.tsmiMultiPagePlots,
            this.toolStripMenuItem6});
            this.tsmiPlots.Name = "tsmiPlots";
            this.tsmiPlots.Size = new System.Drawing.Size(45, 20);
            this.tsmiPlots.Text = "&Plots";
            this.tsmiPlots.ToolTipText = "Menu Items Relating to control of Plots within the Current Plot Form";
            this.tsmiPlots.MouseHover += new System.EventHandler(this.mnuPlots_Select);
            // 
            // tsmiAddPlot
            // 
            this.tsmiAddPlot.Image = ((System.Drawing.Image)(resources.GetObject("tsmiAddPlot.Image")));
            this.tsmiAddPlot.Name = "tsmiAddPlot";
            this.tsmiAddPlot.Size = new System.Drawing.Size(205, 22);
            this.tsmiAddPlot.Text = "&Add New Plot...";
            this.tsmiAddPlot.ToolTipText = "Add a New Plot to the Current Plot Form";
            this.tsmiAddPlot.Click += new System.EventHandler(this.mnuAddPlot_Click);
            this.tsmiAddPlot.MouseHover += new System.EventHandler(this.mnuAddPlot_Select);
            // 
            // tsmiDeletePlot
            // 
            this.tsmiDeletePlot.Image = global::SolmeTro.Properties.Resources.DeleteHS;
            this.tsmiDeletePlot.Name = "tsmiDeletePlot";
            this.tsmiDeletePlot.Size = new System.Drawing.Size(205, 22);
            this.tsmiDeletePlot.Text = "&Delete Current Plot";
            this.tsmiDeletePlot.ToolTipText = "Deletes Current Plot from the Current Plot Form";
            this.tsmiDeletePlot.Click += new System.EventHandler(this.mnuDeletePlot_Click);
            this.tsmiDeletePlot.MouseHover += new System.EventHandler(this.mnuDeletePlot_Select);
            // 
            // tsmiFullForm
            // 
            this.tsmiFullForm.Image = global::SolmeTro.Properties.Resources.FullScreenHS;
            this.tsmiFullForm.Name = "tsmiFullForm";
            this.tsmiFullForm.Size = new System.Drawing.Size(205, 22);
            this.tsmiFullForm.Text = "&Full Form Current Plot";
            this.tsmiFullForm.ToolTipText = "Displays Current Plot as Full Form";
            this.tsmiFullForm.Click += new System.EventHandler(this.mnuFullForm_Click);
            this.tsmiFullForm.MouseHover += new System.EventHandler(this.mnuFullForm_Select);
            // 
            // tsmiPositionPlot
            // 
            this.tsmiPositionPlot.Image = global::SolmeTro.Properties.Resources.ResizeHS;
            this.tsmiPositionPlot.Name = "tsmiPositionPlot";
            this.tsmiPositionPlot.Size = new System.Drawing.Size(205, 22);
            this.tsmiPositionPlot.Text = "&Position Current Plot...";
            this.tsmiPositionPlot.ToolTipText = "Draw new position of Plot on Plot Form";
            this.tsmiPositionPlot.Click += new System.EventHandler(this.mnuPositionPlot_Click);
            this.tsmiPositionPlot.MouseHover += new System.EventHandler(this.mnuPositionPlot_Select);
            // 
            // tsmiReplacePlot
            // 
            this.tsmiReplacePlot.Image = ((System.Drawing.Image)(resources.GetObject("tsmiReplacePlot.Image")));
            this.tsmiReplacePlot.Name = "tsmiReplacePlot";
            this.tsmiReplacePlot.Size = new System.Drawing.Size(205, 22);
            this.tsmiReplacePlot.Text = "&Replace Current Plot...";
            this.tsmiReplacePlot.ToolTipText = "Replace Current Plot with a Plot from a Plot Definition File ( .def file)";
            this.tsmiReplacePlot.Click += new System.EventHandler(this.mnuReplacePlot_Click);
            this.tsmiReplacePlot.MouseHover += new System.EventHandler(this.mnuReplacePlot_Select);
            // 
            // tsmiSavePlot
            // 
            this.tsmiSavePlot.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSavePlot.Image")));
            this.tsmiSavePlot.Name = "tsmiSavePlot";
            this.tsmiSavePlot.Size = new System.Drawing.Size(205, 22);
            this.tsmiSavePlot.Text = "&Save Current Plot (.def)...";
            this.tsmiSavePlot.ToolTipText = "Save as a Plot Definition File (.def)";
            this.tsmiSavePlot.Click += new System.EventHandler(this.mnuSavePlot_Click);
            this.tsmiSavePlot.MouseHover += new System.EventHandler(this.mnuSavePlot_Select);
            // 
            // tsmiTilePlots
            // 
            this.tsmiTilePlots.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTileHorz,
            this.tsmiTileVert});
            this.tsmiTilePlots.Image = global::SolmeTro.Properties.Resources.TileWindowsHorizontallyHS;
            this.tsmiTilePlots.Name = "tsmiTilePlots";
            this.tsmiTilePlots.Size = new System.Drawing.Size(205, 22);
            this.tsmiTilePlots.Text = "&Tile Plots within Form";
            this.tsmiTilePlots.ToolTipText = "Arrange Plots Positions within Plot Form";
            this.tsmiTilePlots.MouseHover += new System.EventHandler(this.mnuTilePlots_Select);
            // 
            // tsmiTileHorz
            // 
            this.tsmiTileHorz.Image = global::SolmeTro.Properties.Resources.TileWindowsHorizontallyHS;
            this.tsmiTileHorz.Name = "tsmiTileHorz";
            this.tsmiTileHorz.Size = new System.Drawing.Size(138, 22);
            this.tsmiTileHorz.Text = "&Horizontally";
            this.tsmiTileHorz.ToolTipText = "Tile Plots Horizontally";
            this.tsmiTileHorz.Click += new System.EventHandler(this.mnuTileHorz_Click);
            this.tsmiTileHorz.MouseHover += new System.EventHandler(this.mnuTileHorz_Select);
            // 
            // tsmiTileVert
            // 
            this.tsmiTileVert.Image = ((System.Drawing.Image)(resources.GetObject("tsmiTileVert.Image")));
            this.tsmiTileVert.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiTileVert.Name = "tsmiTileVert";
            this.tsmiTileVert.Size = new System.Drawing.Size(138, 22);
            this.tsmiTileVert.Text = "&Vertically";
            this.tsmiTileVert.ToolTipText = "Tile Plots Vertically";
            this.tsmiTileVert.Click += new System.EventHandler(this.mnuTileVert_Click);
            this.tsmiTileVert.MouseHover += new System.EventHandler(this.mnuTileVert_Select);
            // 
            // tsmiTileUserDefined
            // 
            this.tsmiTileUserDefined.Image = global::SolmeTro.Properties.Resources.AlignToGrid2;
            this.tsmiTileUserDefined.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiTileUserDefined.Name = "tsmiTileUserDefined";
            this.tsmiTileUserDefined.Size = new System.Drawing.Size(205, 22);
            this.tsmiTileUserDefined.Text = "Multi-Plots Positions......";
            this.tsmiTileUserDefined.ToolTipText = "User Defined Plot Positions";
            this.tsmiTileUserDefined.Click += new System.EventHandler(this.tsmiTileUserDefined_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(202, 6);
            // 
            // tsmiMultiPagePlots
            // 
            this.tsmiMultiPagePlots.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMultiPagePlots.Image")));
            this.tsmiMultiPagePlots.Name = "tsmiMultiPagePlots";
            this.tsmiMultiPagePlots.Size = new System.Drawing.Size(205, 22);
            this.tsmiMultiPagePlots.Text = "Multi-Page Plot...";
            this.tsmiMultiPagePlots.ToolTipText = "Display the Multi-Page Plot Menu";
            this.tsmiMultiPagePlots.Click += new System.EventHandler(this.mnuMultiPagePlots_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(202, 6);
            // 
            // tsmiWindows
            // 
            this.tsmiWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCascade,
            this.tsmiWinTile});
            this.tsmiWindows.Name = "tsmiWindows";
            this.tsmiWindows.Size = new System.Drawing.Size(68, 20);
            this.tsmiWindows.Text = "&Windows";
            this.tsmiWindows.ToolTipText = "Plot Form windows management";
            this.tsmiWindows.MouseHover += new System.EventHandler(this.mnuWindows_Select);
            // 
            // tsmiCascade
            // 
            this.tsmiCascade.Image = global::SolmeTro.Properties.Resources.CascadeWindowsHS;
            this.tsmiCascade.Name = "tsmiCascade";
            this.tsmiCascade.Size = new System.Drawing.Size(118, 22);
            this.tsmiCascade.Text = "&Cascade";
            this.tsmiCascade.ToolTipText = "Cascade the Plot Form Windows";
            this.tsmiCascade.Click += new System.EventHandler(this.mnuCascade_Click);
            // 
            // tsmiWinTile
            // 
            this.tsmiWinTile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWinTileHorz,
            this.tsmiWinTileVert});
            this.tsmiWinTile.Image = global::SolmeTro.Properties.Resources.TileWindowsHorizontallyHS;
            this.tsmiWinTile.Name = "tsmiWinTile";
            this.tsmiWinTile.Size = new System.Drawing.Size(118, 22);
            this.tsmiWinTile.Text = "&Tile";
            this.tsmiWinTile.ToolTipText = "Tile the Plot Form Windows";
            // 
            // tsmiWinTileHorz
            // 
            this.tsmiWinTileHorz.Image = global::SolmeTro.Properties.Resources.TileWindowsHorizontallyHS;
            this.tsmiWinTileHorz.Name = "tsmiWinTileHorz";
            this.tsmiWinTileHorz.Size = new System.Drawing.Size(138, 22);
            this.tsmiWinTileHorz.Text = "&Horizontally";
            this.tsmiWinTileHorz.ToolTipText = "Tile the Plot Form Windows Horizontally";
            this.tsmiWinTileHorz.Click += new System.EventHandler(this.mnuWinTileHorz_Click);
            this.tsmiWinTileHorz.MouseHover += new System.EventHandler(this.mnuWinTileHorz_Select);
            // 
            // tsmiWinTileVert
            // 
            this.tsmiWinTileVert.Image = ((System.Drawing.Image)(resources.GetObject("tsmiWinTileVert.Image")));
            this.tsmiWinTileVert.Name = "tsmiWinTileVert";
            this.tsmiWinTileVert.Size = new System.Drawing.Size(138, 22);
            this.tsmiWinTileVert.Text = "&Vertically";
            this.tsmiWinTileVert.ToolTipText = "Tile the Plot Form Windows Vertically";
            this.tsmiWinTileVert.Click += new System.EventHandler(this.mnuWinTileVert_Click);
            this.tsmiWinTileVert.MouseHover += new System.EventHandler(this.mnuWinTileVert_Select);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpContents,
            this.tsmiHelpIndex,
            this.searchToolStripMenuItem,
            this.toolStripSeparator7,
            this.tsmiAbout,
            this.toolStripMenuItem7,
            this.tsmiMDAccessWebPage,
            this.tsmiContactUs});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(44, 20);
            this.tsmiHelp.Text = "&Help";
            this.tsmiHelp.ToolTipText = "MDAccess Help Options";
            this.tsmiHelp.MouseHover += new System.EventHandler(this.mnuHelp_Select);
            // 
            // tsmiHelpContents
            // 
            this.tsmiHelpContents.Image = global::SolmeTro.Properties.Resources.Help;
            this.tsmiHelpContents.Name = "tsmiHelpContents";
            this.tsmiHelpContents.Size = new System.Drawing.Size(216, 22);
            this.tsmiHelpContents.Text = "&Contents";
            this.tsmiHelpContents.ToolTipText = "Display MDAccess Help Contents Page";
            this.tsmiHelpContents.Click += new System.EventHandler(this.mnuShowHelp_Click);
            this.tsmiHelpContents.MouseHover += new System.EventHandler(this.mnuShowHelp_Select);
            // 
            // tsmiHelpIndex
            // 
            this.tsmiHelpIndex.Image = global::SolmeTro.Properties.Resources.Book_openHS;
            this.tsmiHelpIndex.Name = "tsmiHelpIndex";
            this.tsmiHelpIndex.Size = new System.Drawing.Size(216, 22);
            this.tsmiHelpIndex.Text = "&Index";
            this.tsmiHelpIndex.ToolTipText = "Display MDAccess Help Index Page";
            this.tsmiHelpIndex.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            this.tsmiHelpIndex.MouseHover += new System.EventHandler(this.tsmiHelpIndex_MouseHover);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.searchToolStripMenuItem.Text = "&Search";
            this.searchToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(213, 6);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Image = global::SolmeTro.Properties.Resources.SailboatMagentaBackground1;
            this.tsmiAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(216, 22);
            this.tsmiAbout.Text = "&About...";
            this.tsmiAbout.ToolTipText = "Display MDAccess About Window";
            this.tsmiAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            this.tsmiAbout.MouseHover += new System.EventHandler(this.mnuAbout_Select);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(213, 6);
            // 
            // tsmiMDAccessWebPage
            // 
            this.tsmiMDAccessWebPage.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMDAccessWebPage.Image")));
            this.tsmiMDAccessWebPage.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmiMDAccessWebPage.Name = "tsmiMDAccessWebPage";
            this.tsmiMDAccessWebPage.Size = new System.Drawing.Size(216, 22);
            this.tsmiMDAccessWebPage.Text = "&MDAccess Web Page";
            this.tsmiMDAccessWebPage.ToolTipText = "Display MDAccess Web Page";
            this.tsmiMDAccessWebPage.Click += new System.EventHandler(this.mnuMDAccessWebPage_Click);
            this.tsmiMDAccessWebPage.MouseHover += new System.EventHandler(this.tsmiMDAccessWebPage_MouseHover);
            // 
            // tsmiContactUs
            // 
            this.tsmiContactUs.Image = global::SolmeTro.Properties.Resources.Web;
            this.tsmiContactUs.Name = "tsmiContactUs";
            this.tsmiContactUs.Size = new System.Drawing.Size(216, 22);
            this.tsmiContactUs.Text = "&Contact Harbor Analytics";
            this.tsmiContactUs.ToolTipText = "Display Harbor Analytics\'s Contact Web Page";
            this.tsmiContactUs.Click += new System.EventHandler(this.mnuContactUs_Click);
            this.tsmiContactUs.MouseHover += new System.EventHandler(this.mnuContactUs_Select);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.cmbPage5);
            this.groupBox1.Controls.Add(this.cmbPage4);
            this.groupBox1.Controls.Add(this.cmbPage3);
            this.groupBox1.Controls.Add(this.cmbPage2);
            this.groupBox1.Controls.Add(this.cmbPage1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 28);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // sb
            // 
            this.sb.Dock = System.Windows.Forms.DockStyle.Top;
            this.sb.Location = new System.Drawing.Point(0, 77);
            this.sb.Name = "sb";
            this.sb.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.Message,
            this.Database,
            this.NumPlotsSelected});
            this.sb.ShowPanels = true;
            this.sb.Size = new System.Drawing.Size(1028, 22);
            this.sb.TabIndex = 36;
            // 
            // Message
            // 
            this.Message.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.Message.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.Message.Name = "Message";
            this.Message.ToolTipText = "Form Definition File";
            this.Message.Width = 611;
            // 
            // Database
            // 
            this.Database.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Database.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.Database.Name = "Database";
            this.Database.ToolTipText = "Database being read by Current Plot";
            this.Database.Width = 300;
            // 
            // NumPlotsSelected
            // 
            this.NumPlotsSelected.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumPlotsSelected.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.NumPlotsSelected.Name = "NumPlotsSelected";
            this.NumPlotsSelected.ToolTipText = "Current Plot Position";
            // 
            // SS2
            // 
            this.SS2.BackColor = System.Drawing.SystemColors.Control;
            this.SS2.Dock = System.Windows.Forms.DockStyle.Top;
            this.SS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SS2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSL1});
            this.SS2.Location = new System.Drawing.Point(0, 99);
            this.SS2.Name = "SS2";
            this.SS2.Size = new System.Drawing.Size(1028, 22);
            this.SS2.TabIndex = 37;
            // 
            // tSSL1
            // 
            this.tSSL1.Name = "tSSL1";
            this.tSSL1.Size = new System.Drawing.Size(0, 17);
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1028, 449);
            this.Controls.Add(this.SS2);
            this.Controls.Add(this.sb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "MDAccess";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.cmsPlotTypes.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Message)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPlotsSelected)).EndInit();
            this.SS2.ResumeLayout(false);
            this.SS2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
