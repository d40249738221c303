#define Charting
#define Tables

/*****************************************************************************************************
 * FILENAME         :  FormMain.cs    
 * VERSION          :  2.8
 * 
 * DESCRIPTION      :  This file contains the data and methods for the major form of the MDAccess.exe 
 *						application. MDAccess extracts multidimensional data from a MultiDimensional
 *                      Database (MDDB) and creates plots or tabular listings from that data.
 *****************************************************************************************************/
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using MDGenSubs;
using System.Collections;
using MDA;
using Microsoft.VisualBasic;
using Mga = MDAccess;
//========================================================================================
// Namespace Section
//========================================================================================
namespace MDAccess
{
using System.Runtime.Serialization.Formatters.Binary;

#region FormMainSection

/// <summary>
/// MDAccess.exe data section
/// </summary>
public partial class frmMain : Form
{

//======================================================================================
// Constants
//======================================================================================

	public int MaxPlotTypes = 15;
	public const int MaxDim = 7;
	/// <summary>
	/// This is the largest value a 16-bit signed integer can hold.
	/// </summary>
	public int MaxShort = 32767;
	/// <summary>
	/// This is Int32.MaxValue.
	/// </summary>
	public int MaxInt = 2147483647;
	public double MaxDouble = 1.0E+16;
	/// <summary>
	/// Read as the smallest usable divisor, meant to keep divisions away from zero.
	/// </summary>
	public double MinDiv = 1.0E-07;
	public const int MaxChanges = 20;
	public const int NumBasePlotMenuItems = 10;
	public const int NumCIDBSelectionControls = 20;


//======================================================================================
// Startup
//======================================================================================
	public int NumKW;
	public bool bDebug;
	public bool bLimitedVersion = false;

	public SortedList slKW = new SortedList();

	public bool bPlotChangedOn = true;
	public bool bDrawPlotErr = false;
	public bool bGlobalInited = false;
	public bool bDBError = false;

	public string[] PlotTypeTit;

	/// <summary>
	/// MaxMarkTypes is static and is read here during field initialization, so this array takes
	/// whatever value the field holds at that moment (set in frmMain.ToolbarAndNewDatabases.cs).
	/// </summary>
	public string[] MarkText = new string[MaxMarkTypes];

	/// <summary>
	/// Sized the same way from MaxLineTypes; that static has to be assigned before the form is
	/// constructed, or the array stays at zero length.
	/// </summary>
	public string[] LineTypeText = new string[MaxLineTypes];

	/// <summary>
	/// Sized the same way from MaxFillTypes.
	/// </summary>
	public string[] FillText = new string[MaxFillTypes];

	//=======================================================================================
	// Keywords for syntax checking while parsing def file. Originally developed with the
	//  BNF grammar program MDbuild (re-use with adaptation to VB6)
	//=======================================================================================
	public string[] strKW; //(0 To 94) As String
	

	public	int NDefColors;
	public	int[] IDefColors;

	private frmSplash fSplash;

	public PrefClass Pref;

	public string DefAppDir; //Application Directory
	public string Helpfile;
	public int NFrms;
	public int IFrmLastDrawn;

	public frmPlot CF; // Current Form
	public BasePlot CP; // Current Plot
	public bool bClose;

	public string CommandLineInputFile;
	public int ICommandLine = 0;

	public static HatchStyle[,] FillStyles;



	public ArrayList alPlotForms = new ArrayList();

	public PageSetupDialog PSD = new PageSetupDialog();
	public PageSettings PSDPageSettings = new PageSettings();
	public PrinterSettings PSDPrinterSettings = new PrinterSettings();
	public clsMDA MD = new clsMDA();
	public clsCreateCIDB CIDBCreator = new clsCreateCIDB();

	/// <summary>
	/// The bundled sample database, named without a path.
	/// </summary>
	public string ExampleDB = "JetISum7yrMDA.mdb";

	/// <summary>
	/// These names come in pairs, one .Def0 and one .pff per example plot, so the array length is
	/// always even.
	/// </summary>
	public string[] ExampleSavefiles = {
		"Pie - Passenger Jets in Service - Manufacturers Market Share of Regions.Def0",
		"Pie - Passenger Jets in Service - Manufacturers Market Share of Regions.pff",

		"Backgrounds - Size, Colors, Pictures.Def0",
		"Backgrounds - Size, Colors, Pictures.pff",

		"HPB - Passenger Jets in Service - Boeing Share of Markets.Def0",
		"HPB - Passenger Jets in Service - Boeing Share of Markets.pff",
		
		"HSB - Passenger Jets in Service - Leading Manufacturers.Def0",
		"HSB - Passenger Jets in Service - Leading Manufacturers.pff",
		
		"Layer - Passenger Jets in Service - Regions over Years.Def0",
		"Layer - Passenger Jets in Service - Regions over Years.pff",
		
		"Line - Passenger Jets in Service - Leading Manufacturers Over Years.Def0",
		"Line - Passenger Jets in Service - Leading Manufacturers Over Years.pff",
		
		"Passenger Jets in Service - Boeing and Airbus.Def0",
		"Passenger Jets in Service - Boeing and Airbus.pff",
		
		"Passenger Jets in Service - Manufacturers in Regions.Def0",
		"Passenger Jets in Service - Manufacturers in Regions.pff",
		
		"Pictures -Passenger Jets in Service - Boeing and Airbus.Def0",
		"Pictures -Passenger Jets in Service - Boeing and Airbus.pff",
		
		"Tabular Grid - Passenger Jets - Region within Manu - Year within Measure .Def0",
		"Tabular Grid - Passenger Jets - Region within Manu - Year within Measure .pff",
		
		"Tabular Grid - Passenger Jets in Service - Manufaturer by Regions.Def0",
		"Tabular Grid - Passenger Jets in Service - Manufaturer by Regions.pff",
		
		"VPBwLine - Passenger Jets in Service - Boeing and Airbus.Def0",
		"VPBwLine - Passenger Jets in Service - Boeing and Airbus.pff",
		
		"VSB - Passenger Jets in Service - Boeing and Airbus.Def0",
		"VSB - Passenger Jets in Service - Boeing and Airbus.pff",
		
		"VSBwLine - Passenger Jets in Service - Boeing and Others.Def0",
		"VSBwLine - Passenger Jets in Service - Boeing and Others.pff"

		
	};
	
	public string[] ExamplePictures = {"Dock.jpg","Forest.jpg"};

	/// <summary>
	/// Read as the cap on plot pieces per plot.
	/// </summary>
	public int MaxTotalPPieces = 5000;


//======================================================================================
// Setup
//======================================================================================

	public frmMain()
	{
		InitializeComponent();
		// Taken from the executable's startup folder, which does not change when the working
		// directory does.
		DefAppDir = Application.StartupPath;
		
		// The timer is started only after InitializeComponent, because the timer1 field is not
		// assigned until then.
		this.timer1.Enabled = true;

	}

    /// <summary>
    /// Need to close plot forms that we opened,
    /// or we could end up in some a weird state
    /// </summary>
    protected override void Dispose(bool disposing)
    { 
        // Any exception raised while disposing is swallowed, so a partial close leaves the form as
        // it stood when the failure happened.
        try
        {
            // This must be set before any plot form is disposed, because a plot form's veto works
            // by clearing it.
            bClose = true;
            // Walks backwards so that a plot form which removes itself from alPlotForms while
            // disposing does not shift the indexes still to be visited.
            for(int i=this.alPlotForms.Count - 1;i>=0;i--)
            {
                ((frmPlot)this.alPlotForms[i]).Dispose();
                // A plot form can reset bClose while it is being disposed; once that happens the
                // loop stops and the remaining plot forms stay open.
                if( bClose == false )
                {
                    // they canceled out of closing, so stop closing
                    break;
                }
            }
            
            // only clear and call Dispose if we're really closing
            if( bClose )
            {
                // The list is cleared and the base form is disposed only when every plot form let
                // the close go ahead; otherwise the main form stays alive and keeps its
                // references.
                this.alPlotForms.Clear();
                base.Dispose(disposing);
            }
        }
        catch {}            
    }
    



	
#endregion
}
//========================================================================================
// End of MDAccess Namespace
//========================================================================================
}
