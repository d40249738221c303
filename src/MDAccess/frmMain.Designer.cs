using MDGenSubs;
using MDA;
using Mga = MDAccess;
using ET;
using MDA_Creator;
using ET_Creator;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


namespace MDAccess
{
	/// <summary>
	/// The main form for the MDAccess application, creates plots etc.
	/// </summary>
    public partial class frmMain : System.Windows.Forms.Form
	{

		#region Form Setup

		//Required by the Windows Form Designer
	
		internal System.Windows.Forms.ImageList ImageList1;

		#endregion Form Setup
		public System.Windows.Forms.ToolTip ToolTip1;



		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.PrintDialog printDialog1;
		internal System.Windows.Forms.HelpProvider HP;

		#region Added Auto-Generated Form Items


		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbnew;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbPrint;
		private System.Windows.Forms.ToolStripButton tsbPrintPreview;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.Windows.Forms.ToolStripButton tsbUndo;
		private System.Windows.Forms.ToolStripButton tsbRedo;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmiFile;
		public System.Windows.Forms.ToolStripMenuItem tsmiNew;
		public System.Windows.Forms.ToolStripMenuItem tsmiOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		public System.Windows.Forms.ToolStripMenuItem tsmiSave;
		private System.Windows.Forms.ToolStripMenuItem tsmiSaveImageAs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrintPrev;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpContents;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpIndex;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
		private System.Windows.Forms.ToolStripMenuItem tsmiRestore;
		private System.Windows.Forms.ToolStripMenuItem tsmiClose;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tsmiDeletePff;
		private System.Windows.Forms.ToolStripMenuItem openPlotDefinitionFiledefToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrinterSetup;
		private System.Windows.Forms.ToolStripMenuItem tsmiExcel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem tsmiPreferences;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem tsmiDatabase;
		private System.Windows.Forms.ToolStripMenuItem tsmiCreateNewMDADB;
		private System.Windows.Forms.ToolStripMenuItem tsmiCalcs;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditDimElementTitles;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewMDADatabaseFromCurrent;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewMDADatabaseFromExternal;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewMDADatabaseFromScratch;
		public System.Windows.Forms.ToolStripMenuItem tsmiNewMDAwithoutET;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewMDAwithET_Click;

		private System.Windows.Forms.ToolStripMenuItem tsmiView;
		private System.Windows.Forms.ToolStripMenuItem tsmiToolBar;
		private System.Windows.Forms.ToolStripMenuItem tsmiSelectionBar;
		private System.Windows.Forms.ToolStripMenuItem savefileBarToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmiSavefileBarTop;
		private System.Windows.Forms.ToolStripMenuItem tsmiSavefileBarBottom;
		private System.Windows.Forms.ToolStripMenuItem tsmiSavefileBarHide;
		private System.Windows.Forms.ToolStripMenuItem tsmiInfoBar;
		private System.Windows.Forms.ToolStripMenuItem tsmiInfoBarTop;
		private System.Windows.Forms.ToolStripMenuItem tsmiInfoBarBottom;
		private System.Windows.Forms.ToolStripMenuItem tsmiInfoBarHide;

		private System.Windows.Forms.ToolStripMenuItem tsmiData;
		private System.Windows.Forms.ToolStripMenuItem tsmiPercentOfPlotGroupPlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiPercentOfPagePlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiDecimalPlaces;
		private System.Windows.Forms.ToolStripMenuItem tsmiDropZero;
		private System.Windows.Forms.ToolStripMenuItem tsmiFactorData;
		private System.Windows.Forms.ToolStripMenuItem tsmiScales;
		private System.Windows.Forms.ToolStripMenuItem tsmiSelectElements;
		private System.Windows.Forms.ToolStripMenuItem tsmiSort;
		public System.Windows.Forms.ToolStripMenuItem tsmiStatLines;

		private System.Windows.Forms.ToolStripMenuItem tsmiAppearance;
		public System.Windows.Forms.ToolStripMenuItem tsmi3d;
		private System.Windows.Forms.ToolStripMenuItem tsmiPlotType;
		public System.Windows.Forms.ToolStripMenuItem tsmiPlotTypeDetails;

		private System.Windows.Forms.ToolStripMenuItem tsmiLayout;
		private System.Windows.Forms.ToolStripMenuItem tsmi1Pages;
		private System.Windows.Forms.ToolStripMenuItem tsmi1ColumnGroups;
		private System.Windows.Forms.ToolStripMenuItem tsmi1RowGroups;
		private System.Windows.Forms.ToolStripMenuItem tsmi1PlotGroups;
		private System.Windows.Forms.ToolStripMenuItem tsmi1PlotPieces;
		private System.Windows.Forms.ToolStripMenuItem tsmiBGColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiPlotPieceColor;
		public System.Windows.Forms.ToolStripMenuItem tsmiFillTypes;
		public System.Windows.Forms.ToolStripMenuItem tsmiLineTypes;
		public System.Windows.Forms.ToolStripMenuItem tsmiMarkTypes;

		private System.Windows.Forms.ToolStripMenuItem tsmiText;
		private System.Windows.Forms.ToolStripMenuItem tsmiAnnotations;
		private System.Windows.Forms.ToolStripMenuItem tsmiPageHeading;
		private System.Windows.Forms.ToolStripMenuItem tsmiHeadingLocation;
		private System.Windows.Forms.ToolStripMenuItem tsmiHeadLocCenter;
		private System.Windows.Forms.ToolStripMenuItem tsmiHeadLocLeft;
		private System.Windows.Forms.ToolStripMenuItem tsmiHeadLocRight;
		private System.Windows.Forms.ToolStripMenuItem tsmiHeadLocUserDefined;
		private System.Windows.Forms.ToolStripMenuItem tsmiPageHeadingFont;
		private System.Windows.Forms.ToolStripMenuItem tsmiPageHeadingFontColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiLegend;
		private System.Windows.Forms.ToolStripMenuItem legendLocationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLTop;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLBottom;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLLeft;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLRight;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLTopLeft;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLTopRight;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLBottomLeft;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLBottomRight;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLUserDefined;
		public System.Windows.Forms.ToolStripMenuItem tsmiLargeLegendPiece;
		private System.Windows.Forms.ToolStripMenuItem tsmiVertLegDblSpc;
		private System.Windows.Forms.ToolStripMenuItem tsmiLegendFont;
		private System.Windows.Forms.ToolStripMenuItem tsmiLegendFontColors;
		public System.Windows.Forms.ToolStripMenuItem tsmi3DLegend;
		private System.Windows.Forms.ToolStripMenuItem tsmiScale;
		private System.Windows.Forms.ToolStripMenuItem tsmiScaleFont;
		private System.Windows.Forms.ToolStripMenuItem tsmiScaleFontColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiXAxis;
		private System.Windows.Forms.ToolStripMenuItem tsmiPlotGroupDirection;
		private System.Windows.Forms.ToolStripMenuItem tsmiPGDirectionHorz;
		private System.Windows.Forms.ToolStripMenuItem tsmiPGDirectionVert;
		private System.Windows.Forms.ToolStripMenuItem tsmiPGDirectionDiagonal;
		private System.Windows.Forms.ToolStripMenuItem tsmiXAxisLines;
		public System.Windows.Forms.ToolStripMenuItem tsmiXAxisBestFit;
		public System.Windows.Forms.ToolStripMenuItem tsmiXAxis1Line;
		public System.Windows.Forms.ToolStripMenuItem tsmiXAxis2Lines;
		private System.Windows.Forms.ToolStripMenuItem tsmiPGTitleSuppression;
		private System.Windows.Forms.ToolStripMenuItem tsmiXAxisFont;
		private System.Windows.Forms.ToolStripMenuItem tsmiXAxisFontColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabular;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabularLocation;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabOff;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabTop;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabTopDiag;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabMid;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabBot;
		public System.Windows.Forms.ToolStripMenuItem tsmiTrailingTabChars;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabularFont;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabularFontColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiElementTitles;
		private System.Windows.Forms.ToolStripMenuItem tsmiNoFit;
		private System.Windows.Forms.ToolStripMenuItem tsmiPlots;
		public System.Windows.Forms.ToolStripMenuItem tsmiAddPlot;
		public System.Windows.Forms.ToolStripMenuItem tsmiDeletePlot;
		public System.Windows.Forms.ToolStripMenuItem tsmiFullForm;
		public System.Windows.Forms.ToolStripMenuItem tsmiPositionPlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiReplacePlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiSavePlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiTilePlots;
		private System.Windows.Forms.ToolStripMenuItem tsmiTileHorz;
		private System.Windows.Forms.ToolStripMenuItem tsmiTileVert;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem tsmiMultiPagePlots;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem tsmiWindows;
		private System.Windows.Forms.ToolStripMenuItem tsmiCascade;
		private System.Windows.Forms.ToolStripMenuItem tsmiWinTile;
		private System.Windows.Forms.ToolStripMenuItem tsmiWinTileHorz;
		private System.Windows.Forms.ToolStripMenuItem tsmiWinTileVert;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem tsmiMDAccessWebPage;
		private System.Windows.Forms.ToolStripMenuItem tsmiContactUs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton tsbMPP;
		private System.Windows.Forms.ContextMenuStrip cmsChangePosition;
		private System.Windows.Forms.ToolStripMenuItem tsmiAllowDataGridEditing;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton tsbSameScale;
		private System.Windows.Forms.ToolStripDropDownButton tsbPages;
		private System.Windows.Forms.ToolStripDropDownButton tsbChanges;
		private System.Windows.Forms.ToolStripDropDownButton tsbPlotType;
		private System.Windows.Forms.ToolStripDropDownButton tsbSelectElements;
		private System.Windows.Forms.ContextMenuStrip cmsPagees;
		private System.Windows.Forms.ContextMenuStrip cmsPlotGroups;
		private System.Windows.Forms.ContextMenuStrip cmsPlotPieces;
		private System.Windows.Forms.ContextMenuStrip cmsPlotTypes;
		private System.Windows.Forms.ToolStripMenuItem tsmiVPB;
		private System.Windows.Forms.ToolStripMenuItem tsmiVPBWL;
		private System.Windows.Forms.ToolStripMenuItem tsmiVSB;
		private System.Windows.Forms.ToolStripMenuItem tsmiVSBWL;
		private System.Windows.Forms.ToolStripMenuItem tsmiHPB;
		private System.Windows.Forms.ToolStripMenuItem tsmiHSB;
		private System.Windows.Forms.ToolStripMenuItem tsmiLines;
		private System.Windows.Forms.ToolStripMenuItem tsmiPies;
		private System.Windows.Forms.ToolStripMenuItem tsmiLayers;
		private System.Windows.Forms.ToolStripMenuItem tsmiGridPlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiNoPlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiScatter;
		private System.Windows.Forms.ToolStripMenuItem tsmiBubble;
		private System.Windows.Forms.ToolStripMenuItem tsmiTabularPlot;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripDropDownButton tsbPlotGroups;
		private System.Windows.Forms.ToolStripDropDownButton tsbPlotPieces;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton tsbFirst;

		private System.Windows.Forms.ToolStripButton tsbPrevious;
		private System.Windows.Forms.ToolStripButton tsbNext;

		private GroupBox groupBox1;
		internal System.Windows.Forms.ComboBox cmbPage5;
		internal System.Windows.Forms.ComboBox cmbPage4;
		internal System.Windows.Forms.ComboBox cmbPage3;
		internal System.Windows.Forms.ComboBox cmbPage2;
		internal System.Windows.Forms.ComboBox cmbPage1;
		internal System.Windows.Forms.StatusBar sb;
		private System.Windows.Forms.StatusBarPanel Message;
		private System.Windows.Forms.StatusBarPanel Database;
		private System.Windows.Forms.StatusBarPanel NumPlotsSelected;
		private System.Windows.Forms.StatusStrip SS2;
		private System.Windows.Forms.ToolStripStatusLabel tSSL1;
		private System.Windows.Forms.ContextMenuStrip cmsElementDims;
		private System.Windows.Forms.ToolStripButton tsbLayout;
		private System.Windows.Forms.ToolStripMenuItem tsmiLayoutForm;
		private System.Windows.Forms.ToolStripMenuItem tsmiSelectElementsHidden;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewMDADatabaseFromCurrentAddElements;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tsmiPlotPiece;
		private System.Windows.Forms.ToolStripMenuItem tsmiCETPlot;
		private System.Windows.Forms.ToolStripMenuItem tsmiPrintFromImage;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLWithTabular;
		private System.Windows.Forms.ToolStripMenuItem tsmiTileUserDefined;
		private System.Windows.Forms.ToolStripMenuItem tsmiAllTextGroups;
		private System.Windows.Forms.ToolStripMenuItem tsmiAllTextGroupsFonts;
		private System.Windows.Forms.ToolStripMenuItem tsmiAllTextGroupsFontColors;
		private System.Windows.Forms.ToolStripMenuItem tsmiLLSuppress;
		private System.Windows.Forms.ToolStripButton tsbLast;

		#endregion
	} // class
} // namespace MDAccess
