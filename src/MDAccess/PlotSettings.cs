using System.Collections.Generic;
using ChartItDB;

namespace MDAccess {
	/// <summary>
	/// Settings for one chart page. The constructor only builds the bounding boxes; every other
	/// field keeps its declared default until it is set elsewhere.
	/// </summary>
	public class PlotSettings {

		// ---------- Basic information
		public int IDPDim;                                    // If <= 0, no data pieces specified
		public int IDataFactorDim;
		/// <summary>
		/// These start with one element so a plot with no data pieces still has a valid slot to
		/// index. mNDP holds bytes, so each entry is limited to 0 to 255.
		/// </summary>
		public byte[] mNDP = new byte[1];
		/// <summary>
		/// A factor of 1 leaves values unchanged until a real factor is set.
		/// </summary>
		public double[] mDataFactor = new double[] { 1 };
		public string[] strTTCDim = new string[] { "" };
		public System.Collections.BitArray ISeF_ScaleTwo;     // Respecify the dimensions for Scale 2
		public System.Collections.BitArray ISeF_ExplodedPie;  // Specify dimensions of pie to be exploded
		public int ITTCDim;                                   // If <= 0, no TTC was specified

		// ---------- Page Format

		public int NColors;                                   // Number of Colors in palette
		/// <summary>
		/// These ordering arrays are sized from the frmMain limits. Indexes must stay below those
		/// counts.
		/// </summary>
		public int[] IColorOrd = new int[frmMain.Maxcolors];
		public int[] MarkOrd = new int[frmMain.MaxMarkTypes];
		public int[] LineTypeOrd = new int[frmMain.MaxLineTypes];
		public int[] FillTypeOrd = new int[frmMain.MaxFillTypes];
		public int IFillStyleGroup = 2;                       // No longer used
		public int IPosition;                                 // 0-portrait, 1-landscape, 2-entire window, 3-screen display
		public int IPictureSize;
		public int IFrameSize;                                // 0-To edge of plot 1-Slightly larger 2-to margin
		public double PerOffLeft;                             // Percent of page offset from left and top
		public double PerOffTop;       
		public double PerOffRight;
		public double PerOffBottom;
		/// <summary>
		/// IDepthUp and IDepthRight are percents at first and later become pixels, so the units
		/// depend on when they are read.
		/// </summary>
		public int IDepthUp;                                  // Percent of each dimension to offset, later turned to pixels
		public int IDepthRight;
		public bool bDepthDefault = true;
		public int I3D = 1;                                   // 1-3D Style, 0-2D
		public int I3DLegend = 1;                             // 1-3D Style, 0-2D
		/// <summary>
		/// The default of 3 is outside the listed 0 to 2 choices.
		/// </summary>
		public int ITabular = 3;                              // 0-Underneath, 1-To the left, 2-To the right
		public int ILegendLocation = 1;                       // 0-To the left, 1-underneath, 2-to the right
		public bool bLargeLegendPiece = true;
		public int IHeadingLocation = 1;                      // 0-Above plot, 1-Below
		public MBx LocBox;                                    // Bounding box of entire page
		public MBx ScreenLocBox;
		public bool bFullForm = true;                         // Plot, legend, and tabular included
		public MBx PlotBox;                                   // Bounding box of entire plot
		public MBx InternalMarginBox;                         // Within these boundries, "margin" component locations
		public int InternalMargin = 3;                        // Percent within internal inner area between components
		public int InnerInternalMargin = 1;
		public int IChgSelOrder = 1;                          // Change Selection Order for Global, Ele, and Tit selections, 1 for Yes, 0 for No.

		// ---------- Display Attributes

		public bool bPlotBox2 = true;                         // Second box around everything, like FrameSize=Margin, but intended to support shadow
		public MBx FrameBox;                                  // Box frame boundaries
		public MBx FrameBox2;                                 // A second frame box
		public bool bTabColor = true;
		public bool bLegTitColor = true;
		public int IShadeFront = 1;                      // Percent of front of each symbol that displays the colors shaded
		public int IShadeSides = 1;                      // Percent of sides of each symbol that displays the colors shaded
		public int IGradientDirection = 3;                    // 1-Graded from left to right 2-Graded from bottom to top 3-Graded along diagonal
		public System.Drawing.Color PlotPieceShadeToColor = System.Drawing.Color.DarkGray;
		public System.Drawing.Color OutlineColor = System.Drawing.Color.Black;
		/// <summary>
		/// This pen is a separate object from OutlineColor; whoever sets the colour sets the pen's
		/// colour too.
		/// </summary>
		public System.Drawing.Pen OutlinePen = new System.Drawing.Pen(System.Drawing.Color.Black);
		public int ILineThickness = 1;                        // Line thickness multipler
		public bool bUseImagePPFill;                          // Using Image Fill
		public bool bUseImagePPFillSelection;                 // Using Image Fill for selected pieces
		public bool bUseFillTypes = false;                    // Using fill types (such as stripes, crosses, etc on plot pieces)
		public bool bFillTypesBlack = false;
		public bool bLayerFillTypes = false;
		public bool bUseLineTypes = true;
		public bool bUseCurvedLines = true;
		public bool bUseLineMarks = true;
		public double DataFactor = 1;
		public double DataFactorScale1 = 1;
		public double DataFactorScale2 = 1;

		// Fonts ------ These global settings need to be transferred to all Plots after being loaded

		public fontClass fntPageHeading = new fontClass(18);
		public fontClass fntLegend = new fontClass();
		public fontClass fntScale= new fontClass();
		public fontClass fntXAxis = new fontClass();
		public fontClass fntTabular = new fontClass();
		public fontClass fntBase = new fontClass();

		// ---------- Axis

		public int IMoreTickMarks = 1;
		public bool bTTCScalesAlso = true;                    // If so, Page Format TTC settings are automatically default settings for Scale Axes
		public bool bTTCPercentPlotOverride = true;           // Override TTC for scale axes when Data Percent is true on the data plot
		public string strTTCAll = "";
		public string strTTCScale1 = "";
		public string strTTCScale2 = "";
		public bool bReduceTicks = true;
		public int IScale = 1;                                // 0-no Scale, 1 - left side, 2 right side, 3 two scales 
		public int IScale2Axis = 1;                           // For biscale, 1 - left/bottom scale (1) is right/top, 2 is reverse
		/// <summary>
		/// A value of 1 keeps zero on the scale, which gives the earlier fixed behavior.
		/// </summary>
		public int IncludeZero1 = 1;                          // We've been including zero throughout, this makes it a default that can changed to 
		public int IncludeZero2 = 1;                          // algorithmic inclusion of zero anywhere possible
		public int IMinorTicks = 1;
		public int IMinorTicks2 = 1;
		public int IScaleGridLines = 1;                       // 0-No, 1-grids based on minor ticks, 2-major ticks
		public int IScaleGridLines2 = 1;
		public bool bMarkScale2PlotGroups = true;
		public int IDecPlcMeth = 1;                           // 0-as in original MDTPlot, 1-Exponental mark, 2-Exponental limit on plots
		/// <summary>
		/// Decimal places are expected in the range 0 to 6.
		/// </summary>
		public int NDecPlcScale1 = 2;                         // Currently set 0-6
		public int NDecPlcScale2 = 2;
		public int ISuppressFirstScale = 0;                   // 0-just Suppress last Scale 1, 1-Suppress in second or further PlotGroups, 2-Suppress in 3 or further PlotGroups
		public int ISuppressBiscaleLabels;                    // 0-No, 1-Left/Bottom, 2-Right/Top, 3-All

		public int IScaleAcrossAllPlots;                      // 0-Default-no scaling, 1-across all plots and groups, 
		public int IGotMaxMinForAllPlots;                     // User set values are already set
		public int IUserSetScale1;
		public double UserSetLowValue1;
		public double UserSetHiValue1;
		public int IUserSetNTicks1;
		public int IUserSetScale2;
		public double UserSetLowValue2;
		public double UserSetHiValue2;
		public int IUserSetNTicks2;
		public int IExplodeAxis = 1;                          // Which axis to show cut, 1-Bottom, 2-Top, 3-Left, 4-Right
		public int IPieExplode;                               // 0-No Slight exploding, 1-Slight exploding, 2-Cut and Separate
		public int IPlotGroupDirection;                       // 0-Horizontal, 1-Vertical
		public int NPGTitleSuppression;
		public int MaxAxisTitLen;
		public int IXAxisLines;                               // 0-No XAxis lines, 1-to the left, 2-both
		/// <summary>
		/// The default is a 2 by 2 grid of plots.
		/// </summary>
		public int NMPPHorz = 2;                              // MPP Rows and Columns
		public int NMPPVert = 2;  
		public bool bSuppressPlot;
		public bool bAnnoContaining = true;                   // True'=annotation containing, False=bottom align
		public bool bDisplayStatLineLabels = true;
		public bool bDisplayStatLineValues = true;
		public int IStatLineAss = 1;
   	    /// <summary>
   	    /// The value picks how the multi-plot layout is built, and the MPP_ box arrays are sized to
   	    /// match it.
   	    /// </summary>
   	    public int IMPP;                                      // 0-No Multi Plot, 1-Rows and Columns, 2-Row group, 3-Column group, 4-page group, 5-current sel multi-plot

		// ---------- Sort PlotPiece Ordering 

		public int ISortPieces;
		public int ISortGroups;
		public int ISortByTitle;
		public int ISortPiecesOnGroup1;
		
		// Annotations

		public AnnotationClass AnnMain;
		public AnnotationClass AnnFootnote;
		public List<AnnotationClass> Annotations = new List<AnnotationClass>();

		// Titles

		public bool bMainTitle;                               // MainTitle on or off
		public bool bFootnote;

		// ---------- Misc Options

		public bool bRowGroupsOn;                             // Row group options
		public int IRowGroupsAxis;
		public bool bColumnGroupsOn;                          // Column group options
		public int IColumnGroupsAxis;
		public int IPageGroupAxis;			               	  // IPageGroupAxis is for columns
		public bool bAverageLines;							  // Show data average lines
		public bool bStdDevLines;							  // Show data standard deviation lines
		public bool bTrendLines;
		public int IWaitAutoRestore;                          // If 2, auto-restoring has started
		public int ITabPlotLayout;                            // 0-single group, 1-multi-group with descriptions per group, 2-combined descr. w/ columns
		public bool bGridCrossTab = true;                     // Default for every chart (if other charts exist, use this)
		public bool bTabularUserSizes = false;                     // Get length and width of tabular from bitmap
		public int ITabRowTitleWidth;
		public int ITabColumnWidth;
		public int ITabularReset = 0;                         // If in midde of 	r,c user selection, reset to user waiting properly
		public int IDropData = 0;                             // 0-No data 1-all-numeric, 2-Selected
        public bool bDataEditingOn;
        public bool bEleTitAttributes;
		public int IUseShadetoColor = 0;                      // Overrides others when later chosen to flip this color
		public int IUseOutlineColor = 0;  
		public int IPalette = 0;                              // Stores palette user has selected, revert when turn back to default
		public int ITTC;                                      // TitleToColor, default set at start to plot the columns with the most members
		public bool bTTCAllLeading;
		public bool bTTCScale1Leading;
		public bool bTTCScale2Leading;
		public bool bTTCDimLeading;
		/// <summary>
		/// IDimAxis and IAxisDim are inverse maps between dimensions and axes. Both have room for
		/// eight entries, so updating one means updating the other.
		/// </summary>
		public int[] IDimAxis = new int[8];                   // Vector showing the number of the axis each dimension
		public int[] IAxisDim = new int[8];                   // Vector showing the dimension each axis is on
		public int[] IX = new int[8];                         // Tells which axis (numbered from 1 to 5) is the numeric (non-cat)
		/// <summary>
		/// Only the outer array is created. Each inner array stays null until it is assigned.
		/// </summary>
		public int[][] ISel = new int[8][];                   // If IX=1, list members here and the Axis associations for them
		
		// ---------- Tabular definition
		public int IUseDataFactor;
		public bool bTabularUnderneathOrderReverse;
		public bool bVerticalLegendDoubleSpace;   // False for single line
		public bool bVerticalLegendOrderReverse;
        public bool bCETTabList = true;
        public bool bCIDB_Heading = true;
        public int NCETHorzBreaks = 3;
        public int NCETVertBreaks = 3;
        public clsCIDBSelections CIS = new clsCIDBSelections();

		// ---------- Parameters in the Plot Data Base

		// Plot Component Boundaries
		public MBx PlotAreaBox;                                   // The area defined by the plot axes
		public MBx LegendBox;
		public MBx HeadingBox;
		public MBx TabularUnderBox;
		public MBx XAxisBox;
		public MBx Scale1Box;
		public MBx Scale2Box;
		/// <summary>
		/// These arrays stay null until the layout sizes them, so check for null before reading
		/// them.
		/// </summary>
		public MBx[] LegendPieceBoxes;
		public MBx[] PlotGroupTitleBoxes;
		/// <summary>
		/// The two indexes are per group and per piece, as used by the drawing code.
		/// </summary>
		public MBx[,] PlotPieceBoxes;
		public MBx[] TabularUnderLineBoxes;
		public MBx MainTitleBox;
		public MBx FootnoteBox;
        /// <summary>
        /// These lists are created once and InitBoxes never clears them. Anything added to them
        /// persists across resets.
        /// </summary>
        public System.Collections.ArrayList StatLineBoxes = new System.Collections.ArrayList();
        public System.Collections.ArrayList Scale2MarkBoxes = new System.Collections.ArrayList();

		// Multi Plot Parms

		public MBx[] MPP_InternalMarginBox = null;
		public MBx[] MPP_FrameBox = null;
		public MBx[] MPP_HeadingBox = null;
		public MBx[] MPP_TabularUnderBox = null;
		public MBx[] MPP_XAxisBox = null;
		public MBx[] MPP_LocBox = null;
		public MBx[] MPP_PlotBox = null;
		public MBx[,] MPP_PlotGroupTitleBoxes = null;
		public MBx[,] MPP_TabularUnderLineBoxes = null;
		public MBx[,,] MPP_PlotPieceBoxes = null;
		public MBx[,] MPP_AnnotationBoxes = null;
		public MBx[] MPP_Scale1Box = null;
		public MBx[] MPP_Scale2Box = null;
		public System.Collections.ArrayList[] MPP_StatLineBoxes = null;
		public System.Collections.ArrayList[] MPP_Scale2MarkBoxes = null;

		// Otherwise Unsorted

		public bool bSuppressAnnotations;                 // Using only in Template, to show no annotations
        /// <summary>
        /// The bitmap and the graphics object are both held here. Whoever replaces one must keep
        /// the other in step and dispose the old ones.
        /// </summary>
        public System.Drawing.Bitmap myBitmap;
        public System.Drawing.Graphics PlotObj;
        public PlotTypeCode ICnvtToIPTy;
		public bool bPercentOfPlotGroupPlot;
		public bool bPercentOfPagePlot;
		public string AutoRestoreSaveFile = "";
        public MDA.clsMDA MD;

		public PlotSettings (BasePlot P)
        {
			// The boxes must exist before anything reads or sizes them, so they are created here
			// rather than left null.
			InitBoxes(P);
		}
		/// <summary>
		/// This can be called again to reset the layout. It replaces every single box with a fresh
		/// one and clears the multi-plot arrays. Piece, legend, title, tabular line and annotation
		/// arrays, and the stat-line and Scale 2 mark lists, are left as they are.
		/// </summary>
		public void InitBoxes(BasePlot P)
        {
			// Each box gets the same plot, so every box on the page refers to the one chart these
			// settings belong to.
			LocBox = new MBx(P);
			ScreenLocBox = new MBx(P);
			PlotBox = new MBx(P);
			InternalMarginBox = new MBx(P);
			FrameBox = new MBx(P);
			FrameBox2 = new MBx(P);
			PlotAreaBox = new MBx(P);
			LegendBox = new MBx(P);
			HeadingBox = new MBx(P);
			TabularUnderBox = new MBx(P);
			XAxisBox = new MBx(P);
			Scale1Box = new MBx(P);
			Scale2Box = new MBx(P);
			MainTitleBox = new MBx(P);
			FootnoteBox = new MBx(P);
			// The scale boxes start switched off. A box is only in use for a scale once it is
			// turned back on, so a plot with no scale (IScale 0) never draws either one.
			Scale1Box.bOff = true;
			Scale2Box.bOff = true;
			// The multi-plot arrays are cleared on every call. This keeps a second call from
			// leaving per-plot boxes sized for an earlier row and column layout.
			MPP_InternalMarginBox = null;
			MPP_FrameBox = null;
			MPP_HeadingBox = null;
			MPP_TabularUnderBox = null;
			MPP_XAxisBox = null;
			MPP_LocBox = null;
			MPP_PlotBox = null;
			MPP_PlotGroupTitleBoxes = null;
			MPP_TabularUnderLineBoxes = null;
			MPP_PlotPieceBoxes = null;
			MPP_AnnotationBoxes = null;
			MPP_Scale1Box = null;
			MPP_Scale2Box = null;
			MPP_StatLineBoxes = null;
			MPP_Scale2MarkBoxes = null;
		}
	}
}
