/*
 * A Windows Forms MDI child that shows a group of plots from a cached bitmap and lets the mouse
 * select, drag, resize and edit their parts. MouseMoveHandler hit-tests the pointer against the
 * boxes stored on each plot's PlotSettings (or on each page's boxes when IMPP is above zero),
 * records the part in MenuType and in the piece, group and page index fields of the plot, and
 * shows hints. cms_Opening then rebuilds the context menu from MenuType, and the Click handlers
 * read the same index fields back. Drags run as small state machines: menu items arm a band with
 * state 1 that MouseDownHandler raises to 2, presses on a part set state 1 that MouseMoveHandler
 * raises to 2 while drawing an outline, and MouseUpHandler writes the new box and calls
 * ClearDragDraw. Every edit is reported through fMain.PlotChanged, and Dispose offers to save,
 * writes the "Last" definitions and deletes this form's change-history files.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using MDAccess;
using MDGenSubs;

namespace MDAccess
{
	/// <summary>
	/// The form holds its own drawing target, drag anchor points and context-menu hint. The plots
	/// live in GrpPlt, and each drag state lives on a plot object, so most handlers read and write
	/// through fMain.CP rather than through fields of this class.
	/// </summary>
	public class frmPlot : System.Windows.Forms.Form
	{
		/// <summary>
		/// The container built in InitializeComponent that owns the two context menus, the tool tip
		/// and the timer. Dispose disposes it when the form really closes.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nothing in this class assigns it. DisplayForm draws nothing while it is null, and the
		/// rubber-band and move outlines in MouseMoveHandler are drawn through it directly onto the
		/// form.
		/// </summary>
		public System.Drawing.Graphics FrmPlotObj;
		/// <summary>
		/// Backing field of IFrm. Set it through the property, because the property setter also
		/// deletes the history files for the new number.
		/// </summary>
		private int intIFrm; 
        /// <summary>
        /// A one-element array whose single PictureBox is created in the constructor.
        /// </summary>
        public PictureBox[] pbDrag = new PictureBox[1];
		/// <summary>
		/// Backing field of GrpPlt. The constructor fills it with a new GrpPlot that is bound to
		/// this form.
		/// </summary>
		public GrpPlot mGrpPlt;
        public frmMain fMain;

        public bool bFormRepaint = true;

        public ArrayList PlotChangeDescriptions = new ArrayList();
        public int NPltsMade = 0;
        public int NChgCur = 0;

        public bool bPrint = false;
        public MBx PrintBox = new MBx();
        public MBx ScreenBox = new MBx();
        public MBx DisplayBox = new MBx();
        /// <summary>
        /// The pen for every rubber-band and move outline drawn in MouseMoveHandler. Each outline
        /// is drawn over a fresh copy of the cached bitmap, so the pen never has to erase anything.
        /// </summary>
        public Pen tPen = new Pen(Color.Tomato); 

        public int ITestCntDraws = 0;

        /// <summary>
        /// Dispose compares this with LastSavePlot. When IChgPos is above 1 and the two differ, the
        /// user is asked whether to save before closing.
        /// </summary>
        public int IChgPos = 0;
        /// <summary>
        /// Dispose compares this with IChgPos: equal values count as "saved since the last change"
        /// and suppress the first save prompt condition.
        /// </summary>
        public int LastSavePlot = 0;

        /// <summary>
        /// IStrX/IStrY hold the anchor of a press, set in MouseDownHandler, and IEndX/IEndY hold
        /// the latest pointer position, set by the move and up handlers. ResetIStrIEnd swaps them
        /// into top-left and bottom-right order before a band is stored.
        /// </summary>
        public int IStrX = 0;
        public int IStrY = 0;
        public int IEndX = 0;
        public int IEndY = 0;
        /// <summary>
        /// Rewritten on every hit-test pass of MouseMoveHandler and read by cms_Opening and
        /// selectElementsToolStripMenuItem_Click. The menu therefore matches the part under the
        /// pointer at the last mouse move before the right click.
        /// </summary>
        public ContextMenuType MenuType = ContextMenuType.None;

        public int IPrintMarginTop = 0;
        public int IPrintMarginLeft = 0;
        public int IPrintWidth = 0;
        public int IPrintHeight = 0;
        private ContextMenuStrip plotMenuStrip;
        private ToolStripMenuItem plotPositionToolStripMenuItem;
        private ToolStripMenuItem backgoundSizeAndColorsToolStripMenuItem;
        private ToolStripMenuItem plotPieceColorationToolStripMenuItem;
        private ToolStripMenuItem headingFontToolStripMenuItem;
        private ToolStripMenuItem heaToolStripMenuItem;
        private ToolStripMenuItem legendFontToolStripMenuItem;
        private ToolStripMenuItem legendFontColorToolStripMenuItem;
        private ToolStripMenuItem scaleFontToolStripMenuItem;
        private ToolStripMenuItem scaleFontColorToolStripMenuItem;
        private ToolStripMenuItem plotGroupFontToolStripMenuItem;
        private ToolStripMenuItem plotGroupFontColorToolStripMenuItem;
        private ToolStripMenuItem tabularFontToolStripMenuItem;
        private ToolStripMenuItem tabularFontColorToolStripMenuItem;
        private ToolStripMenuItem annotationsToolStripMenuItem;
        private ToolStripMenuItem plotTypeToolStripMenuItem;
        private ToolStripMenuItem selectElementsToolStripMenuItem;
        private ToolStripMenuItem scalesToolStripMenuItem;
        private ToolStripMenuItem addNewPlotToolStripMenuItem;
        private ToolStripMenuItem legendLocationToolStripMenuItem;
        private ToolStripMenuItem tabularLocationToolStripMenuItem;
        private ToolStripMenuItem axisAssociationToolStripMenuItem;
        private ToolStripMenuItem headingLocationToolStripMenuItem;
        private ToolStripMenuItem plotGroupTitleDirectionToolStripMenuItem;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private ToolStripMenuItem verticalToolStripMenuItem;
        private ToolStripMenuItem largeLegendPieceBoxesizeToolStripMenuItem;
        private ToolStripMenuItem fillTypesToolStripMenuItem;
        private ToolStripMenuItem verticalLegendDoubleSpaceToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem pictureSizeToolStripMenuItem;
        private ToolStripMenuItem annotationPictureDeleteToolStripMenuItem;
        private ToolStripMenuItem annotationPictureAddNewToolStripMenuItem;
        private ToolStripMenuItem RemovePlotPieceToolStripMenuItem;
        private ContextMenuStrip LocationMenuStrip;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem positionCurrentPlotToolStripMenuItem;
        private ToolStripMenuItem fullFormCurrentPlotToolStripMenuItem;
        private ToolStripMenuItem deleteCurrentPlotToolStripMenuItem;
        private ToolStripMenuItem positionFrameToolStripMenuItem;
        private ToolStripMenuItem DefaultFramePositionToolStripMenuItem;
        private ToolStripMenuItem defaultHeadingLocationToolStripMenuItem;
        private ToolStripMenuItem defaultLegendLocationToolStripMenuItem;
        private ToolStripMenuItem lineTypesToolStripMenuItem;
        private ToolStripMenuItem markTypesToolStripMenuItem;
        private ToolStripMenuItem statisticalLinesToolStripMenuItem;
        private ToolStripMenuItem dLegendToolStripMenuItem;
        private ToolStripMenuItem dToolStripMenuItem;
        private ToolStripMenuItem plotTypeDetailsToolStripMenuItem;
        /// <summary>
        /// Eight slots so that index 1..7 matches the 1-based dimension numbers used by
        /// fMain.MD.DimTit and PS.IAxisDim. Slot 0 stays null and is never read. The constructor
        /// fills the three arrays from the designer items.
        /// </summary>
        public ToolStripMenuItem[] tsmiPG = new ToolStripMenuItem[8];
        public ToolStripMenuItem[] tsmiPP = new ToolStripMenuItem[8];
        public ToolStripMenuItem[] tsmiPPage = new ToolStripMenuItem[8];
        private ToolStripMenuItem plotGroupTitlesNumberOfLinesToolStripMenuItem;
        private ToolStripMenuItem XaxisbestFitToolStripMenuItem;
        private ToolStripMenuItem XAxislineAlwaysToolStripMenuItem;
        private ToolStripMenuItem Xaxis2linesAlwaysToolStripMenuItem;
        private ToolStripMenuItem diagonalToolStripMenuItem;
        private ToolStripMenuItem leadTabCharsToolStripMenuItem;
        public ToolStripMenuItem replaceCalcWithComponentsToolStripMenuItem;
        /// <summary>
        /// The latest pointer position from MouseMoveHandler or MouseDownHandler. SetCP() hit-tests
        /// it against the plots, and the annotation dialogs receive it as a placement point.
        /// </summary>
        public Point MousePt = new Point();
        private ToolStripMenuItem headingIncludeSelectionListToolStripMenuItem;
        /// <summary>
        /// Set by AddCalcExpand to the difference between the element's database position and
        /// NElmtNonCalc. A value above 0 tells replaceCalcWithComponentsToolStripMenuItem_Click
        /// that CalcReplace holds a calc to expand.
        /// </summary>
        public int ICalcReplace = 0;
        private ToolStripMenuItem legendVerticalOrderReverseToolStripMenuItem;
        private ToolStripMenuItem tabularUnderneathVerticalOrderReverseToolStripMenuItem;
        /// <summary>
        /// The calc found by the last AddCalcExpand call that had a positive ICalcReplace.
        /// ReplaceCalcWithComponents reads its IType and component lists, so it must be set before
        /// that method runs.
        /// </summary>
        public MDA.clsCalculation CalcReplace = null;
        private ToolStripMenuItem plotGroupDimensionToolStripMenuItem;
        private ToolStripMenuItem pGDim1ToolStripMenuItem;
        private ToolStripMenuItem pGDim2ToolStripMenuItem;
        private ToolStripMenuItem pGDim3ToolStripMenuItem;
        private ToolStripMenuItem pGDim4ToolStripMenuItem;
        private ToolStripMenuItem pGDim5ToolStripMenuItem;
        private ToolStripMenuItem pGDim6ToolStripMenuItem;
        private ToolStripMenuItem pGDim7ToolStripMenuItem;
        private ToolStripMenuItem legendDimensionToolStripMenuItem;
        private ToolStripMenuItem pPDim1ToolStripMenuItem;
        private ToolStripMenuItem pPDim2ToolStripMenuItem;
        private ToolStripMenuItem pPDim3ToolStripMenuItem;
        private ToolStripMenuItem pPDim4ToolStripMenuItem;
        private ToolStripMenuItem pPDim5ToolStripMenuItem;
        private ToolStripMenuItem pPDim6ToolStripMenuItem;
        private ToolStripMenuItem pPDim7ToolStripMenuItem;
        private ToolStripMenuItem pageDimensiontoolStripMenuItem;
        private ToolStripMenuItem pPageDim1ToolStripMenuItem;
        private ToolStripMenuItem pPageDim2ToolStripMenuItem;
        private ToolStripMenuItem pPageDim3ToolStripMenuItem;
        private ToolStripMenuItem pPageDim4ToolStripMenuItem;
        private ToolStripMenuItem pPageDim5ToolStripMenuItem;
        private ToolStripMenuItem pPageDim6ToolStripMenuItem;
        private ToolStripMenuItem pPageDim7ToolStripMenuItem;
        /// <summary>
        /// Its Tick handler stops it at once and restores from PS.AutoRestoreSaveFile, so each
        /// start gives at most one restore.
        /// </summary>
        public Timer AutoRestoreTimer;
        private ToolStripMenuItem sorttoolStripMenuItem;

        /// <summary>
        /// Plain wrapper over mGrpPlt.
        /// </summary>
        public GrpPlot GrpPlt
        {
            get { return mGrpPlt; }
            set { mGrpPlt = value; }
        }
        /// <summary>
        /// Form number. Assigning it deletes the change-history files whose names are built from
        /// the new number.
        /// </summary>
        public int IFrm
        {
            get { return intIFrm; }
            set 
            { 
                // The value is stored before the cleanup call, because RemoveChgHistoryFiles
                // builds its file names from IFrm. The files of the old number are not touched by
                // this setter.
                intIFrm = value;
                RemoveChgHistoryFiles();
            }
        }

        /// <summary>
        /// Builds the designer controls, attaches the form to fMainI as an MDI child, and points
        /// fMain.CF at it before any plot has been drawn.
        /// </summary>
        public frmPlot(frmMain fMainI)
		{
			// This must run first: the menu item fields copied into the tsmi arrays below are
			// created inside it.
			InitializeComponent();
			this.fMain = fMainI;
			// Setting MdiParent makes this form a child window inside the main form.
			// ActiveMdiChild tests in the mouse handlers depend on that.
			this.MdiParent = fMain;
			// The GrpPlot gets references to both the main form and this form.
			GrpPlt = new GrpPlot(fMain,this);
			fMain.CF=this;
			// Fills the single slot of pbDrag.
			pbDrag[0] = new PictureBox();

            // cms_Opening is attached here, in code. The designer also attaches
            // plotMenuStrip_Opening, whose body is empty, so every menu rebuild comes from this
            // subscription.
            plotMenuStrip.Opening += new CancelEventHandler(cms_Opening);

            // The 1..7 dimension sub-items are copied into arrays so that cms_Opening can set
            // Text, Visible and Checked in a loop over dimension numbers.
            tsmiPG[1] = pGDim1ToolStripMenuItem;
            tsmiPG[2] = pGDim2ToolStripMenuItem;
            tsmiPG[3] = pGDim3ToolStripMenuItem;
            tsmiPG[4] = pGDim4ToolStripMenuItem;
            tsmiPG[5] = pGDim5ToolStripMenuItem;
            tsmiPG[6] = pGDim6ToolStripMenuItem;
            tsmiPG[7] = pGDim7ToolStripMenuItem;
            tsmiPP[1] = pPDim1ToolStripMenuItem;
            tsmiPP[2] = pPDim2ToolStripMenuItem;
            tsmiPP[3] = pPDim3ToolStripMenuItem;
            tsmiPP[4] = pPDim4ToolStripMenuItem;
            tsmiPP[5] = pPDim5ToolStripMenuItem;
            tsmiPP[6] = pPDim6ToolStripMenuItem;
            tsmiPP[7] = pPDim7ToolStripMenuItem;
            tsmiPPage[1] = pPageDim1ToolStripMenuItem;
            tsmiPPage[2] = pPageDim2ToolStripMenuItem;
            tsmiPPage[3] = pPageDim3ToolStripMenuItem;
            tsmiPPage[4] = pPageDim4ToolStripMenuItem;
            tsmiPPage[5] = pPageDim5ToolStripMenuItem;
            tsmiPPage[6] = pPageDim6ToolStripMenuItem;
            tsmiPPage[7] = pPageDim7ToolStripMenuItem;
        }

		/// <summary>
		/// The attribute makes the debugger step over this method. It creates every menu item, puts
		/// them in the two context menus and their sub-menus, and wires the Click handlers. The
		/// seven items of each dimension sub-menu share the handler of their item 1, which matches
		/// them by Text.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent ()
		{
            // Components created with this container are disposed together with it in Dispose.
            this.components = new System.ComponentModel.Container();
            // Used here only to load the form icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlot));
            this.plotMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plotPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgoundSizeAndColorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotPieceColorationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headingFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headingLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendDimensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPDim7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendFontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalLegendDoubleSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeLegendPieceBoxesizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleFontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageDimensiontoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPageDim7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotGroupDimensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pGDim7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotGroupFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotGroupFontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabularFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabularFontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabularLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectElementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.axisAssociationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotGroupTitleDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annotationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annotationPictureDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annotationPictureAddNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemovePlotPieceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headingIncludeSelectionListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendVerticalOrderReverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LocationMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionCurrentPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullFormCurrentPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DefaultFramePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultHeadingLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultLegendLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticalLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dLegendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotTypeDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.XaxisbestFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.XAxislineAlwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Xaxis2linesAlwaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leadTabCharsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceCalcWithComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoRestoreTimer = new System.Windows.Forms.Timer(this.components);
            this.sorttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Layout is suspended on both menus and the form while items are added. It is resumed
            // in the same order at the end.
            this.plotMenuStrip.SuspendLayout();
            this.LocationMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // plotMenuStrip
            // 
            this.plotMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotPositionToolStripMenuItem,
            this.backgoundSizeAndColorsToolStripMenuItem,
            this.fillTypesToolStripMenuItem,
            this.RemovePlotPieceToolStripMenuItem,
            this.plotPieceColorationToolStripMenuItem,
            this.headingFontToolStripMenuItem,
            this.heaToolStripMenuItem,
            this.headingLocationToolStripMenuItem,
            this.headingIncludeSelectionListToolStripMenuItem,
            this.legendDimensionToolStripMenuItem,
            this.legendFontToolStripMenuItem,
            this.legendFontColorToolStripMenuItem,
            this.legendLocationToolStripMenuItem,
            this.legendVerticalOrderReverseToolStripMenuItem,
            this.verticalLegendDoubleSpaceToolStripMenuItem,
            this.largeLegendPieceBoxesizeToolStripMenuItem,
            this.scaleFontToolStripMenuItem,
            this.scaleFontColorToolStripMenuItem,
            this.pageDimensiontoolStripMenuItem,
            this.plotGroupDimensionToolStripMenuItem,
            this.plotGroupFontToolStripMenuItem,
            this.plotGroupFontColorToolStripMenuItem,
            this.plotGroupTitleDirectionToolStripMenuItem,
            this.tabularFontToolStripMenuItem,
            this.tabularFontColorToolStripMenuItem,
            this.tabularLocationToolStripMenuItem,
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem,
            this.plotTypeToolStripMenuItem,
            this.selectElementsToolStripMenuItem,
            this.sorttoolStripMenuItem,
            this.scalesToolStripMenuItem,
            this.addNewPlotToolStripMenuItem,
            this.axisAssociationToolStripMenuItem,
            this.pictureSizeToolStripMenuItem,
            this.annotationsToolStripMenuItem,
            this.annotationPictureDeleteToolStripMenuItem,
            this.annotationPictureAddNewToolStripMenuItem});
            // The Name string differs from the field name. The item list added above is only the
            // starting contents: cms_Opening clears and refills it on each opening once there is a
            // plot.
            this.plotMenuStrip.Name = "contextMenuStrip1";
            this.plotMenuStrip.Size = new System.Drawing.Size(298, 840);
            // Designer subscription to an empty handler. The real menu building is subscribed in
            // the constructor.
            this.plotMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.plotMenuStrip_Opening);
            // 
            // plotPositionToolStripMenuItem
            // 
            this.plotPositionToolStripMenuItem.Name = "plotPositionToolStripMenuItem";
            // Every top-level item of plotMenuStrip has the same 297×22 size. Any new item should
            // match so the menu keeps one width.
            this.plotPositionToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.plotPositionToolStripMenuItem.Text = "Position Current Plot...";
            // Arms band positioning of the plot's LocBox. The band itself is finished in
            // MouseUpHandler.
            this.plotPositionToolStripMenuItem.Click += new System.EventHandler(this.plotPositionToolStripMenuItem_Click);
            // 
            // backgoundSizeAndColorsToolStripMenuItem
            // 
            this.backgoundSizeAndColorsToolStripMenuItem.Name = "backgoundSizeAndColorsToolStripMenuItem";
            this.backgoundSizeAndColorsToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.backgoundSizeAndColorsToolStripMenuItem.Text = "Backgounds - Size, Colors, Pictures...";
            // Opens the background dialog and always reports a change, whatever the dialog
            // returns.
            this.backgoundSizeAndColorsToolStripMenuItem.Click += new System.EventHandler(this.backgoundSizeAndColorsToolStripMenuItem_Click);
            // 
            // plotPieceColorationToolStripMenuItem
            // 
            this.plotPieceColorationToolStripMenuItem.Name = "plotPieceColorationToolStripMenuItem";
            this.plotPieceColorationToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.plotPieceColorationToolStripMenuItem.Text = "Plot Piece Colors...";
            this.plotPieceColorationToolStripMenuItem.Click += new System.EventHandler(this.plotPieceColorationToolStripMenuItem_Click);
            // 
            // headingFontToolStripMenuItem
            // 
            this.headingFontToolStripMenuItem.Name = "headingFontToolStripMenuItem";
            this.headingFontToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.headingFontToolStripMenuItem.Text = "Heading Font...";
            this.headingFontToolStripMenuItem.Click += new System.EventHandler(this.headingFontToolStripMenuItem_Click);
            // 
            // heaToolStripMenuItem
            // 
            this.heaToolStripMenuItem.Name = "heaToolStripMenuItem";
            this.heaToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.heaToolStripMenuItem.Text = "Heading Font Color...";
            this.heaToolStripMenuItem.Click += new System.EventHandler(this.heaToolStripMenuItem_Click);
            // 
            // headingLocationToolStripMenuItem
            // 
            this.headingLocationToolStripMenuItem.Name = "headingLocationToolStripMenuItem";
            this.headingLocationToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.headingLocationToolStripMenuItem.Text = "Heading Location...";
            // Opens the heading location dialog. The handler reports the new code as a
            // HeadingLocation name.
            this.headingLocationToolStripMenuItem.Click += new System.EventHandler(this.headingLocationToolStripMenuItem_Click);
            // 
            // legendDimensionToolStripMenuItem
            // 
            this.legendDimensionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pPDim1ToolStripMenuItem,
            this.pPDim2ToolStripMenuItem,
            this.pPDim3ToolStripMenuItem,
            this.pPDim4ToolStripMenuItem,
            this.pPDim5ToolStripMenuItem,
            this.pPDim6ToolStripMenuItem,
            this.pPDim7ToolStripMenuItem});
            this.legendDimensionToolStripMenuItem.Name = "legendDimensionToolStripMenuItem";
            this.legendDimensionToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            // Sub-menu with no Click handler of its own. Its items choose the dimension placed on
            // the plot-piece axis, axis 1 of AxisDimAssign.
            this.legendDimensionToolStripMenuItem.Text = "Plot Pieces Dimension";
            // 
            // pPDim1ToolStripMenuItem
            // 
            this.pPDim1ToolStripMenuItem.Name = "pPDim1ToolStripMenuItem";
            this.pPDim1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim1ToolStripMenuItem.Text = "PPDim1";
            // Item 1 owns the shared handler that the other six PPDim items also use.
            this.pPDim1ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim2ToolStripMenuItem
            // 
            this.pPDim2ToolStripMenuItem.Name = "pPDim2ToolStripMenuItem";
            this.pPDim2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim2ToolStripMenuItem.Text = "PPDim2";
            // Shares item 1's handler. The handler works out the dimension from the clicked item's
            // Text, not from which item raised the event.
            this.pPDim2ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim3ToolStripMenuItem
            // 
            this.pPDim3ToolStripMenuItem.Name = "pPDim3ToolStripMenuItem";
            this.pPDim3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim3ToolStripMenuItem.Text = "PPDim3";
            this.pPDim3ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim4ToolStripMenuItem
            // 
            this.pPDim4ToolStripMenuItem.Name = "pPDim4ToolStripMenuItem";
            this.pPDim4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim4ToolStripMenuItem.Text = "PPDim4";
            this.pPDim4ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim5ToolStripMenuItem
            // 
            this.pPDim5ToolStripMenuItem.Name = "pPDim5ToolStripMenuItem";
            this.pPDim5ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim5ToolStripMenuItem.Text = "PPDim5";
            this.pPDim5ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim6ToolStripMenuItem
            // 
            this.pPDim6ToolStripMenuItem.Name = "pPDim6ToolStripMenuItem";
            this.pPDim6ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim6ToolStripMenuItem.Text = "PPDim6";
            this.pPDim6ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // pPDim7ToolStripMenuItem
            // 
            this.pPDim7ToolStripMenuItem.Name = "pPDim7ToolStripMenuItem";
            this.pPDim7ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pPDim7ToolStripMenuItem.Text = "PPDim7";
            this.pPDim7ToolStripMenuItem.Click += new System.EventHandler(this.pPDim1ToolStripMenuItem_Click);
            // 
            // legendFontToolStripMenuItem
            // 
            this.legendFontToolStripMenuItem.Name = "legendFontToolStripMenuItem";
            this.legendFontToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.legendFontToolStripMenuItem.Text = "Legend Font...";
            this.legendFontToolStripMenuItem.Click += new System.EventHandler(this.legendFontToolStripMenuItem_Click);
            // 
            // legendFontColorToolStripMenuItem
            // 
            this.legendFontColorToolStripMenuItem.Name = "legendFontColorToolStripMenuItem";
            this.legendFontColorToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.legendFontColorToolStripMenuItem.Text = "Legend Font Color...";
            this.legendFontColorToolStripMenuItem.Click += new System.EventHandler(this.legendFontColorToolStripMenuItem_Click);
            // 
            // legendLocationToolStripMenuItem
            // 
            this.legendLocationToolStripMenuItem.Name = "legendLocationToolStripMenuItem";
            this.legendLocationToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.legendLocationToolStripMenuItem.Text = "Legend Location...";
            this.legendLocationToolStripMenuItem.Click += new System.EventHandler(this.legendLocationToolStripMenuItem_Click);
            // 
            // verticalLegendDoubleSpaceToolStripMenuItem
            // 
            this.verticalLegendDoubleSpaceToolStripMenuItem.Name = "verticalLegendDoubleSpaceToolStripMenuItem";
            this.verticalLegendDoubleSpaceToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.verticalLegendDoubleSpaceToolStripMenuItem.Text = "Legend Double Space";
            this.verticalLegendDoubleSpaceToolStripMenuItem.Click += new System.EventHandler(this.verticalLegendDoubleSpaceToolStripMenuItem_Click);
            // 
            // largeLegendPieceBoxesizeToolStripMenuItem
            // 
            this.largeLegendPieceBoxesizeToolStripMenuItem.Name = "largeLegendPieceBoxesizeToolStripMenuItem";
            this.largeLegendPieceBoxesizeToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.largeLegendPieceBoxesizeToolStripMenuItem.Text = "Large Legend Piece Size";
            this.largeLegendPieceBoxesizeToolStripMenuItem.Click += new System.EventHandler(this.largeLegendPieceBoxesizeToolStripMenuItem_Click);
            // 
            // scaleFontToolStripMenuItem
            // 
            this.scaleFontToolStripMenuItem.Name = "scaleFontToolStripMenuItem";
            this.scaleFontToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.scaleFontToolStripMenuItem.Text = "Scale Font...";
            this.scaleFontToolStripMenuItem.Click += new System.EventHandler(this.scaleFontToolStripMenuItem_Click);
            // 
            // scaleFontColorToolStripMenuItem
            // 
            this.scaleFontColorToolStripMenuItem.Name = "scaleFontColorToolStripMenuItem";
            this.scaleFontColorToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.scaleFontColorToolStripMenuItem.Text = "Scale Font Color...";
            this.scaleFontColorToolStripMenuItem.Click += new System.EventHandler(this.scaleFontColorToolStripMenuItem_Click);
            // 
            // pageDimensiontoolStripMenuItem
            // 
            this.pageDimensiontoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pPageDim1ToolStripMenuItem,
            this.pPageDim2ToolStripMenuItem,
            this.pPageDim3ToolStripMenuItem,
            this.pPageDim4ToolStripMenuItem,
            this.pPageDim5ToolStripMenuItem,
            this.pPageDim6ToolStripMenuItem,
            this.pPageDim7ToolStripMenuItem});
            this.pageDimensiontoolStripMenuItem.Name = "pageDimensiontoolStripMenuItem";
            this.pageDimensiontoolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            // Sub-menu for the dimension on axis 3, the page axis.
            this.pageDimensiontoolStripMenuItem.Text = "Page Dimension";
            // 
            // pPageDim1ToolStripMenuItem
            // 
            this.pPageDim1ToolStripMenuItem.Name = "pPageDim1ToolStripMenuItem";
            this.pPageDim1ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim1ToolStripMenuItem.Text = "PPageDim1";
            this.pPageDim1ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim2ToolStripMenuItem
            // 
            this.pPageDim2ToolStripMenuItem.Name = "pPageDim2ToolStripMenuItem";
            this.pPageDim2ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim2ToolStripMenuItem.Text = "PPageDim2";
            // Shares item 1's handler, which matches by Text and assigns axis 3.
            this.pPageDim2ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim3ToolStripMenuItem
            // 
            this.pPageDim3ToolStripMenuItem.Name = "pPageDim3ToolStripMenuItem";
            this.pPageDim3ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim3ToolStripMenuItem.Text = "PPageDim3";
            this.pPageDim3ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim4ToolStripMenuItem
            // 
            this.pPageDim4ToolStripMenuItem.Name = "pPageDim4ToolStripMenuItem";
            this.pPageDim4ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim4ToolStripMenuItem.Text = "PPageDim4";
            this.pPageDim4ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim5ToolStripMenuItem
            // 
            this.pPageDim5ToolStripMenuItem.Name = "pPageDim5ToolStripMenuItem";
            this.pPageDim5ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim5ToolStripMenuItem.Text = "PPageDim5";
            this.pPageDim5ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim6ToolStripMenuItem
            // 
            this.pPageDim6ToolStripMenuItem.Name = "pPageDim6ToolStripMenuItem";
            this.pPageDim6ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim6ToolStripMenuItem.Text = "PPageDim6";
            this.pPageDim6ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // pPageDim7ToolStripMenuItem
            // 
            this.pPageDim7ToolStripMenuItem.Name = "pPageDim7ToolStripMenuItem";
            this.pPageDim7ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.pPageDim7ToolStripMenuItem.Text = "PPageDim7";
            this.pPageDim7ToolStripMenuItem.Click += new System.EventHandler(this.pPageDim1ToolStripMenuItem_Click);
            // 
            // plotGroupDimensionToolStripMenuItem
            // 
            this.plotGroupDimensionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pGDim1ToolStripMenuItem,
            this.pGDim2ToolStripMenuItem,
            this.pGDim3ToolStripMenuItem,
            this.pGDim4ToolStripMenuItem,
            this.pGDim5ToolStripMenuItem,
            this.pGDim6ToolStripMenuItem,
            this.pGDim7ToolStripMenuItem});
            this.plotGroupDimensionToolStripMenuItem.Name = "plotGroupDimensionToolStripMenuItem";
            this.plotGroupDimensionToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            // Sub-menu for the dimension on axis 2, the plot-group axis.
            this.plotGroupDimensionToolStripMenuItem.Text = "Plot Group Dimension";
            // 
            // pGDim1ToolStripMenuItem
            // 
            this.pGDim1ToolStripMenuItem.Name = "pGDim1ToolStripMenuItem";
            this.pGDim1ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim1ToolStripMenuItem.Text = "PGDim1";
            this.pGDim1ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim2ToolStripMenuItem
            // 
            this.pGDim2ToolStripMenuItem.Name = "pGDim2ToolStripMenuItem";
            this.pGDim2ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim2ToolStripMenuItem.Text = "PGDim2";
            // Shares item 1's handler, which matches by Text and assigns axis 2.
            this.pGDim2ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim3ToolStripMenuItem
            // 
            this.pGDim3ToolStripMenuItem.Name = "pGDim3ToolStripMenuItem";
            this.pGDim3ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim3ToolStripMenuItem.Text = "PGDim3";
            this.pGDim3ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim4ToolStripMenuItem
            // 
            this.pGDim4ToolStripMenuItem.Name = "pGDim4ToolStripMenuItem";
            this.pGDim4ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim4ToolStripMenuItem.Text = "PGDim4";
            this.pGDim4ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim5ToolStripMenuItem
            // 
            this.pGDim5ToolStripMenuItem.Name = "pGDim5ToolStripMenuItem";
            this.pGDim5ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim5ToolStripMenuItem.Text = "PGDim5";
            this.pGDim5ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim6ToolStripMenuItem
            // 
            this.pGDim6ToolStripMenuItem.Name = "pGDim6ToolStripMenuItem";
            this.pGDim6ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim6ToolStripMenuItem.Text = "PGDim6";
            this.pGDim6ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // pGDim7ToolStripMenuItem
            // 
            this.pGDim7ToolStripMenuItem.Name = "pGDim7ToolStripMenuItem";
            this.pGDim7ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.pGDim7ToolStripMenuItem.Text = "PGDim7";
            this.pGDim7ToolStripMenuItem.Click += new System.EventHandler(this.pGDim1ToolStripMenuItem_Click);
            // 
            // plotGroupFontToolStripMenuItem
            // 
            this.plotGroupFontToolStripMenuItem.Name = "plotGroupFontToolStripMenuItem";
            this.plotGroupFontToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.plotGroupFontToolStripMenuItem.Text = "Plot Group Font...";
            this.plotGroupFontToolStripMenuItem.Click += new System.EventHandler(this.plotGroupFontToolStripMenuItem_Click);
            // 
            // plotGroupFontColorToolStripMenuItem
            // 
            this.plotGroupFontColorToolStripMenuItem.Name = "plotGroupFontColorToolStripMenuItem";
            this.plotGroupFontColorToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.plotGroupFontColorToolStripMenuItem.Text = "Plot Group Font Color...";
            this.plotGroupFontColorToolStripMenuItem.Click += new System.EventHandler(this.plotGroupFontColorToolStripMenuItem_Click);
            // 
            // tabularFontToolStripMenuItem
            // 
            this.tabularFontToolStripMenuItem.Name = "tabularFontToolStripMenuItem";
            this.tabularFontToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.tabularFontToolStripMenuItem.Text = "Tabular Font...";
            this.tabularFontToolStripMenuItem.Click += new System.EventHandler(this.tabularFontToolStripMenuItem_Click);
            // 
            // tabularFontColorToolStripMenuItem
            // 
            this.tabularFontColorToolStripMenuItem.Name = "tabularFontColorToolStripMenuItem";
            this.tabularFontColorToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.tabularFontColorToolStripMenuItem.Text = "Tabular Font Color...";
            this.tabularFontColorToolStripMenuItem.Click += new System.EventHandler(this.tabularFontColorToolStripMenuItem_Click);
            // 
            // tabularLocationToolStripMenuItem
            // 
            this.tabularLocationToolStripMenuItem.Name = "tabularLocationToolStripMenuItem";
            this.tabularLocationToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.tabularLocationToolStripMenuItem.Text = "Tabular Location...";
            this.tabularLocationToolStripMenuItem.Click += new System.EventHandler(this.tabularLocationToolStripMenuItem_Click);
            // 
            // plotTypeToolStripMenuItem
            // 
            this.plotTypeToolStripMenuItem.Name = "plotTypeToolStripMenuItem";
            this.plotTypeToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.plotTypeToolStripMenuItem.Text = "Plot Type...";
            this.plotTypeToolStripMenuItem.Click += new System.EventHandler(this.plotTypeToolStripMenuItem_Click);
            // 
            // selectElementsToolStripMenuItem
            // 
            this.selectElementsToolStripMenuItem.Name = "selectElementsToolStripMenuItem";
            this.selectElementsToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.selectElementsToolStripMenuItem.Text = "Select Elements...";
            this.selectElementsToolStripMenuItem.Click += new System.EventHandler(this.selectElementsToolStripMenuItem_Click);
            // 
            // scalesToolStripMenuItem
            // 
            this.scalesToolStripMenuItem.Name = "scalesToolStripMenuItem";
            this.scalesToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.scalesToolStripMenuItem.Text = "Scales...";
            this.scalesToolStripMenuItem.Click += new System.EventHandler(this.scalesToolStripMenuItem_Click);
            // 
            // addNewPlotToolStripMenuItem
            // 
            this.addNewPlotToolStripMenuItem.Name = "addNewPlotToolStripMenuItem";
            this.addNewPlotToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.addNewPlotToolStripMenuItem.Text = "Add New Plot...";
            this.addNewPlotToolStripMenuItem.Click += new System.EventHandler(this.addNewPlotToolStripMenuItem_Click);
            // 
            // axisAssociationToolStripMenuItem
            // 
            this.axisAssociationToolStripMenuItem.Name = "axisAssociationToolStripMenuItem";
            this.axisAssociationToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.axisAssociationToolStripMenuItem.Text = "Axis Association...";
            this.axisAssociationToolStripMenuItem.Click += new System.EventHandler(this.axisAssociationToolStripMenuItem_Click);
            // 
            // plotGroupTitleDirectionToolStripMenuItem
            // 
            this.plotGroupTitleDirectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.diagonalToolStripMenuItem});
            this.plotGroupTitleDirectionToolStripMenuItem.Name = "plotGroupTitleDirectionToolStripMenuItem";
            this.plotGroupTitleDirectionToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            // Three choices mapped to IPlotGroupDirection 0, 1 and 2 by their handlers.
            // cms_Opening checks one of them on each opening.
            this.plotGroupTitleDirectionToolStripMenuItem.Text = "Plot Group Title Direction";
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // diagonalToolStripMenuItem
            // 
            this.diagonalToolStripMenuItem.Name = "diagonalToolStripMenuItem";
            this.diagonalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.diagonalToolStripMenuItem.Text = "Diagonal";
            this.diagonalToolStripMenuItem.Click += new System.EventHandler(this.diagonalToolStripMenuItem_Click);
            // 
            // fillTypesToolStripMenuItem
            // 
            this.fillTypesToolStripMenuItem.Name = "fillTypesToolStripMenuItem";
            this.fillTypesToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.fillTypesToolStripMenuItem.Text = "Plot Piece Fill Types...";
            this.fillTypesToolStripMenuItem.Click += new System.EventHandler(this.fillTypesToolStripMenuItem_Click);
            // 
            // pictureSizeToolStripMenuItem
            // 
            this.pictureSizeToolStripMenuItem.Name = "pictureSizeToolStripMenuItem";
            this.pictureSizeToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.pictureSizeToolStripMenuItem.Text = "Picture Position...";
            this.pictureSizeToolStripMenuItem.Click += new System.EventHandler(this.pictureSizeToolStripMenuItem_Click);
            // 
            // annotationsToolStripMenuItem
            // 
            this.annotationsToolStripMenuItem.Name = "annotationsToolStripMenuItem";
            this.annotationsToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.annotationsToolStripMenuItem.Text = "Annotation/Picture Alter...";
            this.annotationsToolStripMenuItem.Click += new System.EventHandler(this.annotationsToolStripMenuItem_Click);
            // 
            // annotationPictureDeleteToolStripMenuItem
            // 
            this.annotationPictureDeleteToolStripMenuItem.Name = "annotationPictureDeleteToolStripMenuItem";
            this.annotationPictureDeleteToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.annotationPictureDeleteToolStripMenuItem.Text = "Annotation/Picture Delete";
            this.annotationPictureDeleteToolStripMenuItem.Click += new System.EventHandler(this.annotationPictureDeleteToolStripMenuItem_Click);
            // 
            // annotationPictureAddNewToolStripMenuItem
            // 
            this.annotationPictureAddNewToolStripMenuItem.Name = "annotationPictureAddNewToolStripMenuItem";
            this.annotationPictureAddNewToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.annotationPictureAddNewToolStripMenuItem.Text = "Annotation/Picture Add New...";
            this.annotationPictureAddNewToolStripMenuItem.Click += new System.EventHandler(this.annotationPictureAddNewToolStripMenuItem_Click);
            // 
            // RemovePlotPieceToolStripMenuItem
            // 
            this.RemovePlotPieceToolStripMenuItem.Name = "RemovePlotPieceToolStripMenuItem";
            this.RemovePlotPieceToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.RemovePlotPieceToolStripMenuItem.Text = "Remove Plot Piece";
            // The item's Text is rewritten to "Remove: <title>" by cms_Opening each time it is
            // offered.
            this.RemovePlotPieceToolStripMenuItem.Click += new System.EventHandler(this.RemovePlotPieceToolStripMenuItem_Click);
            // 
            // headingIncludeSelectionListToolStripMenuItem
            // 
            this.headingIncludeSelectionListToolStripMenuItem.Name = "headingIncludeSelectionListToolStripMenuItem";
            this.headingIncludeSelectionListToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.headingIncludeSelectionListToolStripMenuItem.Text = "Heading - Include Selection List";
            // A toggle whose handler flips PS.bCIDB_Heading directly, without reading Checked.
            this.headingIncludeSelectionListToolStripMenuItem.Click += new System.EventHandler(this.headingIncludeSelectionListToolStripMenuItem_Click);
            // 
            // legendVerticalOrderReverseToolStripMenuItem
            // 
            this.legendVerticalOrderReverseToolStripMenuItem.Name = "legendVerticalOrderReverseToolStripMenuItem";
            this.legendVerticalOrderReverseToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.legendVerticalOrderReverseToolStripMenuItem.Text = "Legend Vertical Order Reverse";
            this.legendVerticalOrderReverseToolStripMenuItem.Click += new System.EventHandler(this.legendVerticalOrderReverseToolStripMenuItem_Click);
            // 
            // tabularUnderneathVerticalOrderReverseToolStripMenuItem
            // 
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem.Name = "tabularUnderneathVerticalOrderReverseToolStripMenuItem";
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem.Text = "Tabular Underneath Vertical Order Reverse";
            this.tabularUnderneathVerticalOrderReverseToolStripMenuItem.Click += new System.EventHandler(this.tabularUnderneathVerticalOrderReverseToolStripMenuItem_Click);
            // 
            // LocationMenuStrip
            // 
            this.LocationMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.positionCurrentPlotToolStripMenuItem,
            this.fullFormCurrentPlotToolStripMenuItem,
            this.deleteCurrentPlotToolStripMenuItem,
            this.positionFrameToolStripMenuItem,
            this.DefaultFramePositionToolStripMenuItem,
            this.defaultHeadingLocationToolStripMenuItem,
            this.defaultLegendLocationToolStripMenuItem,
            this.lineTypesToolStripMenuItem,
            this.markTypesToolStripMenuItem,
            this.statisticalLinesToolStripMenuItem,
            this.dLegendToolStripMenuItem,
            this.dToolStripMenuItem,
            this.plotTypeDetailsToolStripMenuItem,
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem,
            this.leadTabCharsToolStripMenuItem,
            this.replaceCalcWithComponentsToolStripMenuItem});
            // This strip is never assigned to a control in this class. cms_Opening adds several of
            // its items to plotMenuStrip, and adding a ToolStripItem to another strip's Items
            // moves it there, because an item has one owner.
            this.LocationMenuStrip.Name = "LocationMenuStrip";
            this.LocationMenuStrip.Size = new System.Drawing.Size(254, 378);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.addToolStripMenuItem.Text = "Add New Plot...not used";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // positionCurrentPlotToolStripMenuItem
            // 
            this.positionCurrentPlotToolStripMenuItem.Name = "positionCurrentPlotToolStripMenuItem";
            this.positionCurrentPlotToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.positionCurrentPlotToolStripMenuItem.Text = "Position Current Plot - not used";
            this.positionCurrentPlotToolStripMenuItem.Click += new System.EventHandler(this.positionCurrentPlotToolStripMenuItem_Click);
            // 
            // fullFormCurrentPlotToolStripMenuItem
            // 
            this.fullFormCurrentPlotToolStripMenuItem.Name = "fullFormCurrentPlotToolStripMenuItem";
            this.fullFormCurrentPlotToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.fullFormCurrentPlotToolStripMenuItem.Text = "Full Form Current Plot";
            this.fullFormCurrentPlotToolStripMenuItem.Click += new System.EventHandler(this.fullFormCurrentPlotToolStripMenuItem_Click);
            // 
            // deleteCurrentPlotToolStripMenuItem
            // 
            this.deleteCurrentPlotToolStripMenuItem.Name = "deleteCurrentPlotToolStripMenuItem";
            this.deleteCurrentPlotToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.deleteCurrentPlotToolStripMenuItem.Text = "Delete Current Plot";
            this.deleteCurrentPlotToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentPlotToolStripMenuItem_Click);
            // 
            // positionFrameToolStripMenuItem
            // 
            this.positionFrameToolStripMenuItem.Name = "positionFrameToolStripMenuItem";
            this.positionFrameToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.positionFrameToolStripMenuItem.Text = "Position Frame...";
            this.positionFrameToolStripMenuItem.Click += new System.EventHandler(this.positionFrameToolStripMenuItem_Click);
            // 
            // DefaultFramePositionToolStripMenuItem
            // 
            this.DefaultFramePositionToolStripMenuItem.Name = "DefaultFramePositionToolStripMenuItem";
            this.DefaultFramePositionToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.DefaultFramePositionToolStripMenuItem.Text = "Default Frame Position";
            // Clears FrameBox.bUserPositioned. Together with Position Frame it forms the pair that
            // cms_Opening checks as radio buttons.
            this.DefaultFramePositionToolStripMenuItem.Click += new System.EventHandler(this.DefaultFramePositionToolStripMenuItem_Click);
            // 
            // defaultHeadingLocationToolStripMenuItem
            // 
            this.defaultHeadingLocationToolStripMenuItem.Name = "defaultHeadingLocationToolStripMenuItem";
            this.defaultHeadingLocationToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.defaultHeadingLocationToolStripMenuItem.Text = "Default Heading Location";
            this.defaultHeadingLocationToolStripMenuItem.Click += new System.EventHandler(this.defaultHeadingLocationToolStripMenuItem_Click);
            // 
            // defaultLegendLocationToolStripMenuItem
            // 
            this.defaultLegendLocationToolStripMenuItem.Name = "defaultLegendLocationToolStripMenuItem";
            this.defaultLegendLocationToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.defaultLegendLocationToolStripMenuItem.Text = "Default Legend Location";
            this.defaultLegendLocationToolStripMenuItem.Click += new System.EventHandler(this.defaultLegendLocationToolStripMenuItem_Click);
            // 
            // lineTypesToolStripMenuItem
            // 
            this.lineTypesToolStripMenuItem.Name = "lineTypesToolStripMenuItem";
            this.lineTypesToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.lineTypesToolStripMenuItem.Text = "Plot Piece Line Types...";
            this.lineTypesToolStripMenuItem.Click += new System.EventHandler(this.lineTypesToolStripMenuItem_Click);
            // 
            // markTypesToolStripMenuItem
            // 
            this.markTypesToolStripMenuItem.Name = "markTypesToolStripMenuItem";
            this.markTypesToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.markTypesToolStripMenuItem.Text = "Plot Piece Mark Types...";
            this.markTypesToolStripMenuItem.Click += new System.EventHandler(this.markTypesToolStripMenuItem_Click);
            // 
            // statisticalLinesToolStripMenuItem
            // 
            this.statisticalLinesToolStripMenuItem.Name = "statisticalLinesToolStripMenuItem";
            this.statisticalLinesToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.statisticalLinesToolStripMenuItem.Text = "Statistical Lines...";
            this.statisticalLinesToolStripMenuItem.Click += new System.EventHandler(this.statisticalLinesToolStripMenuItem_Click);
            // 
            // dLegendToolStripMenuItem
            // 
            this.dLegendToolStripMenuItem.Name = "dLegendToolStripMenuItem";
            this.dLegendToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.dLegendToolStripMenuItem.Text = "3D Legend";
            this.dLegendToolStripMenuItem.Click += new System.EventHandler(this.dLegendToolStripMenuItem_Click);
            // 
            // dToolStripMenuItem
            // 
            this.dToolStripMenuItem.Name = "dToolStripMenuItem";
            this.dToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.dToolStripMenuItem.Text = "3D";
            // Forwards to the main form's 3D item through PerformClick.
            this.dToolStripMenuItem.Click += new System.EventHandler(this.dToolStripMenuItem_Click);
            // 
            // plotTypeDetailsToolStripMenuItem
            // 
            this.plotTypeDetailsToolStripMenuItem.Name = "plotTypeDetailsToolStripMenuItem";
            this.plotTypeDetailsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.plotTypeDetailsToolStripMenuItem.Text = "Plot Type Details...";
            this.plotTypeDetailsToolStripMenuItem.Click += new System.EventHandler(this.plotTypeDetailsToolStripMenuItem_Click);
            // 
            // plotGroupTitlesNumberOfLinesToolStripMenuItem
            // 
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XaxisbestFitToolStripMenuItem,
            this.XAxislineAlwaysToolStripMenuItem,
            this.Xaxis2linesAlwaysToolStripMenuItem});
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem.Name = "plotGroupTitlesNumberOfLinesToolStripMenuItem";
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            // Sub-menu of three line-count choices, each forwarded to a main-menu item.
            this.plotGroupTitlesNumberOfLinesToolStripMenuItem.Text = "Plot Group Titles Number of Lines";
            // 
            // XaxisbestFitToolStripMenuItem
            // 
            this.XaxisbestFitToolStripMenuItem.Name = "XaxisbestFitToolStripMenuItem";
            this.XaxisbestFitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.XaxisbestFitToolStripMenuItem.Text = "Best Fit";
            this.XaxisbestFitToolStripMenuItem.Click += new System.EventHandler(this.XaxisbestFitToolStripMenuItem_Click);
            // 
            // XAxislineAlwaysToolStripMenuItem
            // 
            this.XAxislineAlwaysToolStripMenuItem.Name = "XAxislineAlwaysToolStripMenuItem";
            this.XAxislineAlwaysToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.XAxislineAlwaysToolStripMenuItem.Text = "1 Line Always";
            this.XAxislineAlwaysToolStripMenuItem.Click += new System.EventHandler(this.XAxislineAlwaysToolStripMenuItem_Click);
            // 
            // Xaxis2linesAlwaysToolStripMenuItem
            // 
            this.Xaxis2linesAlwaysToolStripMenuItem.Name = "Xaxis2linesAlwaysToolStripMenuItem";
            this.Xaxis2linesAlwaysToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.Xaxis2linesAlwaysToolStripMenuItem.Text = "2 Lines Always";
            this.Xaxis2linesAlwaysToolStripMenuItem.Click += new System.EventHandler(this.Xaxis2linesAlwaysToolStripMenuItem_Click);
            // 
            // leadTabCharsToolStripMenuItem
            // 
            this.leadTabCharsToolStripMenuItem.Name = "leadTabCharsToolStripMenuItem";
            this.leadTabCharsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.leadTabCharsToolStripMenuItem.Text = "Lead/Trail Tabular Characters...";
            this.leadTabCharsToolStripMenuItem.Click += new System.EventHandler(this.leadTabCharsToolStripMenuItem_Click);
            // 
            // replaceCalcWithComponentsToolStripMenuItem
            // 
            this.replaceCalcWithComponentsToolStripMenuItem.Name = "replaceCalcWithComponentsToolStripMenuItem";
            this.replaceCalcWithComponentsToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.replaceCalcWithComponentsToolStripMenuItem.Text = "Replace Calc with Components";
            // The Text is replaced by AddCalcExpand with the element's title before the item is
            // shown.
            this.replaceCalcWithComponentsToolStripMenuItem.Click += new System.EventHandler(this.replaceCalcWithComponentsToolStripMenuItem_Click);
            // 
            // AutoRestoreTimer
            // 
            this.AutoRestoreTimer.Tick += new System.EventHandler(this.AutoRestoreTimer_Tick);
            // 
            // sorttoolStripMenuItem
            // 
            this.sorttoolStripMenuItem.Name = "sorttoolStripMenuItem";
            this.sorttoolStripMenuItem.Size = new System.Drawing.Size(297, 22);
            this.sorttoolStripMenuItem.Text = "Sort...";
            // Opens the sort dialog for the plot in fMain.CP.
            this.sorttoolStripMenuItem.Click += new System.EventHandler(this.sorttoolStripMenuItem_Click);
            // 
            // frmPlot
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(714, 557);
            // Right clicks anywhere on the form open plotMenuStrip, and its Opening event rebuilds
            // the items first.
            this.ContextMenuStrip = this.plotMenuStrip;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // KeyPreview routes key presses to the form before the focused control.
            // frmPlot_KeyPress has an empty body.
            this.KeyPreview = true;
            this.Name = "frmPlot";
            // CenterParent applies only to a form shown without the Maximized state set on the
            // next line.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plot";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Activation, focus, click and resize all lead to redraws through GrpPlt.DrawPlots.
            // Paint only copies the cached bitmap.
            this.Activated += new System.EventHandler(this.ActivatedHandler);
            this.Load += new System.EventHandler(this.frmPlot_Load);
            this.Click += new System.EventHandler(this.frmPlot_Click);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropHandler);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmPlot_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintHandler);
            this.GotFocus += new System.EventHandler(this.frmPlot_GotFocus);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmPlot_KeyPress);
            // The three mouse handlers together run the drag state machines. Down arms or starts,
            // Move advances and draws, and Up commits and clears.
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownHandler);
            this.MouseLeave += new System.EventHandler(this.frmPlot_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMoveHandler);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUpHandler);
            this.Resize += new System.EventHandler(this.ResizeHandler);
            // Pairs with the SuspendLayout calls above. false means no immediate layout pass.
            this.plotMenuStrip.ResumeLayout(false);
            this.LocationMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Rebuilds plotMenuStrip each time it opens. MenuType, left by the last MouseMoveHandler
        /// pass, selects the part-specific items, and the settings of fMain.CP set their Checked
        /// marks and labels. It also zeroes some of the plot's IPPRemove, IPGRemove and IPageRemove
        /// fields, so that the shared Remove item's handler acts on the axis that was shown.
        /// </summary>
        public void cms_Opening(object sender, CancelEventArgs e)
        {
            // Display title of the element under the mouse. It labels the Remove item and is
            // passed on to AddCalcExpand.
            string tit = "";
            int i;

            // Until there is a current plot and a current form the menu is left as built in the
            // designer. None of the branches below can run without fMain.CP.
            if (fMain.CP == null || fMain.CF == null) return;
            // A right click on a form that is not the active MDI child only makes this form and
            // the plot under the mouse current. It returns without changing the item list, so the
            // items of the previous build are shown.
            if (this != fMain.ActiveMdiChild)
            {
                // The form becomes fMain.CF, and SetCP picks the plot under MousePt and redraws
                // the group before focus moves here.
                fMain.CF = this;
                SetCP();
                Focus();
                return;
            }
            // Local aliases of the plot in fMain.CP and its two settings objects. They stay bound
            // to that plot for the whole rebuild.
            BasePlot P = fMain.CP;
            PlotSettings PS = P.PS;
            PermPlotSettings PM = P.PM;
            // Each opening rebuilds the item list from scratch. The same ToolStripMenuItem objects
            // are re-added in different groupings, so their Text and Checked state must be set
            // here on every opening rather than once.
            plotMenuStrip.Items.Clear();

            // A Grid plot gets one fixed menu whatever part is under the mouse, because MenuType
            // hit testing is not tied to grid cells.
            if (PM.IPTy == PlotTypeCode.Grid)
            {
                // The grid menu is built from items shared with the other branches. Their Checked
                // states are whatever the last branch that showed them set.
                plotMenuStrip.Items.Add(headingFontToolStripMenuItem);
                plotMenuStrip.Items.Add(heaToolStripMenuItem);
                plotMenuStrip.Items.Add(plotTypeToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
                plotMenuStrip.Items.Add(backgoundSizeAndColorsToolStripMenuItem);
                // The toggle is only offered while it is off. Once it is on, this branch does not
                // show it, so it cannot be switched off from here; the Heading branch below shows
                // it in both states.
                if (!fMain.MD.IsMDA && !P.PS.bCIDB_Heading)
                {
                    // Checked is set from the flag, which is false in this branch.
                    plotMenuStrip.Items.Add(headingIncludeSelectionListToolStripMenuItem);
                    headingIncludeSelectionListToolStripMenuItem.Checked = P.PS.bCIDB_Heading;
                }
            }
            else if (MenuType == ContextMenuType.Annotation)
            {
                // All three annotation items act on the annotation numbered by the plot's
                // IDragAnnNumber, or, for Add New, create a new one.
                plotMenuStrip.Items.Add(annotationsToolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureDeleteToolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
                // IDragAnnNumber was set by the annotation hit test in MouseMoveHandler, which is
                // what set MenuType to Annotation. It indexes the same Annotations list.
                if (PS.Annotations[fMain.CP.IDragAnnNumber].Box.bPicture
                && PS.Annotations[fMain.CP.IDragAnnNumber].Box.ITransparent == 0)
                {
                    // Picture Position arms a band in pictureSizeToolStripMenuItem_Click. It is
                    // offered only for a picture annotation whose ITransparent is 0.
                    plotMenuStrip.Items.Add(pictureSizeToolStripMenuItem);
                }
            }
            else if (MenuType == ContextMenuType.Heading)
            {
                // IPageRemove > 0 was set in MouseMoveHandler only when the page dimension has
                // more than one selected element, so removal never empties the page axis.
                if (P.IPageRemove > 0 && PM.IPTy != PlotTypeCode.Grid && fMain.MD.DBI.IsMDA)
                {
                    // For a multi-page plot the pages after the clicked one are stepped back with
                    // PrvPlot until ICntPlot reaches IPageRemove. After that the current page
                    // index IX of the page dimension is the clicked page. Example: clicked page 2
                    // of 5 with ICntPlot 5 gives three PrvPlot calls.
                    if (PS.IMPP > 0)
                    {
                        // PrvPlot is called once per loop pass. With IPageRemove 5 and ICntPlot 5
                        // the loop does not run and the displayed page is used as is.
                        for (int j = P.IPageRemove; j < fMain.CP.PM.ICntPlot; j++)
                            fMain.CP.PrvPlot();
                    }
                    // The remove target is taken from the current page index rather than from the
                    // mouse. IPG/IPP are zeroed so that RemovePlotPieceToolStripMenuItem_Click
                    // takes its page branch.
                    P.IPageRemove = PS.IX[PS.IAxisDim[3]];
                    // The title is the display text of element IPageRemove on the page dimension,
                    // IAxisDim[3].
                    tit = P.EtitDispSel(P.IPageRemove, PS.IAxisDim[3]);
                    RemovePlotPieceToolStripMenuItem.Text = "Remove: " + tit;
                    // Both other remove indexes are zeroed, because the Remove handler tests
                    // IPPRemove, then IPGRemove, then IPageRemove and acts on the first one above
                    // zero.
                    P.IPGRemove = 0;
                    P.IPPRemove = 0;
                    plotMenuStrip.Items.Add(RemovePlotPieceToolStripMenuItem);
                }
                // The page-dimension sub-menu needs the MDA dimension list. For other data the
                // Axis Association item is offered instead.
                if (fMain.MD.IsMDA)
                {
                    plotMenuStrip.Items.Add(pageDimensiontoolStripMenuItem);
                    // Items 1..7 exist in tsmiPPage (index 0 is unused). Dimensions past NDim are
                    // hidden rather than removed, because the sub-menu items are fixed designer
                    // items. A database with more than 7 dimensions shows only the first 7.
                    for (i = 1; i <= 7; i++)
                    {
                        if (i <= fMain.MD.NDim)
                        {
                            // The click handler later matches this Text against DimTit to find the
                            // dimension, so the item's label is also its key.
                            tsmiPPage[i].Text = fMain.MD.DimTit[i];
                            tsmiPPage[i].Visible = true;
                            // The check mark marks the dimension currently placed on the page
                            // axis, IAxisDim[3].
                            if (PS.IAxisDim[3] == i)
                                tsmiPPage[i].Checked = true;
                            else
                                tsmiPPage[i].Checked = false;
                        }
                        else
                            tsmiPPage[i].Visible = false;
                    }
                }
                else
                    plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                // The heading font, color and two location items are added on every heading menu,
                // after the optional Remove and dimension items.
                plotMenuStrip.Items.Add(headingFontToolStripMenuItem);
                plotMenuStrip.Items.Add(heaToolStripMenuItem);
                plotMenuStrip.Items.Add(headingLocationToolStripMenuItem);
                plotMenuStrip.Items.Add(defaultHeadingLocationToolStripMenuItem);
                if (!fMain.MD.IsMDA)
                {
                    // Unlike the grid and internal-margin branches, this one adds the toggle in
                    // both states, so the heading menu is where the flag can be switched off.
                    plotMenuStrip.Items.Add(headingIncludeSelectionListToolStripMenuItem);
                    headingIncludeSelectionListToolStripMenuItem.Checked = P.PS.bCIDB_Heading;
                }
                // A location code of 1 is treated as the default heading position. Any other value
                // counts as user-set and checks the Location item instead.
                if (PS.IHeadingLocation == 1)
                {
                    // Default and Location act as a radio pair for the heading.
                    defaultHeadingLocationToolStripMenuItem.Checked = true;
                    headingLocationToolStripMenuItem.Checked = false;
                }
                else
                {
                    defaultHeadingLocationToolStripMenuItem.Checked = false;
                    headingLocationToolStripMenuItem.Checked = true;
                }
            }
            else if (MenuType == ContextMenuType.Legend
                   || MenuType == ContextMenuType.LegendPiece
                   || MenuType == ContextMenuType.Scale2LegendMark)
            {
                // Removing or expanding a single element needs MDA data that is not in drop-data
                // mode, so both options are limited to that case.
                if (MenuType == ContextMenuType.LegendPiece && PS.IDropData == 0 && fMain.MD.DBI.IsMDA)
                {
                    // Position in the selection of dimension IAxisDim[1] of the element under the
                    // mouse. It is the index that the title, the Nse test and AddCalcExpand use.
                    int ii;
                    // When pieces are sorted and the selection order has not been changed, the
                    // displayed position maps through IOrderXPP to the selection index. Otherwise
                    // the displayed position is the selection index itself.
                    if (PS.IChgSelOrder == 0 && PS.ISortPieces > 0)
                        ii = P.IOrderXPP[P.IPPRemove];
                    else
                        ii = P.IPPRemove;
                    // EtitDispSel gives the display title of selection entry ii on the piece
                    // dimension.
                    tit = P.EtitDispSel(ii, PS.IAxisDim[1]);
                    RemovePlotPieceToolStripMenuItem.Text = "Remove: " + tit;
                    // IPPRemove was left set by the legend-piece hit test. Zeroing IPGRemove makes
                    // the Remove handler take its piece branch.
                    P.IPGRemove = 0;
                    // The Remove item is shown only when the dimension has at least two selected
                    // elements, so the axis can never be left with no elements.
                    if (P.Nse(PS.IAxisDim[1]) > 1)
                        plotMenuStrip.Items.Add(RemovePlotPieceToolStripMenuItem);
                    // The calc-expand item is added after Remove and is only added when the
                    // element is an expandable calculation; see AddCalcExpand.
                    AddCalcExpand(ii, PS.IAxisDim[1], tit);
                }
                // A Scale 2 mark inside the legend gets the Scales item in front of the legend
                // items.
                if (MenuType == ContextMenuType.Scale2LegendMark)
                    plotMenuStrip.Items.Add(scalesToolStripMenuItem);
                // Same 1..7 dimension loop as the page menu, here for the plot-piece axis,
                // IAxisDim[1].
                if (fMain.MD.IsMDA)
                {
                    plotMenuStrip.Items.Add(legendDimensionToolStripMenuItem);
                    for (i = 1; i <= 7; i++)
                    {
                        if (i <= fMain.MD.NDim)
                        {
                            tsmiPP[i].Text = fMain.MD.DimTit[i];
                            tsmiPP[i].Visible = true;
                            if (PS.IAxisDim[1] == i)
                                tsmiPP[i].Checked = true;
                            else
                                tsmiPP[i].Checked = false;
                        }
                        else
                            tsmiPP[i].Visible = false;
                    }
                }
                else
                    plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                // Legend font, color, location and default location are offered on every
                // legend-type menu.
                plotMenuStrip.Items.Add(legendFontToolStripMenuItem);
                plotMenuStrip.Items.Add(legendFontColorToolStripMenuItem);
                plotMenuStrip.Items.Add(legendLocationToolStripMenuItem);
                plotMenuStrip.Items.Add(defaultLegendLocationToolStripMenuItem);
                // Location code 1 counts as the default legend position, the same code that
                // defaultLegendLocationToolStripMenuItem_Click writes.
                if (PS.ILegendLocation == 1)
                    defaultLegendLocationToolStripMenuItem.Checked = true;
                else
                    defaultLegendLocationToolStripMenuItem.Checked = false;
                // The Checked mark records the state before the click. The toggle handler reads it
                // to choose the new value.
                if (PS.bLargeLegendPiece)
                    largeLegendPieceBoxesizeToolStripMenuItem.Checked = true;
                else
                    largeLegendPieceBoxesizeToolStripMenuItem.Checked = false;
                // Added after its Checked state is set. The order of setting and adding does not
                // change what is shown.
                plotMenuStrip.Items.Add(largeLegendPieceBoxesizeToolStripMenuItem);
                if (PS.bVerticalLegendDoubleSpace)
                    verticalLegendDoubleSpaceToolStripMenuItem.Checked = true;
                else
                    verticalLegendDoubleSpaceToolStripMenuItem.Checked = false;
                // Double Space is a toggle read back through Checked in its handler.
                plotMenuStrip.Items.Add(verticalLegendDoubleSpaceToolStripMenuItem);
                // Reversing the vertical order is offered only for locations other than 1 and 2.
                // Those two codes are left out here, so reversing the order is not offered for
                // them.
                if (PS.ILegendLocation != 1 && PS.ILegendLocation != 2)
                {
                    // The reverse toggle's Checked mark is set only when the item is shown. Its
                    // handler reads that mark, so the two must stay together.
                    plotMenuStrip.Items.Add(legendVerticalOrderReverseToolStripMenuItem);
                    if (PS.bVerticalLegendOrderReverse)
                        legendVerticalOrderReverseToolStripMenuItem.Checked = true;
                    else
                        legendVerticalOrderReverseToolStripMenuItem.Checked = false;
                }
                // I3DLegend value 1 shows as checked. Any other value shows unchecked.
                if (PS.I3DLegend == 1)
                    dLegendToolStripMenuItem.Checked = true;
                else
                    dLegendToolStripMenuItem.Checked = false;
                // The 3D Legend item forwards its click to the main form's tsmi3DLegend.
                plotMenuStrip.Items.Add(dLegendToolStripMenuItem);
                // Selection, sort and colour items follow on every legend-type menu.
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
                plotMenuStrip.Items.Add(plotPieceColorationToolStripMenuItem);
                // The plot type picks the style items: Lines gets line and mark types, Scatter
                // gets mark types only, and every other type gets fill types.
                if (P.PM.IPTy == PlotTypeCode.Lines)
                {
                    plotMenuStrip.Items.Add(lineTypesToolStripMenuItem);
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                }
                else if (P.PM.IPTy == PlotTypeCode.Scatter)
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                else
                    plotMenuStrip.Items.Add(fillTypesToolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.TabularUnder)
            {
                // The tabular-underneath area itself (not a single line) works on the plot-piece
                // axis, so it offers the piece dimension sub-menu.
                if (fMain.MD.IsMDA)
                {
                    plotMenuStrip.Items.Add(legendDimensionToolStripMenuItem);
                    for (i = 1; i <= 7; i++)
                    {
                        if (i <= fMain.MD.NDim)
                        {
                            tsmiPP[i].Text = fMain.MD.DimTit[i];
                            tsmiPP[i].Visible = true;
                            if (PS.IAxisDim[1] == i)
                                tsmiPP[i].Checked = true;
                            else
                                tsmiPP[i].Checked = false;
                        }
                        else
                            tsmiPP[i].Visible = false;
                    }
                }
                else
                    plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                // Tabular items, including the reverse-order toggle, whose Checked mark is set
                // just below.
                plotMenuStrip.Items.Add(tabularFontToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularFontColorToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularLocationToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularUnderneathVerticalOrderReverseToolStripMenuItem);
                if (PS.bTabularUnderneathOrderReverse)
                    tabularUnderneathVerticalOrderReverseToolStripMenuItem.Checked = true;
                else
                    tabularUnderneathVerticalOrderReverseToolStripMenuItem.Checked = false;
                // Lead/Trail characters and the selection and sort items close the tabular menu.
                plotMenuStrip.Items.Add(leadTabCharsToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.Frame)
            {
                // The frame menu gathers plot-wide items: type, selection, layout, colours and the
                // per-type style items.
                plotMenuStrip.Items.Add(plotTypeToolStripMenuItem);
                // Plot Type Details appears only for plot types whose PM flags a detail menu.
                if (P.PM.bHasDetailMenu)
                    plotMenuStrip.Items.Add(plotTypeDetailsToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
                plotMenuStrip.Items.Add(plotPieceColorationToolStripMenuItem);
                if (P.PM.IPTy == PlotTypeCode.Lines)
                {
                    plotMenuStrip.Items.Add(lineTypesToolStripMenuItem);
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                }
                else if (P.PM.IPTy == PlotTypeCode.Scatter)
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                else
                    plotMenuStrip.Items.Add(fillTypesToolStripMenuItem);
                // I3D value 1 shows as checked.
                if (P.PS.I3D == 1)
                    dToolStripMenuItem.Checked = true;
                else
                    dToolStripMenuItem.Checked = false;
                plotMenuStrip.Items.Add(dToolStripMenuItem);
                // The tabular items are reachable from the frame as well as from the tabular area.
                plotMenuStrip.Items.Add(tabularFontToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularFontColorToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularLocationToolStripMenuItem);
                // Location code 11 puts the legend inside the frame area, so the legend items are
                // offered from the frame menu as well.
                if (P.PS.ILegendLocation == 11)
                {
                    // Legend items are repeated here only for legend location code 11.
                    plotMenuStrip.Items.Add(legendFontToolStripMenuItem);
                    plotMenuStrip.Items.Add(legendFontColorToolStripMenuItem);
                    plotMenuStrip.Items.Add(legendLocationToolStripMenuItem);
                }
                // Then come lead/trail characters, a new annotation, the two frame-position items
                // and Position Current Plot.
                plotMenuStrip.Items.Add(leadTabCharsToolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
                plotMenuStrip.Items.Add(positionFrameToolStripMenuItem);
                plotMenuStrip.Items.Add(DefaultFramePositionToolStripMenuItem);
                // Its Checked mark is set after the branches, from bFullForm.
                plotMenuStrip.Items.Add(plotPositionToolStripMenuItem);
                // The two frame items act as a pair of radio buttons: exactly one of them is
                // checked.
                if (P.PS.FrameBox.bUserPositioned)
                {
                    // A dragged or band-sized frame sets bUserPositioned in the mouse handlers,
                    // which makes Position Frame the checked item.
                    positionFrameToolStripMenuItem.Checked = true;
                    DefaultFramePositionToolStripMenuItem.Checked = false;
                }
                else
                {
                    positionFrameToolStripMenuItem.Checked = false;
                    DefaultFramePositionToolStripMenuItem.Checked = true;
                }
            }
            else if (MenuType == ContextMenuType.PlotPiece)
            {
                // Reached both from a plot piece in the frame and from a single tabular-under
                // line. Both hit tests leave the piece index in IPPRemove.
                if (P.PS.IDropData == 0 && fMain.MD.DBI.IsMDA)
                {
                    // Same sorted-to-selection mapping as in the legend-piece branch.
                    int ii;
                    if (PS.IChgSelOrder == 0 && PS.ISortPieces > 0)
                        ii = P.IOrderXPP[P.IPPRemove];
                    else
                        ii = P.IPPRemove;
                    // Title of the element, used for the Remove label and passed to AddCalcExpand.
                    tit = P.EtitDispSel(ii, PS.IAxisDim[1]);
                    RemovePlotPieceToolStripMenuItem.Text = "Remove: " + tit;
                    P.IPGRemove = 0;
                    // Nse must be above 1 so that at least one element stays on the axis after a
                    // removal.
                    if (P.Nse(PS.IAxisDim[1]) > 1)
                        plotMenuStrip.Items.Add(RemovePlotPieceToolStripMenuItem);
                    // Offers the calc-expand item when the element is an expandable calculation.
                    AddCalcExpand(ii, PS.IAxisDim[1], tit);
                }
                // Plot-wide items follow the element-specific ones.
                plotMenuStrip.Items.Add(plotTypeToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
                plotMenuStrip.Items.Add(plotPieceColorationToolStripMenuItem);
                if (P.PM.IPTy == PlotTypeCode.Lines)
                {
                    plotMenuStrip.Items.Add(lineTypesToolStripMenuItem);
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                }
                else if (P.PM.IPTy == PlotTypeCode.Scatter)
                    plotMenuStrip.Items.Add(markTypesToolStripMenuItem);
                else
                    plotMenuStrip.Items.Add(fillTypesToolStripMenuItem);
                // Tabular items, with the reverse toggle's Checked mark refreshed because the item
                // object is shared with other branches.
                plotMenuStrip.Items.Add(tabularFontToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularFontColorToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularLocationToolStripMenuItem);
                plotMenuStrip.Items.Add(tabularUnderneathVerticalOrderReverseToolStripMenuItem);
                if (PS.bTabularUnderneathOrderReverse)
                    tabularUnderneathVerticalOrderReverseToolStripMenuItem.Checked = true;
                else
                    tabularUnderneathVerticalOrderReverseToolStripMenuItem.Checked = false;

                // Location code 11 again brings the legend items, including the large-piece
                // toggle, into this menu.
                if (P.PS.ILegendLocation == 11)
                {
                    plotMenuStrip.Items.Add(legendFontToolStripMenuItem);
                    plotMenuStrip.Items.Add(legendFontColorToolStripMenuItem);
                    plotMenuStrip.Items.Add(legendLocationToolStripMenuItem);
                    if (PS.bLargeLegendPiece)
                        largeLegendPieceBoxesizeToolStripMenuItem.Checked = true;
                    else
                        largeLegendPieceBoxesizeToolStripMenuItem.Checked = false;
                    plotMenuStrip.Items.Add(largeLegendPieceBoxesizeToolStripMenuItem);
                }
                // Lead/Trail characters close the plot-piece menu before the shared background
                // item is added.
                plotMenuStrip.Items.Add(leadTabCharsToolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.StatLine)
            {
                // A statistical line offers its own settings, scales and element selection.
                plotMenuStrip.Items.Add(statisticalLinesToolStripMenuItem);
                plotMenuStrip.Items.Add(scalesToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.PlotGroups
                || MenuType == ContextMenuType.PlotGroupOne
                || MenuType == ContextMenuType.Scale2PGMark)
            {
                // Only a single plot-group title (PlotGroupOne) can be removed or expanded. The
                // whole title strip and Scale 2 marks in the x axis area get only the general
                // group items.
                if (MenuType == ContextMenuType.PlotGroupOne && PS.IDropData == 0 && fMain.MD.DBI.IsMDA)
                {
                    // Position of the title in the group dimension's selection after any sort
                    // mapping.
                    int ii;
                    // Same mapping as for pieces, through IOrderXPG and ISortGroups for the
                    // plot-group axis.
                    if (PS.IChgSelOrder == 0 && PS.ISortGroups > 0)
                        ii = P.IOrderXPG[P.IPGRemove];
                    else
                        ii = P.IPGRemove;
                    // Title of the group element on IAxisDim[2].
                    tit = P.EtitDispSel(ii, PS.IAxisDim[2]);
                    RemovePlotPieceToolStripMenuItem.Text = "Remove: " + tit;
                    // Clearing IPPRemove makes RemovePlotPieceToolStripMenuItem_Click take its
                    // plot-group branch, since it tests IPPRemove first.
                    P.IPPRemove = 0;
                    // The group axis must keep at least one element, so removal needs two or more.
                    if (P.Nse(PS.IAxisDim[2]) > 1)
                        plotMenuStrip.Items.Add(RemovePlotPieceToolStripMenuItem);
                    // The group element may also be an expandable calc.
                    AddCalcExpand(ii, PS.IAxisDim[2], tit);
                }
                // Scale 2 marks in the x axis area add Scales at the top of the group menu.
                if (MenuType == ContextMenuType.Scale2PGMark)
                    plotMenuStrip.Items.Add(scalesToolStripMenuItem);
                // Group dimension sub-menu for MDA data. Axis Association otherwise.
                if (fMain.MD.IsMDA)
                {
                    // Same loop as the other dimension menus, for IAxisDim[2].
                    plotMenuStrip.Items.Add(plotGroupDimensionToolStripMenuItem);
                    for (i = 1; i <= 7; i++)
                    {
                        if (i <= fMain.MD.NDim)
                        {
                            tsmiPG[i].Text = fMain.MD.DimTit[i];
                            tsmiPG[i].Visible = true;
                            if (PS.IAxisDim[2] == i)
                                tsmiPG[i].Checked = true;
                            else
                                tsmiPG[i].Checked = false;
                        }
                        else
                            tsmiPG[i].Visible = false;
                    }
                }
                else
                    plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                // Font and font colour for the group titles, stored in PS.fntXAxis by their
                // handlers.
                plotMenuStrip.Items.Add(plotGroupFontToolStripMenuItem);
                plotMenuStrip.Items.Add(plotGroupFontColorToolStripMenuItem);
                // All three direction items are cleared first because they are shared objects. Any
                // value other than 0 or 1 is shown as diagonal.
                verticalToolStripMenuItem.Checked = false;
                // Cleared one by one because the three items keep their Checked state between
                // openings.
                horizontalToolStripMenuItem.Checked = false;
                diagonalToolStripMenuItem.Checked = false;
                // The values 0, 1 and 2 are the ones written by the horizontal, vertical and
                // diagonal handlers.
                if (PS.IPlotGroupDirection == 0)
                    horizontalToolStripMenuItem.Checked = true;
                else if (PS.IPlotGroupDirection == 1)
                    verticalToolStripMenuItem.Checked = true;
                else
                    diagonalToolStripMenuItem.Checked = true;
                // Added once its three children have their marks.
                plotMenuStrip.Items.Add(plotGroupTitleDirectionToolStripMenuItem);
                // The three line-count items are cleared for the same reason as the direction
                // items.
                XaxisbestFitToolStripMenuItem.Checked = false;
                XAxislineAlwaysToolStripMenuItem.Checked = false;
                Xaxis2linesAlwaysToolStripMenuItem.Checked = false;
                // Same pattern for the axis line count: 0 means best fit, 1 means one line, and
                // any other value means two lines.
                if (PS.IXAxisLines == 0)
                    XaxisbestFitToolStripMenuItem.Checked = true;
                else if (PS.IXAxisLines == 1)
                    XAxislineAlwaysToolStripMenuItem.Checked = true;
                else
                    Xaxis2linesAlwaysToolStripMenuItem.Checked = true;
                // Then the line-count sub-menu, selection and sort.
                plotMenuStrip.Items.Add(plotGroupTitlesNumberOfLinesToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(sorttoolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.InternalMargin)
            {
                // The internal margin is the space between the frame and the plot's edge. It
                // offers type, selection, layout, position, legend location and a new annotation.
                plotMenuStrip.Items.Add(plotTypeToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
                plotMenuStrip.Items.Add(axisAssociationToolStripMenuItem);
                plotMenuStrip.Items.Add(plotPositionToolStripMenuItem);
                plotMenuStrip.Items.Add(legendLocationToolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
                // As in the grid branch, the toggle shows only while it is off.
                if (!fMain.MD.IsMDA && !P.PS.bCIDB_Heading)
                {
                    plotMenuStrip.Items.Add(headingIncludeSelectionListToolStripMenuItem);
                    headingIncludeSelectionListToolStripMenuItem.Checked = P.PS.bCIDB_Heading;
                }
            }
            else if (MenuType == ContextMenuType.Scale)
            {
                // Both scale boxes, and any Scale menu, offer scale settings, scale font and
                // colour, and element selection.
                plotMenuStrip.Items.Add(scalesToolStripMenuItem);
                plotMenuStrip.Items.Add(scaleFontToolStripMenuItem);
                plotMenuStrip.Items.Add(scaleFontColorToolStripMenuItem);
                plotMenuStrip.Items.Add(selectElementsToolStripMenuItem);
            }
            else if (MenuType == ContextMenuType.Location)
            {
                // The location space is the part of LocBox outside all other parts. It offers
                // plot-level actions: add, position, full form and delete.
                plotMenuStrip.Items.Add(addNewPlotToolStripMenuItem);
                plotMenuStrip.Items.Add(plotPositionToolStripMenuItem);
                plotMenuStrip.Items.Add(fullFormCurrentPlotToolStripMenuItem);
                // Deleting is offered only while the form holds more than one plot, so a form
                // always keeps at least one plot.
                if (fMain.CF.GrpPlt.Plots.Count > 1)
                    plotMenuStrip.Items.Add(deleteCurrentPlotToolStripMenuItem);
                // A new annotation can be added from the location space.
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
            }
            else
            {
                // Reached for MenuType None and any value not matched above.
                plotMenuStrip.Items.Add(addNewPlotToolStripMenuItem);
                plotMenuStrip.Items.Add(annotationPictureAddNewToolStripMenuItem);
            }
            // Added for every menu type after the type-specific items, so the background item
            // always appears last but for the frame items.
            plotMenuStrip.Items.Add(backgoundSizeAndColorsToolStripMenuItem);
            // Full Form and Position Current Plot act as a radio pair whichever branch ran. The
            // marks are set even when neither item is in the menu.
            if (PS.bFullForm)
            {
                fullFormCurrentPlotToolStripMenuItem.Checked = true;
                plotPositionToolStripMenuItem.Checked = false;
            }
            else
            {
                fullFormCurrentPlotToolStripMenuItem.Checked = false;
                plotPositionToolStripMenuItem.Checked = true;
            }
            // For a user-positioned frame the internal margin menu also offers the frame items, so
            // the frame can be reset from outside it.
            if (PS.FrameBox.bUserPositioned && MenuType == ContextMenuType.InternalMargin)
            {
                // Added after the background item, so in this case they are the last two entries.
                plotMenuStrip.Items.Add(positionFrameToolStripMenuItem);
                plotMenuStrip.Items.Add(DefaultFramePositionToolStripMenuItem);
                positionFrameToolStripMenuItem.Checked = true;
                DefaultFramePositionToolStripMenuItem.Checked = false;
            }
            // Rebuilding the menu never cancels it; an empty menu type still shows Add New Plot
            // and the background item.
            e.Cancel = false;
        }

		public void cmsHeadingFont_Click()
		{
		}

        /// <summary>
        /// Offers "Replace with Components" when the element under the mouse is a calculation of a
        /// type that lists component elements. It leaves ICalcReplace and CalcReplace set for the
        /// click handler.
        /// </summary>
        private void AddCalcExpand(int IEle, int IDim, string strEleTit)
        {
            // Works on fMain.CP, the plot whose menu is being built.
            BasePlot P = fMain.CP;
            // Calcs and NElmtNonCalc belong to MDA element tables. Other data never gets the
            // expand item, and ICalcReplace keeps its old value.
            if (!P.MD.IsMDA) return;
            // Calculated elements follow the NElmtNonCalc plain elements in the database order, so
            // a positive difference is the 1-based index into Calcs. Example: database position 12
            // with 10 plain elements gives Calcs[2]. Zero or less means a plain element and no
            // menu item.
            ICalcReplace = P.IseDBP(IEle, IDim) - P.MD.EleTabs[IDim].NElmtNonCalc;
            // Zero or negative leaves CalcReplace as it was. The click handler still checks
            // ICalcReplace before using it.
            if (ICalcReplace > 0)
            {
                // Calcs holds objects, so each entry is cast to clsCalculation.
                CalcReplace = (MDA.clsCalculation)P.MD.EleTabs[IDim].Calcs[ICalcReplace];
                // Only these four calc types are offered for expansion. ReplaceCalcWithComponents
                // reads List, List2 or List3 according to the type.
                if (CalcReplace.IType == MDA.CalcType.Difference 
                 || CalcReplace.IType == MDA.CalcType.Summation 
                 || CalcReplace.IType == MDA.CalcType.ToItemCode
                 || CalcReplace.IType == MDA.CalcType.ToItemCodeList)
                {
                    // The element title is put into the label so that the user sees which calc
                    // will be replaced.
                    replaceCalcWithComponentsToolStripMenuItem.Text = "Replace with Components: " + strEleTit;
                    plotMenuStrip.Items.Add(replaceCalcWithComponentsToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// Legend piece boxes are 1-based up to NBars and relative to the plot's LocBox. The first
        /// box that contains the point wins, and IPP is left unchanged on a miss.
        /// </summary>
        private bool IsMouseInLegendPiece(Point MousePt, BasePlot CP, ref int IPP)
        {
            // Legend pieces are tested in the plot's single-page boxes, including when IMPP is
            // above zero.
            PlotSettings PS = CP.PS;
            // LegendPieceBoxes is read from index 1 to NBars, so it must have at least NBars + 1
            // slots.
            for (int i = 1; i <= CP.NBars; i++)
            {
                // Box positions are offsets from LocBox. See IsPointInBoxRel.
                if (IsPointInBoxRel(MousePt, PS.LocBox, PS.LegendPieceBoxes[i]))
                {
                    IPP = i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the 1-based piece index of the tabular-under line under the point. With
        /// multi-page plots (IMPP &gt; 0) the boxes of page i are used, so i must be a valid page
        /// index.
        /// </summary>
        private bool IsMouseInTabularUnderLine(Point MousePt, BasePlot CP, int i, ref int IPP)
        {
            // With IMPP at 0 the page index i is not read, so callers may pass anything.
            PlotSettings PS = CP.PS;
            // TabularUnderLineBoxes and MPP_TabularUnderLineBoxes are read from index 1 to NBars,
            // as piece numbers.
            if (PS.IMPP == 0)
            {
                for (int j = 1; j <= CP.NBars; j++)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.TabularUnderLineBoxes[j]))
                    {
                        IPP = j;
                        return true;
                    }
                }
            }
            else
            {
                // The multi-page boxes are indexed [page, piece].
                for (int j = 1; j <= CP.NBars; j++)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_TabularUnderLineBoxes[i, j]))
                    {
                        IPP = j;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the 1-based plot-group index of the title under the point. For multi-page plots,
        /// i selects the page row of MPP_PlotGroupTitleBoxes.
        /// </summary>
        private bool IsMouseInPlotGroupTitle(Point MousePt, BasePlot CP, int i, ref int IPG)
        {
            // Same structure as the tabular line test, over group numbers 1..NBGrps.
            PlotSettings PS = CP.PS;
            if (PS.IMPP == 0)
            {
                for (int j = 1; j <= CP.NBGrps; j++)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.PlotGroupTitleBoxes[j]))
                    {
                        IPG = j;
                        return true;
                    }
                }
            }
            else
            {
                // The multi-page title boxes are indexed [page, group].
                for (int j = 1; j <= CP.NBGrps; j++)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_PlotGroupTitleBoxes[i, j]))
                    {
                        IPG = j;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// iAll works in two ways. With iAll &gt;= 0 only that page's heading is tested. With a
        /// negative value all IMPP pages are searched and iAll receives the page found. A
        /// user-placed heading (location 4) is only found by the search form.
        /// </summary>
        private bool IsMouseInHeading(Point MousePt, BasePlot CP, ref int iAll)
        {
            // With IMPP at 0, iAll is neither read nor changed.
            PlotSettings PS = CP.PS;
            if (PS.IMPP == 0)
            {
                if (IsPointInBoxRel(MousePt, PS.LocBox, PS.HeadingBox))
                    return true;
            }
            else
            {
                // With location 4 and iAll >= 0 neither branch runs and the result is false.
                if (PS.IHeadingLocation != 4 && iAll >= 0)
                {
                    // The caller's page index selects one heading box.
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_HeadingBox[iAll]))
                        return true;
                }
                else if (iAll < 0)
                {
                    // Pages run from 0 to IMPP - 1. The first page whose heading box holds the
                    // point wins.
                    for (int k = 0; k < PS.IMPP; k++)
                    {
                        if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_HeadingBox[k]))
                        {
                            iAll = k;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same two-way use of iAll as IsMouseInHeading. A user-positioned frame is only found when
        /// the caller passes a negative iAll.
        /// </summary>
        private bool IsMouseInFrame(Point MousePt, BasePlot CP, ref int iAll)
        {
            // Mirrors IsMouseInHeading, with FrameBox.bUserPositioned in place of heading location
            // 4.
            PlotSettings PS = CP.PS;
            if (PS.IMPP == 0)
            {
                if (IsPointInBoxRel(MousePt, PS.LocBox, PS.FrameBox))
                    return true;
            }
            else
            {
                // A fixed page is tested only for a frame that is not user-positioned.
                if (!PS.FrameBox.bUserPositioned && iAll >= 0)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_FrameBox[iAll]))
                        return true;
                }
                else if (iAll < 0)
                {
                    // The search reports the page through iAll, and MouseDownHandler then stores
                    // it in IDragMPP_Plot.
                    for (int k = 0; k < PS.IMPP; k++)
                    {
                        if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_FrameBox[k]))
                        {
                            iAll = k;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the 0-based index of the statistical-line box under the point. Unlike the legend
        /// and piece boxes, these boxes sit in lists that start at 0.
        /// </summary>
        private bool IsMouseInStatLine(Point MousePt, BasePlot CP, int i, ref int IStatLine)
        {
            // The boxes are cast to MBx on each read.
            PlotSettings PS = CP.PS;
            if (PS.IMPP == 0)
            {
                // The search runs from the last box back so that boxes drawn later, which sit on
                // top, win the hit.
                for (int j = PS.StatLineBoxes.Count - 1; j >= 0; j--)
                {
                    // Relative test: each box is an offset from LocBox.
                    if (IsPointInBoxRel(MousePt, PS.LocBox, (MBx)PS.StatLineBoxes[j]))
                    {
                        IStatLine = j;
                        return true;
                    }
                }
            }
            else
            {
                // For multi-page plots only a known page index is searched. A negative i always
                // returns false here.
                if (i >= 0)
                {
                    // MPP_StatLineBoxes[i] is read without a null check, unlike the Scale 2 mark
                    // lists.
                    for (int j = PS.MPP_StatLineBoxes[i].Count - 1; j >= 0; j--)
                    {
                        if (IsPointInBoxRel(MousePt, PS.LocBox, (MBx)PS.MPP_StatLineBoxes[i][j]))
                        {
                            IStatLine = j;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the 0-based index of the Scale 2 mark under the point. With IMPP above zero and
        /// a negative i, every page is searched, but only the mark index is returned, not the page.
        /// </summary>
        private bool IsMouseInScale2Mark(Point MousePt, BasePlot CP, int i, ref int IScale2Mark)
        {
            // Same reverse scan as the stat lines, so later marks win.
            PlotSettings PS = CP.PS;
            if (PS.IMPP == 0)
            {
                for (int j = PS.Scale2MarkBoxes.Count - 1; j >= 0; j--)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, (MBx)PS.Scale2MarkBoxes[j]))
                    {
                        IScale2Mark = j;
                        return true;
                    }
                }
            }
            else
            {
                // A page's Scale2 mark list may be null, when the page has no marks, and is
                // skipped rather than read.
                if (i >= 0 && PS.MPP_Scale2MarkBoxes[i] != null)
                {
                    // Index j is within page i's list only, so callers must read the tool tip from
                    // the same page's list.
                    for (int j = PS.MPP_Scale2MarkBoxes[i].Count - 1; j >= 0; j--)
                    {
                        if (IsPointInBoxRel(MousePt, PS.LocBox, (MBx)PS.MPP_Scale2MarkBoxes[i][j]))
                        {
                            IScale2Mark = j;
                            return true;
                        }
                    }
                }
                else if (i < 0)
                {
                    // Searched page by page from 0. A page with a null list is skipped.
                    for (int ii = 0; ii < PS.IMPP; ii++)
                    {
                        if (PS.MPP_Scale2MarkBoxes[ii] != null)
                        {
                            for (int j = PS.MPP_Scale2MarkBoxes[ii].Count - 1; j >= 0; j--)
                            {
                                if (IsPointInBoxRel(MousePt, PS.LocBox, (MBx)PS.MPP_Scale2MarkBoxes[ii][j]))
                                {
                                    IScale2Mark = j;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the 0-based index into PS.Annotations of the annotation box under the point,
        /// scanning from the last annotation back so the one drawn last wins.
        /// </summary>
        private bool IsMouseInAnnotation(Point MousePt, BasePlot CP, int i, ref int IAnno)
        {
            // i is a page index. It is read only when per-page boxes are in use, and -1 asks for
            // all pages.
            PlotSettings PS = CP.PS;
            // Annotations that belong to the containing plot, or to a single-page plot, use the
            // shared Boxes. Otherwise each page has its own copy in MPP_AnnotationBoxes[page,
            // annotation].
            if (PS.bAnnoContaining || PS.IMPP == 0)
            {
                // Shared boxes are offsets from LocBox like the other parts.
                for (int j = PS.Annotations.Count - 1; j >= 0; j--)
                {
                    if (IsPointInBoxRel(MousePt, PS.LocBox, PS.Annotations[j].Box))
                    {
                        IAnno = j;
                        return true;
                    }
                }
            }
            else
            {
                if (i >= 0)
                {
                    // One page's row of MPP_AnnotationBoxes is scanned, in reverse annotation
                    // order.
                    for (int j = PS.Annotations.Count - 1; j >= 0; j--)
                    {
                        if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_AnnotationBoxes[i, j]))
                        {
                            IAnno = j;
                            // The page of the hit is recorded so that a following drag or resize
                            // takes its offsets from that page's LocBox and PlotBox.
                            fMain.CP.IDragMPP_Plot = i;
                            // The drag code reads IDragMPP_Plot, so it must be set before a drag
                            // state becomes nonzero.
                            return true;
                        }
                    }
                }
                else if (i < 0)
                {
                    // Pages are tried from 0, so where pages overlap the lower page number wins.
                    for (int ii = 0; ii < PS.IMPP; ii++)
                    {
                        for (int j = PS.Annotations.Count - 1; j >= 0; j--)
                        {
                            if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_AnnotationBoxes[ii, j]))
                            {
                                IAnno = j;
                                // The page where the match was found.
                                fMain.CP.IDragMPP_Plot = ii;
                                return true;
                            }
                        }
                    }
                }      
            }
            return false;
        }
        /// <summary>
        /// Returns the piece number in IPP and the group number in IPG, both 1-based, for the piece
        /// box under the point.
        /// </summary>
        private bool IsMouseInPlotPiece(Point MousePt, BasePlot CP, int i, ref int IPP, ref int IPG)
        {
            // IPP and IPG are left unchanged on a miss.
            PlotSettings PS = CP.PS;
            // Grid plots and plots with no plot type have no piece boxes, so they never report a
            // hit.
            if (CP.PM.IPTy != PlotTypeCode.Grid && CP.PM.IPTy != PlotTypeCode.NoPlot)
            {
                // With IMPP at 0 the page index i is not read.
                if (PS.IMPP == 0)
                {
                    // Groups are scanned from first to last. Within a group, pieces are scanned
                    // from last to first.
                    for (int r = 1; r <= CP.NBGrps; r++)
                    {
                        // Pieces are tested from the last one back, so where bars overlap the
                        // piece drawn last wins.
                        for (int c = CP.NBars; c >= 1; c--)
                        {
                            // PlotPieceBoxes is indexed [piece, group].
                            if (IsPointInBoxRel(MousePt, PS.LocBox, PS.PlotPieceBoxes[c, r]))
                            {
                                IPP = c;
                                IPG = r;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // For multi-page plots, i picks the page in MPP_PlotPieceBoxes[page, piece,
                    // group]. Callers pass the page found in MPP_PlotBox.
                    for (int r = 1; r <= CP.NBGrps; r++)
                    {
                        for (int c = CP.NBars; c >= 1; c--)
                        {
                            // Same reverse piece scan within page i.
                            if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_PlotPieceBoxes[i, c, r]))
                            {
                                IPP = c;
                                IPG = r;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Picks the plot under MousePt and makes it fMain.CP through SetCP(int). The test uses
        /// absolute LocBox coordinates, not offsets.
        /// </summary>
        private void SetCP()
        {
            // The loop walks from the last plot back so that the topmost (most recently current)
            // plot wins where LocBoxes overlap. If the mouse is over no plot, the current plot
            // stays as it is.
            for (int i = GrpPlt.Plots.Count-1; i >= 0; i--)
            {
                // GetPlot(i) is the plot at position i in Plots.
                if (IsPointInBox(MousePt, GrpPlt.GetPlot(i).PS.LocBox))
                {
                    // The index found here is the one passed on, before SetCP(int) reorders the
                    // list.
                    SetCP(i);
                    return;
                }
            }
        }
        public void SetCP(int I)
        {
            // bFormChanged is raised only when the chosen plot was not already last. Picking the
            // last plot again redraws without it.
            if (I != GrpPlt.Plots.Count - 1) GrpPlt.bFormChanged = true;
            fMain.CP = GrpPlt.GetPlot(I);
            // Remove then Add keeps a single copy of the plot in the list. The plot lands at the
            // end whatever its old index was.
            GrpPlt.Plots.Remove(fMain.CP);
            // Putting the plot last is what the reverse loops in SetCP(), MouseMoveHandler and the
            // tool-tip search rely on to treat it as the top plot.
            GrpPlt.Plots.Add(fMain.CP);
            // Redraws every plot in the group.
            GrpPlt.DrawPlots();
        }

		/// <summary>
		/// On each move, either advances and draws the drag in progress, or hit-tests the pointer
		/// to set MenuType, the plot's index fields and the hint texts. The drag cases are checked
		/// in a fixed order, and only the first active one is handled.
		/// </summary>
		private void MouseMoveHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// iCFrm is the plot index of the tool-tip search. It ends at -1 when no plot's LocBox
			// holds the pointer, and then it is passed on as a page index that the single-page
			// tests ignore.
			int i=0, iCFrm;
			// Normalised top-left of the band, so the outline can be drawn when the drag goes up
			// or left.
			int IStrx; int IStry;
			// iAll is the page whose MPP_PlotBox holds the pointer. It is used only in the
			// multi-page tests.
			int iAll = 0;
			// Receives the group number from IsMouseInPlotPiece in the multi-page frame test.
			int j = 0;
			// Starts at -1 and is passed by ref to IsMouseInHeading and IsMouseInFrame as their
			// "search all pages" value. After a hit it holds the page index that was found.
			int IStatLine = -1;
            // Holds the status text about the data source of a plot that is not the last one.
            string tit="";
            bool b = false;
            // bOut marks a hit on a plot that is not last in Plots. bSomeOut marks a hit on any
            // plot.
            bool bOut = false;
            bool bSomeOut = false;
            // Prefix "Plot n" put in front of every tool tip when the pointer is over a plot other
            // than the last one.
            string strTit = "";

            // Mouse moves over a form that is not current only show a hint. The drag states held
            // on fMain.CP belong to the current form.
            if (fMain.CF != this)
            {
                // The hint names the effect of a click. MouseDownHandler makes this form current
                // on the first press.
                fMain.Info2("This is Not the Current Form.  Clicking it will make it the Current Form.");
                return;
            }
            // F is this form. The null test below therefore depends only on P.
            frmPlot F = this;
            // Saved for SetCP() and the annotation dialogs.
            MousePt = e.Location;
			// The end point is updated on every move, whether or not a drag is active.
			IEndX = e.X; IEndY = e.Y;
			// Example: a band from (200,150) dragged to (120,180) gives top-left (120,150), width
			// 81 and height 31 with the +1 below.
			IStrx = Math.Min(IStrX,IEndX);
			IStry = Math.Min(IStrY,IEndY);
			// b is true only when the mouse moved on both axes since MouseDown. A purely
			// horizontal or vertical move does not start a drag.
			if(IEndX!=IStrX && IEndY!=IStrY) b = true;

            // The plot in fMain.CP. The drag branches below act on it, while the tool-tip branch
            // may rebind P to another plot.
            BasePlot P = fMain.CP;
            if (P == null || F == null) return;

            // PS and PM are rebound along with P in the tool-tip branch.
            PlotSettings PS = P.PS;
            PermPlotSettings PM = P.PM;
            // P0 keeps the plot that was hit, for the data-source message at the end.
            BasePlot P0 = P;

            // The outer try catches errors in drawing or hit testing. It shows a message and
            // clears every drag state.
            try
            {
                // States 2 mean a rubber-band drag is in progress. Each move repaints the cached
                // plot bitmap and draws the outline over it, so the previous outline is erased
                // without redrawing the plots.
                if (PS.IPosition == 2) // Repositioning Plot
                {
                    // PS.myBitmap is the plot's own cached image, drawn at the form origin.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    // The outline spans the normalised corners; the +1 keeps a zero-size drag
                    // visible as a one-pixel box.
                    FrmPlotObj.DrawRectangle(tPen, IStrx, IStry, Math.Abs(IEndX - IStrX) + 1, Math.Abs(IEndY - IStrY) + 1);
                }
                else if (PS.IPictureSize == 2) // Repositioning Picture
                {
                    // Same band drawing for a picture band, armed by Picture Position.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    FrmPlotObj.DrawRectangle(tPen, IStrx, IStry, Math.Abs(IEndX - IStrX) + 1, Math.Abs(IEndY - IStrY) + 1);
                }
                else if (PS.IFrameSize == 2) // Frame Plot
                {
                    // Same band drawing for the frame band, armed by Position Frame.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    FrmPlotObj.DrawRectangle(tPen, IStrx, IStry, Math.Abs(IEndX - IStrX) + 1, Math.Abs(IEndY - IStrY) + 1);
                }
                else if (P.IDragPlot == 2) // Moving Plot
                {
                    // Whole-plot move, started by a press inside LocBox.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    // While moving, the outline keeps the box's own size and has its top-left at
                    // the mouse. MouseUpHandler places the box at the same point.
                    FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.LocBox.IWid, PS.LocBox.IHeight);
                }
                else if (P.IDragLegend == 2) // Moving Legend
                {
                    // The legend outline has the legend's size, with its top-left at the pointer.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.LegendBox.IWid, PS.LegendBox.IHeight);
                }
                else if (P.IDragHeading == 2) // Moving Heading
                {
                    // For multi-page plots, MouseDownHandler copied the page's heading box into
                    // HeadingBox, so this outline has that page's size.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.HeadingBox.IWid, PS.HeadingBox.IHeight);
                }
                else if (P.IDragAnn == 2) // Moving Annotation
                {
                    // The annotation outline uses the size of the annotation numbered by
                    // IDragAnnNumber, as found at the press.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.Annotations[P.IDragAnnNumber].Box.IWid,
                    PS.Annotations[P.IDragAnnNumber].Box.IHeight);
                }
                else if (P.IDragFrame == 2) // Moving Frame
                {
                    // The frame outline, like the others, is drawn at the pointer.
                    FrmPlotObj.DrawImage(PS.myBitmap, 0, 0);
                    // A multi-page frame takes its size from the page picked at MouseDown through
                    // IDragMPP_Plot.
                    if (PS.IMPP == 0)
                        FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.FrameBox.IWid, PS.FrameBox.IHeight);
                    else
                        FrmPlotObj.DrawRectangle(tPen, IEndX, IEndY, PS.MPP_FrameBox[P.IDragMPP_Plot].IWid, PS.MPP_FrameBox[P.IDragMPP_Plot].IHeight);
                }
                else if (P.IDragAnn == 1) // Dragging Annotation
                {
                    // An annotation switches from pressed to moving on the first move event,
                    // without the "moved a bit" test used for the other parts.
                    P.IDragAnn = 2;
                    // The hand cursor stays until ClearDragDraw restores the default.
                    Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else if (P.IDragLegend == 1) // Dragging Legend
                {
                    // Without a move on both axes, a legend press stays at state 1, and the
                    // mouse-up then clears it with no change.
                    if (b) // We moved a bit
                    {
                        // Once the legend is dragged its location becomes code 9, the free
                        // position. The heading below likewise becomes code 4, and the frame
                        // becomes user-positioned.
                        PS.ILegendLocation = 9;
                        // State 2 makes the next move draw the outline and makes MouseUpHandler
                        // store the new legend position.
                        P.IDragLegend = 2;
                        Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                }
                else if (P.IDragHeading == 1) // Dragging Heading
                {
                    if (b) // We moved a bit
                    {
                        // Heading location code 4 is the one that IsMouseInHeading treats as
                        // user-placed.
                        PS.IHeadingLocation = 4;
                        P.IDragHeading = 2;
                        Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                }
                else if (P.IDragPlot == 1) // Dragging Plot
                {
                    if (b) // We moved a bit
                    {
                        // A plot drag at state 2 leaves bFullForm untouched. LocBox is moved in
                        // MouseUpHandler.
                        P.IDragPlot = 2;
                        Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                }
                else if (P.IDragFrame == 1) // Dragging Frame
                {
                    if (b) // We moved a bit
                    {
                        // The frame is flagged user-positioned as soon as the drag starts, so the
                        // menu then checks Position Frame.
                        PS.FrameBox.bUserPositioned = true;
                        P.IDragFrame = 2;
                        Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                }
                else // Tool Tip aspect
                {
                    // For Tool Tip stuff
                    for (iCFrm = fMain.CF.GrpPlt.Plots.Count - 1; iCFrm >= 0; iCFrm--)
                    {
                        // Plots are walked from last to first, so the plot drawn last, and on top,
                        // is the one reported.
                        P = fMain.CF.GrpPlt.GetPlot(iCFrm);   // Go backwards - later PLots before earlier ones
                        // LocBox is tested in form coordinates, not as an offset.
                        if (IsPointInBox(MousePt, P.PS.LocBox))
                        {
                            // A hit on a plot that is not the last in the list means it is not the
                            // current plot. The hint is prefixed with its number, and the method
                            // returns after reporting its database.
                            if (iCFrm != fMain.CF.GrpPlt.Plots.Count - 1)
                            {
                                // Only a hit on a plot other than the last sets bOut. That makes
                                // the handler report the data source and return after the tests.
                                bOut = true;
                                // IPlt is the plot's own number as shown to the user, not its list
                                // index.
                                strTit = "Plot " + P.PM.IPlt + "\n";
                            }
                            // bSomeOut records a hit on any plot. Without one, P falls back to
                            // fMain.CP below.
                            bSomeOut = true;
                            break;
                        }
                    }
                    // Over empty space the tests fall back to the current plot.
                    if (!bSomeOut) P = fMain.CP;
                    // From here on, the tests use the settings of the plot that was hit.
                    PS = P.PS;
                    PM = P.PM;
                    P0 = P;
                    // Cleared on each pass, so a move to empty space leaves MenuType None and the
                    // menu shows only the default items.
                    MenuType = ContextMenuType.None;
                    // The order of the tests below is their priority where boxes overlap:
                    // annotations first, then a free legend, heading, grid margin, legend, stat
                    // lines, scale-2 marks, x axis, scales, tabular, frame, margin and location.
                    if (PS.IMPP == 0)
                    {
                        // The hit index goes straight into the plot's IDragAnnNumber. The
                        // annotation menu items and the drag read it from there.
                        if (IsMouseInAnnotation(MousePt, P, iCFrm, ref P.IDragAnnNumber))
                        {
                            toolTip1.SetToolTip(this, strTit + "Annotation/Picture " + (P.IDragAnnNumber + 1).ToString());
                            fMain.Info2("This is an Annotation/Picture for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.Annotation;
                        }
                        else if (PS.ILegendLocation == 9 && IsPointInBoxRel(MousePt, PS.LocBox, PS.LegendBox))
                        {
                            // Location code 9 is a legend that has been dragged. It is tested
                            // before the heading so that a moved legend lying over the heading
                            // wins.
                            MenuType = ContextMenuType.Legend;
                            // The page argument 0 is ignored here, since IMPP is 0.
                            if (IsMouseInScale2Mark(MousePt, P, 0, ref P.IScale2Mark))
                            {
                                toolTip1.SetToolTip(this, strTit + ((MBx)PS.Scale2MarkBoxes[P.IScale2Mark]).strToolTip);
                                fMain.Info2("Scale 2 Mark.  Right click for options.");
                                MenuType = ContextMenuType.Scale2LegendMark;
                            }
                            else if (IsMouseInLegendPiece(MousePt, P, ref P.IPPRemove))
                            {
                                // Each legend piece box carries its own tool-tip text, which is
                                // also quoted in the status line.
                                toolTip1.SetToolTip(this, strTit + PS.LegendPieceBoxes[P.IPPRemove].strToolTip);
                                fMain.Info2("This is the Plot Piece for '" + PS.LegendPieceBoxes[P.IPPRemove].strToolTip + "'.  Right click for options.");
                                MenuType = ContextMenuType.LegendPiece;
                            }
                            else
                            {
                                toolTip1.SetToolTip(this, strTit + "Legend");
                                fMain.Info2("This is the Legend for the Current Plot.  Right click for options.");
                            }
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.HeadingBox))
                        {
                            // A heading hit makes page removal available through IPageRemove, set
                            // just below.
                            toolTip1.SetToolTip(this, strTit + "Heading");
                            fMain.Info2("This is the Heading for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.Heading;
                            // Page removal is enabled (page 1) only when the page dimension has
                            // more than one selected element.
                            P.IPageRemove = 0;
                            if (P.Nse(PS.IAxisDim[3]) > 1)
                                P.IPageRemove = 1;
                        }
                        else if (PM.IPTy == PlotTypeCode.Grid && IsPointInBoxRel(MousePt, PS.LocBox, PS.InternalMarginBox))
                        {
                            // This branch is reached only for grid plots. cms_Opening then builds
                            // its fixed grid menu, whatever MenuType says.
                            toolTip1.SetToolTip(this, strTit + "Internal Margin Area");
                            MenuType = ContextMenuType.GridPlot;
                            fMain.Info2("This is within the Internal Margin for the Current Plot.  Right click for options.");
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.LegendBox))
                        {
                            // Legend in any location other than 9. It is tested after the heading,
                            // so there the heading wins.
                            MenuType = ContextMenuType.Legend;
                            if (IsMouseInScale2Mark(MousePt, P, 0, ref P.IScale2Mark))
                            {
                                // The mark index is within the single-page Scale2MarkBoxes list.
                                toolTip1.SetToolTip(this, strTit + ((MBx)PS.Scale2MarkBoxes[P.IScale2Mark]).strToolTip);
                                fMain.Info2("Scale 2 Mark.  Right click for options.");
                                MenuType = ContextMenuType.Scale2LegendMark;
                            }
                            else if (IsMouseInLegendPiece(MousePt, P, ref P.IPPRemove))
                            {
                                // The piece number is stored in IPPRemove, which the Remove and
                                // calc-expand handlers read.
                                toolTip1.SetToolTip(this, strTit + PS.LegendPieceBoxes[P.IPPRemove].strToolTip);
                                fMain.Info2("This is the Plot Piece for '" + PS.LegendPieceBoxes[P.IPPRemove].strToolTip + "'.  Right click for options.");
                                MenuType = ContextMenuType.LegendPiece;
                            }
                            else
                            {
                                toolTip1.SetToolTip(this, strTit + "Legend");
                                fMain.Info2("This is the Legend for the Current Plot.  Right click for options.");
                            }
                        }
                        else if (IsMouseInStatLine(MousePt, P, IStatLine, ref P.IStatLine))
                        {
                            // IStatLine is still -1 as the page argument, which the single-page
                            // test ignores. The line index goes to P.IStatLine.
                            toolTip1.SetToolTip(this, strTit + ((MBx)PS.StatLineBoxes[P.IStatLine]).strToolTip);
                            fMain.Info2("Statistical Lines.  Right click for options.");
                            MenuType = ContextMenuType.StatLine;
                        }
                        // Before XAxis because PGMarks are in it                        
                        else if (IsMouseInScale2Mark(MousePt, P, IStatLine, ref P.IScale2Mark))
                        {
                            // A Scale 2 mark outside the legend is typed Scale2PGMark, so the
                            // group menu with Scales is shown.
                            toolTip1.SetToolTip(this, strTit + ((MBx)PS.Scale2MarkBoxes[P.IScale2Mark]).strToolTip);
                            fMain.Info2("Scale 2 Mark.  Right click for options.");
                            MenuType = ContextMenuType.Scale2PGMark;
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.XAxisBox))
                        {
                            // The x axis box holds the plot group titles. A hit on one title
                            // narrows MenuType to PlotGroupOne below.
                            MenuType = ContextMenuType.PlotGroups;
                            if (IsMouseInPlotGroupTitle(MousePt, P, iCFrm, ref P.IPGRemove))
                            {
                                // The group number goes to IPGRemove. IPPRemove keeps whatever
                                // value it had, and cms_Opening zeroes it for this case.
                                toolTip1.SetToolTip(this, strTit + PS.PlotGroupTitleBoxes[P.IPGRemove].strToolTip);
                                fMain.Info2("This is the Plot Group Title for '" + PS.PlotGroupTitleBoxes[P.IPGRemove].strToolTip + "'.  Right click for options.");
                                MenuType = ContextMenuType.PlotGroupOne;
                            }
                            else
                            {
                                toolTip1.SetToolTip(this, strTit + "Plot Group Titles");
                                fMain.Info2("These are the Plot Group Titles for the Current Plot.  Right click for options.");
                            }
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.Scale2Box))
                        {
                            // Scale 2 is tested before Scale 1, so where the two boxes overlap
                            // Scale 2 wins.
                            toolTip1.SetToolTip(this, strTit + "Scale 2");
                            fMain.Info2("This is the 2nd Scale for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.Scale;
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.Scale1Box))
                        {
                            toolTip1.SetToolTip(this, strTit + "Scale 1");
                            fMain.Info2("This is the 1st Scale for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.Scale;
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.TabularUnderBox))
                        {
                            // Inside the tabular area, a hit on one line is typed PlotPiece, so
                            // the piece menu and Remove apply to that line's element.
                            MenuType = ContextMenuType.TabularUnder;
                            if (IsMouseInTabularUnderLine(MousePt, P, iCFrm, ref P.IPPRemove))
                            {
                                toolTip1.SetToolTip(this, strTit + PS.TabularUnderLineBoxes[P.IPPRemove].strToolTip);
                                fMain.Info2("This is the Tabular Under Line for '" + PS.TabularUnderLineBoxes[P.IPPRemove].strToolTip + "'.  Right click for options.");
                                MenuType = ContextMenuType.PlotPiece;
                            }
                            else
                            {
                                toolTip1.SetToolTip(this, strTit + "Tabular Underneath Area");
                                fMain.Info2("This is the Tabular Underneath for the Current Plot.  Right click for options.");
                            }
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.FrameBox))
                        {
                            MenuType = ContextMenuType.Frame;
                            // i receives the group of the piece and is used only to read the tool
                            // tip. The plot's IPGRemove is not set by this hit.
                            if (IsMouseInPlotPiece(MousePt, P, iCFrm, ref P.IPPRemove, ref i))
                            {
                                toolTip1.SetToolTip(this, strTit + PS.PlotPieceBoxes[P.IPPRemove, i].strToolTip);
                                MenuType = ContextMenuType.PlotPiece;
                                // The status line shows the plot type title instead of a location
                                // hint.
                                fMain.Info2("Plot Type: " + fMain.PlotTypeTit[(int)P.PM.IPTy]);
                            }
                            else
                            {
                                toolTip1.SetToolTip(this, strTit + "Frame Area");
                                fMain.Info2("This is the Frame Area for the Current Plot.  Right click for options.");
                            }
                        }
                        else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.InternalMarginBox))
                        {
                            // The internal margin is tested after the frame, so points inside the
                            // frame never reach it.
                            toolTip1.SetToolTip(this, strTit + "Internal Margin Area");
                            fMain.Info2("This is within the Internal Margin for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.InternalMargin;
                        }
                        else if (!P.PS.bFullForm && IsPointInBox(MousePt, PS.LocBox))
                        {
                            // A full-form plot fills the form, so its location space gives no menu
                            // type.
                            toolTip1.SetToolTip(this, strTit + "Location Space");
                            fMain.Info2("This is within the Location Space for the Current Plot.  Right click for options.");
                            MenuType = ContextMenuType.Location;
                        }
                    }
                    else
                    {
                        // Hit tests on multi-page plots index per-page arrays that may not cover
                        // every page. Any failure only shows a fallback tool tip and ends this
                        // move.
                        try
                        {
                            // iAll stays 0 when the mouse is in no page box, so the page tests
                            // below then check page 0.
                            for (i = 0; i < P.PS.IMPP; i++)
                            {
                                // MPP_PlotBox holds the page rectangles as offsets from LocBox.
                                // The first page that holds the pointer becomes iAll.
                                if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_PlotBox[i]))
                                {
                                    iAll = i;   // to keep track of which box
                                    break;
                                }
                            }
                            // With bAnnoContaining set, IsMouseInAnnotation uses the shared boxes
                            // and ignores iAll.
                            if (PS.bAnnoContaining && IsMouseInAnnotation(MousePt, P, iAll, ref P.IDragAnnNumber))
                            {
                                toolTip1.SetToolTip(this, strTit + "Annotation/Picture " + (P.IDragAnnNumber + 1).ToString());
                                fMain.Info2("This is an Annotation/Picture for the Containing Plot.  Right click for options.");
                                MenuType = ContextMenuType.Annotation;
                            }
                            else if (PS.ILegendLocation == 9 && IsPointInBoxRel(MousePt, PS.LocBox, PS.LegendBox))
                            {
                                MenuType = ContextMenuType.Legend;
                                // Legend Scale 2 marks are looked up in page 0's list, and the
                                // tool tip reads the same list.
                                if (IsMouseInScale2Mark(MousePt, P, 0, ref P.IScale2Mark))
                                {
                                    toolTip1.SetToolTip(this, strTit + ((MBx)PS.MPP_Scale2MarkBoxes[0][P.IScale2Mark]).strToolTip);
                                    fMain.Info2("Scale 2 Mark.  Right click for options.");
                                    MenuType = ContextMenuType.Scale2LegendMark;
                                }
                                else if (IsMouseInLegendPiece(MousePt, P, ref P.IPPRemove))
                                {
                                    // Legend pieces use the single-page LegendPieceBoxes even for
                                    // multi-page plots.
                                    toolTip1.SetToolTip(this, strTit + PS.LegendPieceBoxes[P.IPPRemove].strToolTip);
                                    fMain.Info2("This is the Plot Piece for '" + PS.LegendPieceBoxes[P.IPPRemove].strToolTip + "'.  Right click for options.");
                                    MenuType = ContextMenuType.LegendPiece;
                                }
                                else
                                {
                                    toolTip1.SetToolTip(this, strTit + "Legend");
                                    fMain.Info2("This is the Legend for the Current Multi-Page Plot.  Right click for options.");
                                }
                            }
                            else if (!PS.bAnnoContaining && IsMouseInAnnotation(MousePt, P, -1, ref P.IDragAnnNumber))
                            {
                                // Per-page annotations search every page (-1) and record the page
                                // in IDragMPP_Plot.
                                toolTip1.SetToolTip(this, strTit + "Annotation/Picture " + (P.IDragAnnNumber + 1).ToString());
                                fMain.Info2("This is an Annotation/Picture for the Containing Plot.  Right click for options.");
                                MenuType = ContextMenuType.Annotation;
                            }
                            else if (IsMouseInHeading(MousePt, P, ref IStatLine))
                            {
                                // IStatLine (still -1) asks IsMouseInHeading to search every page.
                                // On a hit it holds that page's 0-based index.
                                toolTip1.SetToolTip(this, strTit + "Heading");
                                fMain.Info2("This is the Heading for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.Heading;
                                // IPageRemove is reset before the check, so a page dimension with
                                // a single element leaves it at 0 and no Remove item is offered.
                                P.IPageRemove = 0;
                                if (P.Nse(PS.IAxisDim[3]) > 1)
                                {
                                    // Pages here are 0-based while IPageRemove is 1-based, hence
                                    // the +1.
                                    if (IStatLine < 0)
                                        P.IPageRemove = 1;
                                    else
                                        P.IPageRemove = IStatLine + 1;
                                }
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.LegendBox))
                            {
                                // A legend in any location other than 9, tested after annotations
                                // and headings.
                                MenuType = ContextMenuType.Legend;
                                if (IsMouseInScale2Mark(MousePt, P, 0, ref P.IScale2Mark))
                                {
                                    toolTip1.SetToolTip(this, strTit + ((MBx)PS.MPP_Scale2MarkBoxes[0][P.IScale2Mark]).strToolTip);
                                    fMain.Info2("Scale 2 Mark.  Right click for options.");
                                    MenuType = ContextMenuType.Scale2LegendMark;
                                }
                                else if (IsMouseInLegendPiece(MousePt, P, ref P.IPPRemove))
                                {
                                    toolTip1.SetToolTip(this, strTit + PS.LegendPieceBoxes[P.IPPRemove].strToolTip);
                                    fMain.Info2("This is the Plot Piece for '" + PS.LegendPieceBoxes[P.IPPRemove].strToolTip + "'.  Right click for options.");
                                    MenuType = ContextMenuType.LegendPiece;
                                }
                                else
                                {
                                    toolTip1.SetToolTip(this, strTit + "Legend");
                                    fMain.Info2("This is the Legend for the Current Multi-Page Plot.  Right click for options.");
                                }
                            }
                            else if (IsMouseInStatLine(MousePt, P, iAll, ref P.IStatLine))
                            {
                                // Statistical lines are looked up on page iAll, and the tool tip
                                // is read from that page's list.
                                toolTip1.SetToolTip(this, strTit + ((MBx)PS.MPP_StatLineBoxes[iAll][P.IStatLine]).strToolTip);
                                fMain.Info2("Statistical Lines.  Right click for options.");
                                MenuType = ContextMenuType.StatLine;
                            }
                            // Before XAxis because PGMarks are in it
                            else if (IsMouseInScale2Mark(MousePt, P, iAll, ref P.IScale2Mark))
                            {
                                // Same page-bound lookup for Scale 2 marks in the x axis area.
                                toolTip1.SetToolTip(this, strTit + ((MBx)PS.MPP_Scale2MarkBoxes[iAll][P.IScale2Mark]).strToolTip);
                                fMain.Info2("Scale 2 Mark.  Right click for options.");
                                MenuType = ContextMenuType.Scale2PGMark;
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_XAxisBox[iAll]))
                            {
                                // The x axis box of page iAll.
                                MenuType = ContextMenuType.PlotGroups;
                                if (IsMouseInPlotGroupTitle(MousePt, P, iAll, ref P.IPGRemove))
                                {
                                    // Title boxes are indexed [page, group].
                                    toolTip1.SetToolTip(this, strTit + PS.MPP_PlotGroupTitleBoxes[iAll, P.IPGRemove].strToolTip);
                                    fMain.Info2("This is the Plot Group Title for '" + PS.MPP_PlotGroupTitleBoxes[iAll, P.IPGRemove].strToolTip + "'.  Right click for options.");
                                    MenuType = ContextMenuType.PlotGroupOne;
                                }
                                else
                                {
                                    toolTip1.SetToolTip(this, strTit + "Plot Group Titles");
                                    fMain.Info2("These are the Plot Group Titles for the Current Multi-Page Plot.  Right click for options.");
                                }
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_Scale2Box[iAll]))
                            {
                                // Scale boxes are per page. Scale 2 again wins over Scale 1.
                                toolTip1.SetToolTip(this, strTit + "Scale 2");
                                fMain.Info2("This is the 2nd Scale for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.Scale;
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_Scale1Box[iAll]))
                            {
                                toolTip1.SetToolTip(this, strTit + "Scale 1");
                                fMain.Info2("This is the 1st Scale for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.Scale;
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_TabularUnderBox[iAll]))
                            {
                                // The tabular area of page iAll. A single line makes this a
                                // PlotPiece hit, as in the single-page case.
                                MenuType = ContextMenuType.TabularUnder;
                                if (IsMouseInTabularUnderLine(MousePt, P, iAll, ref P.IPPRemove))
                                {
                                    // The tool tip is read from the same [page, piece] slot as the
                                    // hit test.
                                    toolTip1.SetToolTip(this, strTit + PS.MPP_TabularUnderLineBoxes[iAll, P.IPPRemove].strToolTip);
                                    fMain.Info2("This is the Tabular Under Line for '" + PS.MPP_TabularUnderLineBoxes[iAll, P.IPPRemove].strToolTip + "'.  Right click for options.");
                                    MenuType = ContextMenuType.PlotPiece;
                                }
                                else
                                {
                                    toolTip1.SetToolTip(this, strTit + "Tabular Underneath");
                                    fMain.Info2("This is the Tabular Underneath for the Current Multi-Page Plot.  Right click for options.");
                                }
                            }
                            else if (IsMouseInFrame(MousePt, P, ref IStatLine))
                            {
                                // IStatLine is still -1 after a heading miss, so every page's
                                // frame box is searched.
                                fMain.Info2("This is the Frame Area for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.Frame;
                                // Pieces are looked up on page iAll, found from MPP_PlotBox, and j
                                // receives the group for the tool-tip lookup.
                                if (IsMouseInPlotPiece(MousePt, P, iAll, ref P.IPPRemove, ref j))
                                {
                                    toolTip1.SetToolTip(this, strTit + PS.MPP_PlotPieceBoxes[iAll, P.IPPRemove, j].strToolTip);
                                    MenuType = ContextMenuType.PlotPiece;
                                }
                                else
                                {
                                    // With no plot piece hit, the frame's page is remembered for a
                                    // frame drag started from this point.
                                    P.IDragMPP_Plot = IStatLine;
                                    toolTip1.SetToolTip(this, strTit + "Frame Area");
                                }
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_InternalMarginBox[iAll]))
                            {
                                // The inner margin of page iAll comes before the whole page box,
                                // so the margin text wins where both apply.
                                toolTip1.SetToolTip(this, strTit + "Inner Internal Margin Area");
                                fMain.Info2("This is within the Contained Plots' Inner Internal Margin Area for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.InternalMargin;
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.MPP_PlotBox[iAll]))
                            {
                                // The rest of the page box also maps to the InternalMargin menu.
                                toolTip1.SetToolTip(this, strTit + "Inner Location Space");
                                fMain.Info2("This is within the Inner Location Space for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.InternalMargin;
                            }
                            else if (IsPointInBoxRel(MousePt, PS.LocBox, PS.InternalMarginBox))
                            {
                                // The containing plot's own margin, outside every page box.
                                toolTip1.SetToolTip(this, strTit + "Internal Margin Area");
                                fMain.Info2("This is within Containing Plot's Internal Margin Area for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.InternalMargin;
                            }
                            else if (!P.PS.bFullForm && IsPointInBox(MousePt, PS.LocBox))
                            {
                                // Same location-space rule as the single-page case.
                                toolTip1.SetToolTip(this, strTit + "Location Space");
                                fMain.Info2("This is within the Location Space for the Current Multi-Page Plot.  Right click for options.");
                                MenuType = ContextMenuType.Location;
                            }
                        }
                        catch
                        {
                            // The tool tip shows the fallback text and MenuType keeps whatever
                            // value the failed pass had reached.
                            toolTip1.SetToolTip(this, strTit + "oops");
                            return;
                        }
                    }
                    // For a plot that is not current, the status line names its data source.
                    // An Access database is file-based; other types are shown as server and database.
                    if (bOut)
                    {
                        // P0 is the plot that was hit. An Access database is named by its file
                        // path, and any other type by its server and database names.
                        tit = "This is Not the Current Plot.  Clicking it will make it the Current Plot.  It reads Database: ";
                        if (P0.PM.DBI.IDatabaseType == DBAccessType.Microsoft_Access)
                            tit += P0.PM.DBI.strDbFile;
                        else
                            tit += "Server:" + P0.PM.DBI.strServer + "; Database:" + P0.PM.DBI.strDatabase;
                        fMain.Info2(tit);
                        return;
                    }
                    else if (MenuType == ContextMenuType.None)
                    {
                        // An empty string clears the status line.
                        fMain.Info2("");
                        toolTip1.SetToolTip(this, strTit + "Plot Form");
                    }
                }
            }
            catch (Exception ee)
            {
                // The message names the event so the source of the error is clear.
                MessageBox.Show("Unexpected Exception in MouseMove Event:\n\n" + ee.Message, "Unexpected Exception");
                // An exception while drawing a drag ends every drag state, so the form is not left
                // with a drag in progress.
                ClearDragDraw();
            }
        }

		/// <summary>
		/// Turns a press into a drag or band start. It arms the band modes set from the menus, and
		/// it sets state 1 on the first part under a left press, in the priority order written
		/// below. Presses that start nothing, such as a right click, end in SetCP(), which selects
		/// the plot under the pointer. Each case returns as soon as it has set its state.
		/// </summary>
		private void MouseDownHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// -1 asks the multi-page annotation, heading and frame tests to search every page. A
			// heading hit overwrites it with the page, and the frame test reads it only after a
			// heading miss.
			int ii=-1;
            // Page argument for the annotation tests. The single-page and containing-annotation
            // tests ignore it.
            int i = 0;
            // SetCP() below hit-tests this position.
            MousePt = e.Location;
            // The anchor of any drag or band. ResetIStrIEnd later normalises it together with the
            // end point.
            IStrX = e.X; IStrY = e.Y;
            frmPlot F = this;
            BasePlot P = fMain.CP;
            // The null checks come before the active-child test because SetCP and the drag states
            // need a current plot.
            if (P == null || F == null) return;
            PlotSettings PS = P.PS;
            // The first click on an inactive MDI child only activates it and selects the plot
            // under the mouse. No drag starts.
            if (this != fMain.ActiveMdiChild)
            {
                fMain.CF = this;
                SetCP();
                Focus();
                return;
            }
			// State 1 (armed from a menu) becomes 2 (band drawing) on the press. IStrX/IStrY, set
			// above, are the band's anchor.
			if(fMain.CP.PS.IPosition == 1) // Waiting for Start of Positioning Plot
			{
				// The band starts at IStrX/IStrY. MouseMoveHandler draws it, and MouseUpHandler
				// stores it in LocBox.
				fMain.CP.PS.IPosition = 2;
				return;
			}
			// A picture band is armed by Picture Position and committed to the annotation in
			// IDragAnnNumber.
			if(fMain.CP.PS.IPictureSize == 1) // Waiting for Start of Positioning Picture
			{
				fMain.CP.PS.IPictureSize = 2;
				return;
			}
			if(fMain.CP.PS.IFrameSize == 1) // Waiting for Start of Frame Sizing
			{
				fMain.CP.PS.IFrameSize = 2;
				return;
			}
			// Only the left button can start a drag. Other buttons go straight to SetCP().
			if(e.Button == MouseButtons.Left)
			{
				// Single-page plots test the shared boxes. Multi-page plots use the per-page tests
				// below.
				if(fMain.CP.PS.IMPP==0) // Not Multi form plot
				{
				    // The order of the checks is the drag priority: an annotation beats the
				    // legend, which beats the heading, which beats the frame.
				    if(IsMouseInAnnotation(e.Location, P,i, ref P.IDragAnnNumber))
					{
						// An annotation press starts at state 1. The first move then sets state 2
						// without a minimum distance.
						fMain.CP.IDragAnn = 1; return; // Dragging Annotation
					}
                    else if(IsPointInBoxRel(e.Location, fMain.CP.PS.LocBox, fMain.CP.PS.LegendBox))
					{
						// The legend can be pressed at any location code, and the drag itself
						// changes the code to 9 once it moves.
						fMain.CP.IDragLegend=1; return; // Dragging Legend
					}
                    else if (IsPointInBoxRel(e.Location, fMain.CP.PS.LocBox, fMain.CP.PS.HeadingBox))
					{
						// The heading drag changes the heading code to 4 once it moves.
						fMain.CP.IDragHeading=1; return; // Dragging Heading
					}
                    else if (IsPointInBoxRel(e.Location, fMain.CP.PS.LocBox, fMain.CP.PS.FrameBox))
					{
						// The frame drag marks the frame user-positioned once it moves.
						fMain.CP.IDragFrame=1; return; // Dragging Frame
					}
				}
				else if(fMain.CP.PS.IMPP>0) // Multi form plot
				{
                    // Errors from the per-page arrays end this block, and the press then falls
                    // through to the whole-plot test.
                    try
                    {
                        // Annotations of the containing plot are checked before the legend.
                        // Per-page annotations are checked after it, with ii = -1 so every page is
                        // searched.
                        if (PS.bAnnoContaining && IsMouseInAnnotation(e.Location, P, i, ref P.IDragAnnNumber))
                        {
                            // The containing-annotation test uses the shared boxes.
                            fMain.CP.IDragAnn = 1; return; // Dragging Annotation
                        }
                        else if (IsPointInBoxRel(e.Location, fMain.CP.PS.LocBox, fMain.CP.PS.LegendBox))
                        {
                            // The legend of a multi-page plot is a single shared box.
                            fMain.CP.IDragLegend = 1; return; // Dragging Legend
                        }
                        else if (!PS.bAnnoContaining && IsMouseInAnnotation(e.Location, P, ii, ref P.IDragAnnNumber))
                        {
                            // The per-page search also sets IDragMPP_Plot to the page of the hit.
                            fMain.CP.IDragAnn = 1; return; // Dragging Annotation
                        }
                        else if (IsMouseInHeading(e.Location, P, ref ii))
                        {
                            // The page is stored for MouseUpHandler, which takes the heading
                            // position relative to that page's LocBox.
                            fMain.CP.IDragMPP_Plot = ii;
                            fMain.CP.IDragHeading = 1;
                            // The page's heading box is copied into the shared HeadingBox, so the
                            // move outline in MouseMoveHandler uses the right size.
                            PS.MPP_HeadingBox[ii].CopyTo(PS.HeadingBox);
                            return; // Dragging Heading
                        }
                        else if (IsMouseInFrame(e.Location, P, ref ii))
                        {
                            // After a heading miss, ii is still -1, so every page's frame is
                            // searched and ii returns that page.
                            fMain.CP.IDragMPP_Plot = ii;
                            fMain.CP.IDragFrame = 1; return; // Dragging Frame offset
                        }
                    }
                    catch { }
				};
                // A full-form plot fills the form and cannot be dragged as a whole.
                if(!fMain.CP.PS.bFullForm && IsPointInBox(e.Location,fMain.CP.PS.LocBox))
				{
					// The whole plot moves only when the press is inside LocBox and no part above
					// claimed it.
					fMain.CP.IDragPlot=1; return; // Dragging Plot
				}
			}
			// Other presses, for example a right click, choose the plot under the mouse as the
			// current plot.
			SetCP();
		}

        /// <summary>
        /// Commits the first drag or band found at state 2, in the order tested, writes the new box
        /// position and size as pixels and as fractions, and reports the change. States at 1 are
        /// simply cleared.
        /// </summary>
        public void MouseUpHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Only the current form ends a drag. Drag states belong to fMain.CP, which is on the
            // current form.
            if (fMain.CF != this) return;

            // The release point is the band's far corner or the moved part's new top-left.
            IEndX = e.X; IEndY = e.Y;
            BasePlot P = fMain.CP;
            // Bound to the settings of the plot in fMain.CP, whose state fields the press and move
            // handlers set.
            PlotSettings PS = P.PS;
            // Used only as the annotation index in the picture band case.
            int i = 0;

			// Band positioning: the band becomes the plot's LocBox in form coordinates.
			if(PS.IPosition == 2) // Finished Positioning Plot
			{
                // The band corners are normalised so that a drag up or left still gives a positive
                // width and height.
                ResetIStrIEnd();
                // An explicit band replaces the full-form layout.
                PS.bFullForm = false;
                PS.LocBox.ILeft = IStrX;
                PS.LocBox.ITop = IStrY;
                PS.LocBox.IWid = IEndX - IStrX;
                PS.LocBox.IHeight = IEndY - IStrY;
                // The position is also kept as fractions of the client area, so a resize can
                // rescale the box. Example: left 100 on a 500-wide client gives PerOffLeft 0.2.
                PS.LocBox.PerOffLeft = (double)PS.LocBox.ILeft / ClientSize.Width;
                PS.LocBox.PerOffTop = (double)PS.LocBox.ITop / ClientSize.Height;
                // Example: left 100 and width 200 on a 500-wide client give PerOffRight (500 -
                // 300) / 500 = 0.4.
                PS.LocBox.PerOffRight = (double)(ClientSize.Width - (PS.LocBox.ILeft + PS.LocBox.IWid)) / ClientSize.Width;
                PS.LocBox.PerOffBottom = (double)(ClientSize.Height - (PS.LocBox.ITop + PS.LocBox.IHeight)) / ClientSize.Height;
				// The description carries the plot number shown to the user.
				fMain.PlotChanged("Position Plot " + P.PM.IPlt.ToString());
			}
			else if(PS.IPictureSize == 2) // Finished Positioning Picture
			{
                // The band corners are normalised first, so the stored width and height are not
                // negative.
                ResetIStrIEnd();
                // The annotation whose picture is being sized, from the hit test that opened the
                // menu.
                i = P.IDragAnnNumber;
				// Per-page annotations are stored relative to the page's LocBox and PlotBox;
				// others relative to the plot.
				if(PS.IMPP>0 && !PS.bAnnoContaining)
				{
					// Example: band start x 320 with the page's LocBox left 300 gives ILeft 20
					// within that page.
					PS.Annotations[i].Box.ILeft = IStrX-PS.MPP_LocBox[P.IDragMPP_Plot].ILeft;
					PS.Annotations[i].Box.ITop = IStrY-PS.MPP_LocBox[P.IDragMPP_Plot].ITop;
					// The fractions are taken against the page's PlotBox, the box the annotation
					// sits in.
					PS.Annotations[i].Box.SetPercentOffPosFromITopILeft(PS.MPP_PlotBox[P.IDragMPP_Plot]);
				}
				else
				{
					// Offsets are taken from the plot's LocBox, and fractions against PS.PlotBox.
					PS.Annotations[i].Box.ILeft = IStrX-PS.LocBox.ILeft;
					PS.Annotations[i].Box.ITop = IStrY-PS.LocBox.ITop;
					PS.Annotations[i].Box.SetPercentOffPosFromITopILeft(PS.PlotBox);
				}		
                // Width and height come from the normalised band, so they are zero or more.
                PS.Annotations[i].Box.IWid = IEndX-IStrX;
				PS.Annotations[i].Box.IHeight = IEndY-IStrY;
				// Size type 2 marks the picture as sized by the user's band.
				PS.Annotations[i].ISizeType = 2;
				// The change description uses the 0-based annotation index.
				fMain.PlotChanged("Size Picture " + i.ToString());
			}
			else if(PS.IFrameSize == 2) // Finished Frame Plot
			{
                ResetIStrIEnd();
				// A band on a multi-page plot is measured against the page recorded in
				// IDragMPP_Plot.
				if(PS.IMPP>0) // Multi Form plot
				{
					// Offsets within that page's LocBox.
					PS.FrameBox.ILeft = IStrX-PS.MPP_LocBox[P.IDragMPP_Plot].ILeft;
					PS.FrameBox.ITop = IStrY-PS.MPP_LocBox[P.IDragMPP_Plot].ITop;
					PS.FrameBox.IWid = IEndX-IStrX;
					PS.FrameBox.IHeight = IEndY-IStrY;
					// The fractions are first taken against the page's PlotBox.
					PS.FrameBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(PS.MPP_PlotBox[P.IDragMPP_Plot]);
					// The result is then carried from the page's PlotBox over to PS.PlotBox, so
					// the single FrameBox applies across the plot.
					PS.FrameBox.SetNewContainedSizePosFromOld(PS.MPP_PlotBox[P.IDragMPP_Plot], PS.PlotBox);
				}
				else
				{
					// On a single-page plot the offsets are from LocBox, and the fractions are
					// taken against PlotBox directly.
					PS.FrameBox.ILeft = IStrX-PS.LocBox.ILeft;
					PS.FrameBox.ITop = IStrY-PS.LocBox.ITop;
					PS.FrameBox.IWid = IEndX-IStrX;
					PS.FrameBox.IHeight = IEndY-IStrY;
					PS.FrameBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(PS.PlotBox);
				}
                // A band-sized frame counts as user-positioned, the same as a dragged one.
                PS.FrameBox.bUserPositioned = true;
				fMain.PlotChanged("User Size Plot Frame set");
			}
            else if(P.IDragPlot == 2) //  Finished User Move of Plot
			{
				// The moved plot's top-left is set at the mouse plus one pixel. Its size is kept
				// and the fractions are recomputed from the new position.
				PS.LocBox.ILeft = IEndX+1;
				// Example: release at (300,200) puts the top-left at (301,201). Width and height
				// keep their old values.
				PS.LocBox.ITop = IEndY+1;
                // The fractions are recomputed so that later resizes keep the moved position.
                PS.LocBox.PerOffLeft = (double)PS.LocBox.ILeft / ClientSize.Width;
                PS.LocBox.PerOffTop = (double)PS.LocBox.ITop / ClientSize.Height;
                PS.LocBox.PerOffRight = (double)(ClientSize.Width - (PS.LocBox.ILeft + PS.LocBox.IWid)) / ClientSize.Width;
                PS.LocBox.PerOffBottom = (double)(ClientSize.Height - (PS.LocBox.ITop + PS.LocBox.IHeight)) / ClientSize.Height;
				fMain.PlotChanged("Move Plot " + P.PM.IPlt.ToString());
			}
			else if(P.IDragLegend == 2) // Finished User Move of Legend
			{
				// Legend positions are stored relative to the plot's LocBox and as fractions of
				// PlotBox.
				PS.LegendBox.ILeft = IEndX - PS.LocBox.ILeft;
				// The stored position is relative to the plot. Example: release at x 350 with
				// LocBox left 100 gives ILeft 250.
				PS.LegendBox.ITop = IEndY - PS.LocBox.ITop;
                // The legend fractions are taken against PlotBox.
                PS.LegendBox.SetPercentOffPosFromITopILeft(PS.PlotBox);
				fMain.PlotChanged("Move Legend");
			}
            else if (P.IDragHeading == 2) // Finished User Move of Heading
			{
                // A multi-page heading is placed relative to the page recorded at the press.
                if (PS.IMPP > 0) // Multi Plot
                {
                    // Offsets from that page's LocBox, and fractions against its PlotBox.
                    PS.HeadingBox.ILeft = IEndX - PS.MPP_LocBox[P.IDragMPP_Plot].ILeft;
                    PS.HeadingBox.ITop = IEndY - PS.MPP_LocBox[P.IDragMPP_Plot].ITop;
                    PS.HeadingBox.SetPercentOffPosFromITopILeft(PS.MPP_PlotBox[P.IDragMPP_Plot]);
                }
                else
                {
                    // On a single-page plot the heading is placed relative to the plot.
                    PS.HeadingBox.ILeft = IEndX - PS.LocBox.ILeft;
                    PS.HeadingBox.ITop = IEndY - PS.LocBox.ITop;
                    PS.HeadingBox.SetPercentOffPosFromITopILeft(PS.PlotBox);
                }
				fMain.PlotChanged("Move Heading");
			}
            else if (P.IDragAnn == 2) // Finished User Move of Annotation
			{
                // Per-page annotations are measured against the page recorded in IDragMPP_Plot.
                if (PS.IMPP > 0 && !PS.bAnnoContaining) // Multi Plot
                {
                    // Offsets of the release point within that page's LocBox.
                    PS.Annotations[P.IDragAnnNumber].Box.ILeft = IEndX - PS.MPP_LocBox[P.IDragMPP_Plot].ILeft;
                    PS.Annotations[P.IDragAnnNumber].Box.ITop = IEndY - PS.MPP_LocBox[P.IDragMPP_Plot].ITop;
                    PS.Annotations[P.IDragAnnNumber].Box.SetPercentOffPosFromITopILeft(PS.MPP_PlotBox[P.IDragMPP_Plot]);
                }
                else
                {
                    // Shared annotations are measured against the plot's LocBox and PlotBox.
                    PS.Annotations[P.IDragAnnNumber].Box.ILeft = IEndX - PS.LocBox.ILeft;
                    PS.Annotations[P.IDragAnnNumber].Box.ITop = IEndY - PS.LocBox.ITop;
                    PS.Annotations[P.IDragAnnNumber].Box.SetPercentOffPosFromITopILeft(PS.PlotBox);
                }
				// Annotation position code 0 marks the position as user-set.
				PS.Annotations[P.IDragAnnNumber].IPosition = 0;
				// Reported with the 0-based annotation index.
				fMain.PlotChanged("Move Annotation " + P.IDragAnnNumber.ToString());
			}
			else if(P.IDragFrame == 2) // Finished User Move of Frame
			{
                // The multi-page frame takes its position from the page of the press.
                if (PS.IMPP > 0) // Multi Plot
                {
                    // Offsets of the release point within that page's LocBox.
                    PS.FrameBox.ILeft = IEndX - PS.MPP_LocBox[P.IDragMPP_Plot].ILeft;
                    PS.FrameBox.ITop = IEndY - PS.MPP_LocBox[P.IDragMPP_Plot].ITop;
                    // A multi-page frame keeps the page frame's size. The position is then turned
                    // into fractions of the page's PlotBox and mapped to the full PlotBox.
                    PS.FrameBox.IWid = PS.MPP_FrameBox[P.IDragMPP_Plot].IWid;
                    PS.FrameBox.IHeight = PS.MPP_FrameBox[P.IDragMPP_Plot].IHeight;
                    PS.FrameBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(PS.MPP_PlotBox[P.IDragMPP_Plot]);
                    PS.FrameBox.SetNewContainedSizePosFromOld(PS.MPP_PlotBox[P.IDragMPP_Plot], PS.PlotBox);
                }
                else
                {
                    // Single-page frame: only the position changes, and its width and height stay
                    // as they were.
                    PS.FrameBox.ILeft = IEndX - PS.LocBox.ILeft;
                    PS.FrameBox.ITop = IEndY - PS.LocBox.ITop;
                    PS.FrameBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(PS.PlotBox);
                }
 				// The frame already became user-positioned when the drag started.
 				fMain.PlotChanged("Move Frame");
            }
            // Every mouse-up clears all drag and band states, whether or not a drag finished.
            ClearDragDraw();
		}
        /// <summary>
        /// Resets every drag and sizing state of the current plot to 0 (idle) and restores the
        /// cursor. Requires fMain.CP to be set.
        /// </summary>
        public void ClearDragDraw()
        {
            // Reads fMain.CP without a null test.
            BasePlot P = fMain.CP;
			PlotSettings PS = P.PS;
			PS.IPosition = 0;
			PS.IPictureSize = 0;
			PS.IFrameSize = 0;
			P.IDragPlot = 0;
			P.IDragLegend = 0;
            P.IDragHeading = 0;
			P.IDragAnn = 0;
            P.IDragFrame = 0;
            // Undoes the Hand or Cross cursor set when a drag or band started.
            Cursor = System.Windows.Forms.Cursors.Default;
        }

		/// <summary>
		/// An OLE drop only clears the part-drag flags. Plot, position and sizing states are left
		/// alone.
		/// </summary>
		public void DragDropHandler(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// IDragPlot and the three band states are left as they are.
			fMain.CP.IDragAnn=0; fMain.CP.IDragLegend=0; fMain.CP.IDragHeading=0; fMain.CP.IDragFrame=0;
		}

		/// <summary>
		/// Swaps the corners so that IStrX/IStrY is the top-left and IEndX/IEndY the bottom-right.
		/// Example: start (50,80), end (10,20) gives start (10,20), end (50,80).
		/// </summary>
		public void ResetIStrIEnd()
		{
			// Copies are needed because both pairs are overwritten from the old values.
			int IX1; int IX2; int IY1; int IY2;
			IX1 = IStrX; IY1 = IStrY; 
			IX2 = IEndX; IY2 = IEndY;
			IStrX = Math.Min(IX1,IX2); IStrY = Math.Min(IY1,IY2); 
			IEndX = Math.Max(IX1,IX2); IEndY = Math.Max(IY1,IY2);
		}

		private void frmPlot_Load(object sender, System.EventArgs e)
		{
		}

		private void frmPlot_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Every drag over the form is accepted as a move. The drop handler only resets
			// part-drag flags.
			e.Effect = DragDropEffects.Move;
		}

		private void frmPlot_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void frmPlot_GotFocus(object sender, System.EventArgs e)
		{
			// Plots are redrawn on focus only when another form was drawn last, so the shared
			// drawing state matches this form. Nothing is drawn before the first bitmap exists.
			if(fMain.IFrmLastDrawn != this.IFrm && GrpPlt.myBitmap!=null)
			{
				// bFormChanged is raised before DrawPlots, so the whole group is drawn again for
				// this form.
				GrpPlt.bFormChanged = true;
				GrpPlt.DrawPlots();
			}
			
		}

		private void ActivatedHandler(object sender, System.EventArgs e)
		{
			// The redraw is skipped while a band-drag is armed or running, so the rubber band is
			// not lost.
			if(fMain.IFrmLastDrawn != this.IFrm && fMain.CP.PS.IPosition==0 && fMain.CP.PS.IPictureSize==0
				&& fMain.CP.PS.IFrameSize==0 && GrpPlt.myBitmap!=null)
			{
				// Same redraw as on focus, for activation.
				GrpPlt.bFormChanged = true;
				GrpPlt.DrawPlots();
			}
		}

		private void frmPlot_Click(object sender, System.EventArgs e)
		{
			// A click that ends any drag does not trigger a redraw here; MouseUpHandler already
			// recorded the change.
			if(fMain.CP.PS.IPosition==0 && fMain.CP.PS.IPictureSize==0
				&& fMain.CP.PS.IFrameSize == 0 && fMain.CP.IDragPlot == 0
				&& fMain.CP.IDragLegend == 0 && fMain.CP.IDragHeading == 0
				&& fMain.CP.IDragAnn == 0 && fMain.CP.IDragFrame == 0)
			{
				// A plain click, with no drag or band active, redraws the whole group.
				GrpPlt.bFormChanged = true;
				GrpPlt.DrawPlots();
			}
		}

		private void ResizeHandler(object sender, System.EventArgs e)
		{
			// Every resize marks the group changed and redraws all plots at the new client size.
			GrpPlt.bFormChanged = true;
			GrpPlt.DrawPlots();
		}

		private void PaintHandler(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Painting only copies the cached bitmap. The plots are redrawn by the focus,
			// activation, click and resize handlers.
			DisplayForm();
		}

		/// <summary>
		/// A visible form only repaints its cached bitmap. A hidden one is shown, which raises
		/// Paint.
		/// </summary>
		public void MyShow() // Instead of .show of form, plot
		{
			if(!Visible) {Show();}
			else
			{
				// A visible form skips Show and draws the bitmap straight away.
				DisplayForm();
			}
		}

		/// <summary>
		/// Draws the cached bitmap through FrmPlotObj. Nothing is drawn until the first draw has
		/// made both (a grid plot's first draw paints the form before FrmPlotObj is set).
		/// </summary>
		public void DisplayForm()
		{
			if(GrpPlt.myBitmap != null && FrmPlotObj != null)
			{
				// Drawn at the form origin. The bitmap covers whatever area GrpPlt drew.
				FrmPlotObj.DrawImage(GrpPlt.myBitmap, 0, 0);
			}
		}

		private void plotPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when fMain.CP is null.
            if (fMain.CP != null)
            {
                // Arms band positioning: the next MouseDown starts the band. A grid plot's
                // DataGrid is hidden so the mouse events reach the form.
                fMain.CP.PS.IPosition = 1;
                if (fMain.CP.PM.IPTy == PlotTypeCode.Grid) fMain.CP.DG.Visible = false;
                // Assumes the active MDI child is a frmPlot; the cast throws otherwise.
                fMain.CF = (frmPlot)this.fMain.ActiveMdiChild;
                // The cross cursor marks band mode until ClearDragDraw resets it.
                fMain.CF.Cursor = Cursors.Cross;
                // The status bar tells the user to draw the band.
                fMain.sb.Text = "Position Plot with Mouse.";
            }
		}
        
		private void backgoundSizeAndColorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the plot in fMain through its constructor argument. Its result is
            // not checked.
            frmBGColors f = new frmBGColors(fMain);
            f.ShowDialog();
            fMain.PlotChanged("Backgrounds Size and Colors");
		}

		private void plotPieceColorationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern: modal dialog, then an unconditional change report.
            frmPlotPieceColors f = new frmPlotPieceColors(fMain);
            f.ShowDialog();
            fMain.PlotChanged("Plot Piece Coloration");
		}

		private void headingFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The font is passed by ref, so GetFont can replace PS.fntPageHeading.font in place.
            // No PlotChanged call is made here.
            fMain.GetFont(ref fMain.CP.PS.fntPageHeading.font, "Page Heading");
		}

		private void heaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole font holder is passed, for colour editing. No change report is made here
            // either.
            fMain.GetFontColorsMain(fMain.CP.PS.fntPageHeading, "Page Heading");
		}

		private void legendFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Legend font, stored in PS.fntLegend.
            fMain.GetFont(ref fMain.CP.PS.fntLegend.font, "Legend");
		}

		private void legendFontColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fMain.GetFontColorsMain(fMain.CP.PS.fntLegend, "Legend");
		}

		private void scaleFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scale font, stored in PS.fntScale.
            fMain.GetFont(ref fMain.CP.PS.fntScale.font, "Scale");
		}

		private void scaleFontColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fMain.GetFontColorsMain(fMain.CP.PS.fntScale, "Scale");
		}

		private void plotGroupFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Plot group titles use PS.fntXAxis.
            fMain.GetFont(ref fMain.CP.PS.fntXAxis.font, "Plot Group");
		}

		private void plotGroupFontColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fMain.GetFontColorsMain(fMain.CP.PS.fntXAxis, "Plot Group");
		}

		private void tabularFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tabular text uses PS.fntTabular.
            fMain.GetFont(ref fMain.CP.PS.fntTabular.font, "Tabular");
		}

		private void tabularFontColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fMain.GetFontColorsMain(fMain.CP.PS.fntTabular, "Tabular");
		}

		private void annotationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the editor on the annotation found by the last hit test.
            frmAnnotations f = new frmAnnotations(fMain, fMain.CP.IDragAnnNumber);
			// Passes the point of the last mouse event.
			f.MousePt = MousePt;
			// The change is reported only when the dialog returns OK.
			if(f.ShowDialog() == DialogResult.OK)
				fMain.PlotChanged("Annotation/Picture Alter...");
		}

		private void plotTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fMain.CP != null)
            {
                // SelectPlotType returns true only when the plot type was changed. The description
                // names the new type from PlotTypeTit.
                if (fMain.CP.SelectPlotType())
                    fMain.PlotChanged("PlotType: " + fMain.PlotTypeTit[(int)fMain.CP.PM.IPTy]);
            }

		}

		private void selectElementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The active MDI child becomes fMain.CF before elements are selected.
            fMain.CF = (frmPlot)this.fMain.ActiveMdiChild;
            if (fMain.CF != null)
            {
                // Group-related menus, and a Scale menu whose second scale runs along axis 2,
                // select elements of the plot-group dimension. All others select elements of the
                // plot-piece dimension.
                if (MenuType == ContextMenuType.PlotGroups
                 || MenuType == ContextMenuType.PlotGroupOne
                 || MenuType == ContextMenuType.Scale2PGMark
                 || (MenuType == ContextMenuType.Scale && fMain.CP.PS.IScale == 3 && fMain.CP.PS.IScale2Axis == 2))
                    fMain.CP.SelectElements(fMain.CP.PS.IAxisDim[2]);
                else
                    fMain.CP.SelectElements(fMain.CP.PS.IAxisDim[1]);
                // SetSelections runs after the selection dialog, and then the change is reported.
                fMain.CP.SetSelections();
                fMain.PlotChanged("Select Elements");
            }
            else
                MessageBox.Show("No Plot Form is currently active.", "No Plot Form active.", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void scalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scale dialog for the plot in fMain.CP.
            frmScales f = new frmScales(fMain);
			if(f.ShowDialog() == DialogResult.OK)
			{
				// Clearing this flag makes the scale limits be worked out again at the next draw.
				fMain.CP.PS.IGotMaxMinForAllPlots = 0;
				fMain.PlotChanged("Scale Settings");
			}
		}

		private void addNewPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no plot form open, a new form is created through the main menu instead.
            if (fMain.CF == null)
            {
                // Through the main menu's New item.
                fMain.tsmiNew.PerformClick();
                return;
            }
            // NewPlot returns false when no plot was added, and then nothing else changes.
            if (fMain.CF.GrpPlt.NewPlot(0, 0))
            {
                // Cleared so that the quarter margins below are used.
                fMain.CP.PS.bFullForm = false;
                // A new plot starts in the middle half of the form: 25% off each side.
                fMain.CP.PS.LocBox.PerOffLeft = .25;
                fMain.CP.PS.LocBox.PerOffTop = .25;
                fMain.CP.PS.LocBox.PerOffRight = .25;
                fMain.CP.PS.LocBox.PerOffBottom = .25;
                fMain.PlotChanged("Add a Plot");
            }
		}

		private void legendLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new location is read back after the dialog and named through the LegendLocation
            // enum.
            frmLegendLocation f = new frmLegendLocation(fMain);
			f.ShowDialog();
			fMain.PlotChanged("Legend Location:" + ((LegendLocation)fMain.CP.PS.ILegendLocation).ToString());
		}

		private void tabularLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tabular position is named through the TabularPosition enum.
            frmTabularLocation f = new frmTabularLocation(fMain);
			f.ShowDialog();
			fMain.PlotChanged("Tabular Location:" + ((TabularPosition)fMain.CP.PS.ITabular).ToString());
		}

		private void axisAssociationToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Layout dialogs are shared with the main form through ShowLayout.
			ShowLayout();
		}

		private void headingLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The heading code is named through the HeadingLocation enum.
            frmHeadingLocation f = new frmHeadingLocation(fMain);
			f.ShowDialog();
			fMain.PlotChanged("Heading Location:" + ((HeadingLocation)fMain.CP.PS.IHeadingLocation).ToString());
		}

		private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 0 is the one cms_Opening shows as Horizontal.
            fMain.CP.PS.IPlotGroupDirection = 0;
			fMain.PlotChanged("Plot Group Title Direction: Horizonal");
		}

		private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Code 1 is the one cms_Opening shows as Vertical.
            fMain.CP.PS.IPlotGroupDirection = 1;
			fMain.PlotChanged("Plot Group Title Direction: Vertical");
		}

		private void largeLegendPieceBoxesizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Checked shows the state before the click, as set in cms_Opening, so the new value is
			// its opposite.
			if(largeLegendPieceBoxesizeToolStripMenuItem.Checked)
			{
				fMain.CP.PS.bLargeLegendPiece = false; fMain.PlotChanged("Legend Piece Size: Small");
			}
			else
			{
				fMain.CP.PS.bLargeLegendPiece = true; fMain.PlotChanged("Legend Piece Size: Large");
			}
		}

		private void fillTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fill types dialog. The change is reported only on OK.
            frmFillTypes f = new frmFillTypes(fMain);
			if(f.ShowDialog() == DialogResult.OK)
				fMain.PlotChanged("Plot Piece Fill Types");
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
			// disposed here.
			f.Dispose();
		}

        private void verticalLegendDoubleSpaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked holds the state from cms_Opening, so the new value is its opposite.
            if (verticalLegendDoubleSpaceToolStripMenuItem.Checked)
            {
                fMain.CP.PS.bVerticalLegendDoubleSpace = false;
                fMain.PlotChanged("Legend Double Space: Off");
            }
            else
            {
                fMain.CP.PS.bVerticalLegendDoubleSpace = true;
                fMain.PlotChanged("Legend Double Space: On");
            }
        }

        private void plotMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }

        private void frmPlot_MouseLeave(object sender, EventArgs e)
        {
            // Clears the status line when the pointer leaves the form.
            fMain.Info2("");
        }

        private void pictureSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fMain.CP != null)
            {
                // Arms the picture band. MouseUpHandler writes the band into the annotation
                // numbered by IDragAnnNumber.
                fMain.CP.PS.IPictureSize = 1;
                fMain.CF = (frmPlot)fMain.ActiveMdiChild;
                fMain.CF.Cursor = Cursors.Cross;
                // Status bar prompt for drawing the picture band.
                fMain.sb.Text = "Position Picture with Mouse.";
            }
        }
        /// <summary>
        /// Absolute test against a box in form coordinates. Example: left 10 and width 20 accept X
        /// from 10 to 30, so 21 pixel columns hit.
        /// </summary>
        public bool IsPointInBox(Point p, MBx Box)
        {
            // The edges count as inside on all four sides.
            if (p.X >= Box.ILeft && p.X <= Box.ILeft + Box.IWid
             && p.Y >= Box.ITop && p.Y <= Box.ITop + Box.IHeight)
                return true;
            return false;
        }
        /// <summary>
        /// RelBox is relative to LocBox. Example: LocBox left 100, RelBox left 20 and width 50
        /// means X from 120 to 170.
        /// </summary>
        public bool IsPointInBoxRel(Point p, MBx LocBox, MBx RelBox)
        {
            // Both bounds include the edges, as in IsPointInBox.
            if (p.X >= LocBox.ILeft + RelBox.ILeft && p.X <= LocBox.ILeft + RelBox.ILeft + RelBox.IWid
             && p.Y >= LocBox.ITop + RelBox.ITop && p.Y <= LocBox.ITop + RelBox.ITop + RelBox.IHeight)
                return true;
            return false;
        }

        /// <summary>
        /// Deletes the change-history files for this form number: Chg1..20, each with .Def0..Def19
        /// and a .pff. The IFrm setter calls this, so a new number starts with no stale history.
        /// </summary>
        public void RemoveChgHistoryFiles()
        {
            string ff;
            // In debug mode the history files are kept.
            if (fMain.bDebug) return;
            // A missing temp folder is replaced by the program folder and stored in the
            // preferences.
            if (!Directory.Exists(fMain.Pref.DefTmpDir)) fMain.Pref.DefTmpDir = Application.StartupPath;
            // Change numbers 1..20 are swept whether or not they were used.
            for (int i = 1; i <= 20; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    // Example: form 3, change 2, slot 5 gives <DefTmpDir>\PlotForm3_Chg2.Def5.
                    ff = fMain.Pref.DefTmpDir.ToString() + "\\PlotForm" + IFrm.ToString() + "_Chg" + i.ToString() + ".Def" + j.ToString();
                    // File.Delete does not throw when a file does not exist, so the fixed 20×20
                    // sweep needs no existence check.
                    File.Delete(ff);
                }
                // Each change number also has one .pff file.
                ff = fMain.Pref.DefTmpDir.ToString() + "\\PlotForm" + IFrm.ToString() + "_Chg" + i.ToString() + ".pff";
                File.Delete(ff);
            }
        }
        public void ShowLayout()
        {
			// Without a plot in fMain.CP, nothing is shown or reported.
			if(fMain.CP != null)
			{
                // Grid plots use their own layout dialog.
                if (fMain.CP.PM.IPTy == PlotTypeCode.Grid)
                {
                    frmGridLayout f = new frmGridLayout(fMain);
                    f.ShowDialog();
                }
                else
				{
					frmLayout f = new frmLayout(fMain);
					f.ShowDialog();
				}
				// Reported whatever the dialog returned.
				fMain.PlotChanged("Axis Association");
			}
		}

        /// <summary>
        /// Empty overload. Calling it does nothing, so CloseWithoutSave's effect comes from
        /// Dispose(false).
        /// </summary>
        protected void Close(bool disposing)
        {
        }
        /// <summary>
        /// Dispose(false) skips the save prompt and the file writing. bClose is still set true, so
        /// the base form is disposed.
        /// </summary>
        public void CloseWithoutSave()
        {
            // Has no effect; Dispose below does the work.
            Close(false);
            // With disposing false, Dispose skips the prompt, the "Last" files, the history
            // cleanup and RemoveForm, but still disposes the base form.
            Dispose(false);
        }
        /// <summary>
        /// Runs the close sequence: asks about saving, writes the "Last" definitions, removes
        /// history files and the form from fMain, closes the database after the last form, and then
        /// disposes the base form. Cancel or a failed save leaves fMain.bClose false, which keeps
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed) return;         // Mono disposes a closed MDI child twice
            // bClose is the flag that lets disposal go ahead. Cancel or a failed save resets it
            // and leaves the form open.
            fMain.bClose = true;
            // Only the disposing path runs the prompt and cleanup.
            if (disposing)
            {
                // Response holds the answer to the save prompt.
                DialogResult Response;
                string fff;
                // Without a plot in fMain.CP, no prompt is shown and closing goes on.
                if (fMain.CP != null)
                {
                    // The user is asked to save when there are changes since the last save, or
                    // when nothing was ever saved and the database opened without error.
                    if ((IChgPos > 1 && LastSavePlot != IChgPos) ||
                         (GrpPlt.sFormFile.Length == 0 &&
                          fMain.CP.PM.strSaveFile.Length == 0
                          && !fMain.bDBError
                          ))
                    {
                        // tit names the file in the prompt, or a generic label when the form was
                        // never saved.
                        string tit;
                        if (GrpPlt.sFormFile.Length == 0)
                            tit = "the Current Plot Form Definition";
                        else
                            tit = "'" + GrpPlt.sFormFile + "'";
                        // Yes saves, No closes without saving, and Cancel keeps the form.
                        Response = MessageBox.Show("Do you want to Save " + tit + " to a file?\n\n(Last Plot Form Definition.pff will also be written)",
                            "Closing Plot Form...", MessageBoxButtons.YesNoCancel);
                        if (Response == DialogResult.Cancel)
                        {
                            // Both flags are cleared. bClose stops the base disposal, and
                            // disposing skips the cleanup below.
                            fMain.bClose = false;
                            // Because bClose is now false, the block at the end skips base.Dispose
                            // and the form stays.
                            disposing = false;	// Stop Closing
                        }
                        else if (Response == DialogResult.Yes)
                        {
                            // SaveForm's result decides whether closing goes on; a failed or
                            // cancelled save keeps the form.
                            disposing = fMain.SaveForm();
                            // bClose follows SaveForm's result, so a failed save also stops
                            // closing.
                            fMain.bClose = disposing;
                        }
                    }
                }
                // Reached for No, a successful Yes, or when no prompt was needed.
                if (fMain.bClose)
                {
                    // The "Last" files are written only when fMain.CP is set.
                    if (fMain.CP != null)
                    {
                        // The "Last" definitions are written only when the database is open
                        // without error.
                        if (!fMain.bDBError && fMain.MD.IDbOpen == 1)
                        {
                            // The "Last" files go to the preferences' save folder.
                            fff = fMain.Pref.DefSFDir;
                            // A separator is added unless the folder ends in "\" or ":". An empty
                            // folder writes to the working directory.
                            if (fff.Length > 0 && !fff.EndsWith("\\") && !fff.EndsWith(":"))
                                fff += "\\";
                            // The second argument is false here. Its meaning is defined by
                            // SavePlotDef.
                            fMain.CP.SavePlotDef(fff + "Last Plot Definition.Def", false);
                            // The form definition is saved through fMain.CF's group.
                            fMain.CF.GrpPlt.SavePlotForm(fff + "Last Plot Form Definition.pff", false);
                        }
                        // The components are disposed here when a plot exists, and again by the
                        // null-checked call below.
                        if (disposing && components != null)
                        {
                            components.Dispose();
                        }
                    }
                    // The history files of this form number are deleted on every close that gets
                    // this far.
                    RemoveChgHistoryFiles();
                    // Removes this form from fMain's list. The count test below depends on it.
                    fMain.RemoveForm(this, false);
                    // The database is closed when the last plot form goes.
                    if (fMain.alPlotForms.Count == 0)
                    {
                        // DbClose is called once the list of plot forms is empty.
                        fMain.MD.DbClose();
                    }
                    // Reached also when fMain.CP is null.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }

            // The base form is disposed only when closing was not cancelled, which includes every
            // Dispose(false) call.
            if (fMain.bClose)
            {
                // The form is detached from its MDI parent before the base disposal.
                if (this.MdiParent != null)
                    MdiParent.RemoveOwnedForm(this);
                // Always true here, so the base form releases its resources even after
                // Dispose(false).
                base.Dispose(true);
            }

        }

        private void annotationPictureDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a plot in fMain.CP.
            if (fMain.CP != null)
            {
                // IDragAnnNumber comes from the last annotation hit test. After removal, later
                // annotations shift down by one.
                fMain.CP.PS.Annotations.RemoveAt(fMain.CP.IDragAnnNumber);
                // The description uses the removed index, which now belongs to the next
                // annotation, if there is one.
                fMain.PlotChanged("Annotations " + fMain.CP.IDragAnnNumber.ToString() + " Deleted");
            }
        }

        private void annotationPictureAddNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Index -1 asks the annotation dialog for a new annotation instead of editing one.
            frmAnnotations f = new frmAnnotations(fMain, -1);
            // The dialog gets the point of the last mouse event.
            f.MousePt = MousePt;
            // Reported only on OK.
            if (f.ShowDialog() == DialogResult.OK)
                fMain.PlotChanged("Annotation/Picture Add New...");
        }

        private void RemovePlotPieceToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Removes one selected element from the axis that cms_Opening left set in IPPRemove,
			// IPGRemove or IPageRemove, then refreshes the selections and reports the change.
			if(fMain.CP != null)
			{
                // P and PS are aliases of the plot in fMain.CP.
                BasePlot P = fMain.CP;
                PlotSettings PS = fMain.CP.PS;
                // The title of the removed element, used in the change description.
                string tit="";
                // The removal happens only outside drop-data mode, the same condition under which
                // cms_Opening offers the item.
                if (P.PS.IDropData == 0)
                {
                    int ii;
                    // The first nonzero index picks the axis: pieces, then groups, then pages.
                    // cms_Opening zeroes the others when it sets one.
                    if (P.IPPRemove > 0)
                    {
                        // The shown position is mapped to the selection index the same way as in
                        // cms_Opening.
                        if (PS.IChgSelOrder == 0 && PS.ISortPieces > 0)
                            ii = P.IOrderXPP[P.IPPRemove];
                        else
                            ii = P.IPPRemove;
                        // The title is read before RemSel, because after removal index ii refers
                        // to a different element.
                        tit = P.EDisplay(P.Ise(ii, PS.IAxisDim[1]), PS.IAxisDim[1]);
                        // Removes selection entry ii of the piece dimension.
                        fMain.MD.EleTabs[PS.IAxisDim[1]].RemSel(ii);
                    }
                    else if (P.IPGRemove > 0)
                    {
                        // Groups use IOrderXPG and ISortGroups for the same mapping.
                        if (PS.IChgSelOrder == 0 && PS.ISortGroups > 0)
                            ii = P.IOrderXPG[P.IPGRemove];
                        else
                            ii = P.IPGRemove;
                        // Title first, then removal from the group dimension.
                        tit = P.EDisplay(P.Ise(ii, PS.IAxisDim[2]), PS.IAxisDim[2]);
                        fMain.MD.EleTabs[PS.IAxisDim[2]].RemSel(ii);
                    }
                    else if (P.IPageRemove > 0)
                    {
                        // IPageRemove was set in cms_Opening from the page index in IX.
                        ii = P.IPageRemove;
                        // Removing the last page while it is shown resets every dimension index to
                        // 1 and goes back to the first plot, so the index cannot pass the new end.
                        if (PS.IX[PS.IAxisDim[3]] == P.Nse(PS.IAxisDim[3]))
                        {
                            // Every dimension index, not only the page one, goes back to 1.
                            for (int j = 1; j <= fMain.CP.NDim(); j++)
                                P.PS.IX[j] = 1;
                            // The plot counter goes back to the first plot.
                            fMain.CP.PM.ICntPlot = 1;
                        }
                        // Title read before RemSel, as for the other axes.
                        tit = P.EDisplay(P.Ise(ii, PS.IAxisDim[3]), PS.IAxisDim[3]);
                        fMain.MD.EleTabs[PS.IAxisDim[3]].RemSel(ii);
                    }
                    // SetSelections runs after the removal, and the change is reported with the
                    // element's title.
                    P.SetSelections();
                    fMain.PlotChanged("Remove: " + tit);
                }
            }
	
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Forwards to the main menu so that the same code runs as from there.
			fMain.tsmiAddPlot.PerformClick();
		}

		private void positionCurrentPlotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same forwarding pattern for positioning.
			fMain.tsmiPositionPlot.PerformClick();
		}

		private void fullFormCurrentPlotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Full form through the main menu.
			fMain.tsmiFullForm.PerformClick();
		}

		private void deleteCurrentPlotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletion through the main menu. cms_Opening offers it only while the form has more
			// than one plot.
			fMain.tsmiDeletePlot.PerformClick();
		}

		private void positionFrameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(fMain.CP != null)
			{
                // Arms the frame band. MouseDownHandler starts it and MouseUpHandler stores it in
                // FrameBox.
                fMain.CP.PS.IFrameSize = 1;
				fMain.CF = (frmPlot)fMain.ActiveMdiChild;
				// Cross cursor for band mode.
				fMain.CF.Cursor = Cursors.Cross;
                fMain.sb.Text = "Position Plot Frame with Mouse.";
			}
		}

        private void DefaultFramePositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the flag gives the frame back its default placement and unchecks Position
            // Frame in the next menu.
            fMain.CP.PS.FrameBox.bUserPositioned = false;
            fMain.PlotChanged("Default Frame Position");
        }

		private void defaultHeadingLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Code 1 is the default that cms_Opening checks against.
			fMain.CP.PS.IHeadingLocation = 1;
			fMain.PlotChanged("Default Heading Location");
		}

		private void defaultLegendLocationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Code 1 is the default legend location, which also hides the reverse-order item.
			fMain.CP.PS.ILegendLocation = 1;
			fMain.PlotChanged("Default Legend Location");
		}

		private void lineTypesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Line types through the main menu's item.
			fMain.tsmiLineTypes.PerformClick();
		}

		private void markTypesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Mark types through the main menu's item.
			fMain.tsmiMarkTypes.PerformClick();
		}

		private void statisticalLinesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Statistical lines through the main menu's item.
			fMain.tsmiStatLines.PerformClick();
		}

		private void dLegendToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// 3D legend through the main menu's item.
			fMain.tsmi3DLegend.PerformClick();
		}

		private void dToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// 3D through the main menu's item.
			fMain.tsmi3d.PerformClick();
		}

		private void plotTypeDetailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Plot type details through the main menu's item.
			fMain.tsmiPlotTypeDetails.PerformClick();
		}
		private void XaxisbestFitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Line-count choices go through the main menu. cms_Opening reads IXAxisLines for their
			// marks.
			fMain.tsmiXAxisBestFit.PerformClick();
		}

		private void XAxislineAlwaysToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fMain.tsmiXAxis1Line.PerformClick();
		}

		private void Xaxis2linesAlwaysToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fMain.tsmiXAxis2Lines.PerformClick();
		}

		private void diagonalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Code 2 shows as Diagonal, as does any value other than 0 or 1.
			fMain.CP.PS.IPlotGroupDirection = 2;
			fMain.PlotChanged("Plot Group Title Direction: Diagonal");
		}

		private void leadTabCharsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Lead/trail tabular characters through the main menu.
			fMain.tsmiTrailingTabChars.PerformClick();
		}
        /// <summary>
        /// Replaces the calc element IEle on dimension IDim with its component elements at the same
        /// place in the selection and returns the calc's display title. It requires CalcReplace to
        /// have been set by AddCalcExpand.
        /// </summary>
        public string ReplaceCalcWithComponents(int IEle, int IDim)
        {
            // Works on the plot in fMain.CP and on the element table of IDim.
            BasePlot P = fMain.CP;
            PlotSettings PS = fMain.CP.PS;
            string tit = "";
            // The list being walked, first List or List3 and then List2 for summations.
            ArrayList CompEle;
            int I2;
            // IA is the total number of components. IA2 is the number of components newly added.
            int IA = 0;
            int IA2 = 0;
            int IA1;
            // s lists components already selected, and s2 lists new ones.
            string s = "";
            string s2 = "";
            // The title is read before removal, while IEle still names the calc.
            tit = P.EDisplay(IEle, IDim);
            // Item-code-list calcs keep their components in List3. Summation adds List2 after
            // List.
            if (CalcReplace.IType == MDA.CalcType.ToItemCodeList)
                CompEle = CalcReplace.List3;
            else
                CompEle = CalcReplace.List;
            // IA counts every component, whether already selected or not.
            IA = CompEle.Count;
            // Only summations have a second list.
            if (CalcReplace.IType == MDA.CalcType.Summation)
                IA += CalcReplace.List2.Count;
            // The calc is removed only when it has components. Each new component is then inserted
            // at IEle and IEle moves on, which keeps the components in order.
            if (IA > 0)
                fMain.MD.EleTabs[IDim].RemSel(IEle);
            // Components are processed in list order, so they land in the selection in that order.
            for (int i = 0; i <= CompEle.Count - 1; i++)
            {
                // Entries are calc IDs stored as objects.
                I2 = (int)CompEle[i];
                // FindCalcIDPos turns an ID into a position in the element table.
                IA1 = fMain.MD.EleTabs[IDim].FindCalcIDPos(I2);
                // Components already selected are not added again; they are only listed in the
                // report.
                if (P.IseF(IA1, IDim) == 0)
                {
                    // Example: a calc at position 3 with new components A and B puts A at 3 and B
                    // at 4.
                    IA2 += 1;
                    // The report lists up to 9 names per list and then "etc.".
                    if (IA2 < 10)
                        s2 += P.EDisplay(IA1, IDim) + "\n";
                    else if (IA2 == 10)
                        s2 += "etc.\n";
                    // AddSel inserts the element at position IEle in the selection.
                    fMain.MD.EleTabs[IDim].AddSel(IA1, IEle);
                    // IEle moves on so that the next new component goes after this one.
                    IEle += 1;
                }
                else
                {
                    // i - IA2 counts the components already selected so far, so it limits that
                    // list the same way.
                    if (i - IA2 < 10)
                        s += P.EDisplay(IA1, IDim) + "\n";
                    else if (i - IA2 == 10)
                        s += "etc.\n";
                }
            }
            // The second list of a summation is handled the same way, continuing at the current
            // IEle.
            if (CalcReplace.IType == MDA.CalcType.Summation)
            {
                // List2 components follow those of List.
                CompEle = CalcReplace.List2;
                for (int i = 0; i <= CompEle.Count - 1; i++)
                {
                    I2 = (int)CompEle[i];
                    IA1 = fMain.MD.EleTabs[IDim].FindCalcIDPos(I2);
                    if (P.IseF(IA1, IDim) == 0)
                    {
                        IA2 += 1;
                        if (IA2 < 10)
                            s2 += P.EDisplay(IA1, IDim) + "\n";
                        else if (IA2 == 10)
                            s2 += "etc.\n";
                        // Inserted after the components of the first list.
                        fMain.MD.EleTabs[IDim].AddSel(IA1, IEle);
                        IEle += 1;
                    }
                    else
                    {
                        if (i - IA2 < 10)
                            s += P.EDisplay(IA1, IDim) + "\n";
                        else if (i - IA2 == 10)
                            s += "etc.\n";
                    }
                }
            }
            // No components means the calc was left selected and only a message is shown.
            if (IA == 0)
                MessageBox.Show("'" + tit + "' was not replaced because it has no component Elements.", "No Component Elements", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // IA - IA2 components were already selected. Example: 5 components with 3 new
                // gives "2 ... already selected".
                string s0 = (IA - IA2) > 0 ? (IA - IA2).ToString() + " Component Elements were already selected.\n\n" : "";
                // A blank line separates the two name lists.
                if (s.Length > 0) s += "\n";
                // The report counts total, already selected and new components, and names them.
                MessageBox.Show("'" + tit + "' was replaced with it's " + IA.ToString() + " component Elements.\n\n"
                                + s0 + s + IA2.ToString() + " new Component Elements were selected.\n\n" + s2, "Calc Replaced with Component Elements", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The title is returned for the change description.
            return tit;
        }
        private void replaceCalcWithComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			if(fMain.CP != null)
			{
                BasePlot P = fMain.CP;
                PlotSettings PS = fMain.CP.PS;
                string tit = "";
                // Same drop-data condition as in Remove.
                if (P.PS.IDropData == 0)
                {
                    // The selection index, after any sort mapping.
                    int ii;
                    // The replacement runs only when AddCalcExpand found a calc (ICalcReplace >
                    // 0). Pieces take priority over groups.
                    if (P.IPPRemove > 0 && ICalcReplace > 0)
                    {
                        // The piece position is mapped to its selection index.
                        if (PS.IChgSelOrder == 0 && PS.ISortPieces > 0)
                            ii = P.IOrderXPP[P.IPPRemove];
                        else
                            ii = P.IPPRemove;
                        // Expands the calc on the piece dimension and returns its title.
                        tit = ReplaceCalcWithComponents(ii, PS.IAxisDim[1]);
                    }
                    else if (P.IPGRemove > 0 && ICalcReplace > 0)
                    {
                        // Groups use IOrderXPG and ISortGroups.
                        if (PS.IChgSelOrder == 0 && PS.ISortGroups > 0)
                            ii = P.IOrderXPG[P.IPGRemove];
                        else
                            ii = P.IPGRemove;
                        // Expands the calc on the group dimension.
                        tit = ReplaceCalcWithComponents(ii, PS.IAxisDim[2]);
                    }
                    // Selections are refreshed and the change reported even when neither branch
                    // ran, in which case tit is empty.
                    P.SetSelections();
                    fMain.PlotChanged("Replace with Components: " + tit);
                }
            }
        }

        private void AutoRestoreTimer_Tick(object sender, EventArgs e)
        {
            // The timer is a one-shot: it is stopped first so that a slow restore is not
            // re-entered.
            AutoRestoreTimer.Stop();
            // An empty file name means there is nothing to restore.
            if (fMain.CP.PS.AutoRestoreSaveFile.Length == 0) return;
            // The file name is passed by ref, so RestorePlotForm may change it before it is shown
            // in the change text.
            if (GrpPlt.RestorePlotForm(ref fMain.CP.PS.AutoRestoreSaveFile, true))
            {
                // Reported only when RestorePlotForm returns true.
                fMain.PlotChanged("Restore Savefile: " + fMain.CP.PS.AutoRestoreSaveFile);
            }

        }

        private void headingIncludeSelectionListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is flipped directly, so the menu's Checked mark does not matter here.
            fMain.CP.PS.bCIDB_Heading = !fMain.CP.PS.bCIDB_Heading;
            // The description says On or Off after the flip.
            string ss = fMain.CP.PS.bCIDB_Heading ? "On" : "Off";
            fMain.PlotChanged("Heading Selections Include: " + ss);
        }

        private void legendVerticalOrderReverseToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Same toggle pattern as the other Checked-based items.
			if(legendVerticalOrderReverseToolStripMenuItem.Checked)
			{
				fMain.CP.PS.bVerticalLegendOrderReverse = false; fMain.PlotChanged("Legend Vertical Order: Default");
			}
			else
			{
				fMain.CP.PS.bVerticalLegendOrderReverse = true; fMain.PlotChanged("Legend Vertical Order: Reverse");
			}
        }

        private void tabularUnderneathVerticalOrderReverseToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Same toggle pattern, for the tabular-underneath order.
			if(tabularUnderneathVerticalOrderReverseToolStripMenuItem.Checked)
			{
				fMain.CP.PS.bTabularUnderneathOrderReverse = false; fMain.PlotChanged("Tabular Underneath Order: Default");
			}
			else
			{
				fMain.CP.PS.bTabularUnderneathOrderReverse = true; fMain.PlotChanged("Tabular Underneath Order: Reverse");
			}
		}

		/// <summary>
		/// The item is matched to a dimension by its Text. Texts come from DimTit in cms_Opening,
		/// so two dimensions with the same title resolve to the first.
		/// </summary>
		private void pGDim1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Dimensions are tried from 1 to NDim, and the first title equal to the item's Text
			// wins.
			for(int i = 1; i<= fMain.MD.NDim; i++)
			{
				if(((ToolStripMenuItem)sender).Text == fMain.MD.DimTit[i])
				{
					// Axis 2 is the plot-group axis, matching IAxisDim[2] in cms_Opening.
					fMain.CP.AxisDimAssign(2, i);
					fMain.PlotChanged("Axis Association: Plot Groups: " + fMain.MD.DimTit[i]);
					// Returns at the first match. With no match, nothing changes and nothing is
					// reported.
					return;
				}
			}
		}

		/// <summary>
		/// Same matching by Text, for the plot-piece axis (1).
		/// </summary>
		private void pPDim1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same matching loop for the piece sub-menu.
			for(int i = 1; i<= fMain.MD.NDim; i++)
			{
				if(((ToolStripMenuItem)sender).Text == fMain.MD.DimTit[i])
				{
					// Axis 1, matching IAxisDim[1].
					fMain.CP.AxisDimAssign(1, i);
					fMain.PlotChanged("Axis Association: Plot Pieces: " + fMain.MD.DimTit[i]);
					return;
				}
			}
		}

		/// <summary>
		/// Same matching by Text, for the page axis (3).
		/// </summary>
		private void pPageDim1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same matching loop for the page sub-menu.
			for(int i = 1; i<= fMain.MD.NDim; i++)
			{
				if(((ToolStripMenuItem)sender).Text == fMain.MD.DimTit[i])
				{
					// Axis 3, matching IAxisDim[3].
					fMain.CP.AxisDimAssign(3, i);
					fMain.PlotChanged("Axis Association: Plot Page: " + fMain.MD.DimTit[i]);
					return;
				}
			}
		}

		private void sorttoolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(fMain.CP != null)
			{
				// Sort dialog for the plot in fMain.CP.
				frmSort f = new frmSort(fMain);
				f.ShowDialog();
				// Reported whatever the dialog returned.
				fMain.PlotChanged("Select Sort Settings");
			}
		}

	}
}
