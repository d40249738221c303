/*
 * Manages a group of up to twenty plots that share one plot form: adding, deleting and drawing
 * them, and saving or restoring the group as a form definition file plus one definition file per
 * plot. Plots are kept in the Plots list. Many methods work through fMain.CP, which AddPlot,
 * NewPlot, DrawPlots and RestorePlotForm reassign as they go, so callers must not assume it is
 * unchanged after any of them. DrawPlots renders every plot into one offscreen bitmap. Plots with
 * IMPP set, other than grid and no-plot types, go through DrawMultiPagePlot, which tiles one plot
 * into a grid of pages by drawing it repeatedly with shifted location percentages. PrmtForFormInfo
 * chooses between creating a new plot and restoring a saved form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace MDAccess
{
	/// <summary>
	/// Keeps the per-form drawing state (bitmap, graphics, re-entry and change flags, redraw
	/// throttle) next to the list of plots; each instance is tied to the frmMain and frmPlot given
	/// to the constructor.
	/// </summary>
	public class GrpPlot
	{
		#region "Declarations"

		/// <summary>
		/// The cap enforced by AddPlot; SavePlotForm deletes exactly this many numbered .Def files,
		/// and ChangePosition_Select wraps its file index by it.
		/// </summary>
		public const int MaxPlotsPerGrp  = 20;
		/// <summary>
		/// Entries are untyped, but GetPlot casts each one to BasePlot, so anything stored here
		/// must be castable to BasePlot.
		/// </summary>
		public ArrayList Plots   = new ArrayList();

		public frmMain fMain;
		public frmPlot fPlot;
	
		/// <summary>
		/// Graphics over myBitmap, created by DrawPlots only when not printing; when fPlot.bPrint
		/// is set DrawPlots draws with whatever value this field already holds.
		/// </summary>
		public Graphics PlotObj;
		public Bitmap myBitmap;
		/// <summary>
		/// Re-entry guard for DrawPlots; every exit from DrawPlots after it is set, including the
		/// catch, clears it again.
		/// </summary>
		public bool bDrawing;
		public bool bShown;
		public string sFormFile = "";
		public string sFormFileSrc = "";
		public string strImageFile = "";
		public bool bFormChanged	= true;			 // flag indicates the the Form has changed (new plots, etc.)
		// and requires redrawing. In cases when ot does not - e.g. width/height change - this is set to false
		DateTime LastDrawn;  
		// used to hold LastTimeThisFormDrawn 
		public double ReDrawTimeLapse	= 0.1;			// time lapse of Redraws possible
		/// <summary>
		/// Scratch value for JustDrawn. LastDrawn starts at DateTime.MinValue, so the first
		/// JustDrawn call sees a huge span and returns false.
		/// </summary>
		TimeSpan TimeLapse;   // time lapse between Redrawed

		#endregion "Declarations"

		#region "Constructors"

		/// <summary>
		/// Stores both forms; the plot list starts empty, so NewPlot or RestorePlotForm must add a
		/// plot before DrawPlots draws anything.
		/// </summary>
		public GrpPlot(frmMain fMainI, frmPlot fPlotI)
		{
			fMain = fMainI;
			fPlot = fPlotI;
		}
		#endregion "Constructor"
	
		//===========================================================
		#region NewPlot
			public bool NewPlot(int IOpenType, int IDatabaseType)
			{
				// bRtn stays true for IOpenType 3 and above, so a restore never prompts and counts
				// as success here once AddPlot succeeds; the caller fills the plot afterwards.
				bool bRtn = true;

				// Add Plot
				if (AddPlot())
				{
					// Types below 3 prompt through fMain.CP.PrmtForPlotInfo, and a false return
					// takes the removal branch below.
					if (IOpenType < 3)	// if not a Restore Plot
					{
						bRtn = fMain.CP.PrmtForPlotInfo(IOpenType, IDatabaseType);

					}

					// if success 
					if (bRtn)
					{
						// Nothing here decrements NPltsMade, so numbers are not reused after a
						// delete: after plots 1, 2 and 3, deleting 2 and adding again gives 4.
						// RestorePlotForm resets the counter to 0 before rebuilding.
						fPlot.NPltsMade++;
						fMain.CP.PM.IPlt	= fPlot.NPltsMade;
						return true;
					}

					else
					{
						// Undoes AddPlot by dropping the new plot and pointing fMain.CP at the
						// last remaining plot, or at null if the list is now empty.
						Plots.Remove(fMain.CP);
						fMain.CP	= (Plots.Count > 0) ? GetPlot(Plots.Count - 1) : null;
						return false;
					}
				}
				else
					return false;
			}


			/// <summary>
			/// Fails with a message once MaxPlotsPerGrp plots exist. Otherwise it creates a
			/// VPBPlot, makes it fMain.CP and appends it, so the new plot is both current and last
			/// in Plots.
			/// </summary>
			public	bool AddPlot()
			// Returns True if successful
			// Adds a new Plot  data 
			{

				if (Plots.Count >= MaxPlotsPerGrp)
				{
					MessageBox.Show("Max number of Plots exceeded for this Plot Form.", "Max Plots Exceeded.",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk) ;
					return false;
				}

				fMain.CP = new VPBPlot(fMain, fPlot); 

				Plots.Add(fMain.CP);

				return true;
			}
			/// <summary>
			/// Menu handler that restores a saved position chosen by its menu text. The text must
			/// hold an integer starting at index 7 and followed by a space. For example, "Positn 4
			/// saved" gives Substring(7) = "4 saved" and IndexOf(" ") = 1, so IPlt is 4.
			/// </summary>
			public void ChangePosition_Select(Object sender, EventArgs e) 
			{
				ToolStripMenuItem MN =(ToolStripMenuItem) sender;
				int IPlt;
				int fromIx	= 7;
				int toIx		= MN.Text.Substring(fromIx).IndexOf(" ");
				IPlt	= Convert.ToInt32(MN.Text.Substring(fromIx, toIx));

				fMain.CF.IChgPos = IPlt;

				// The file index is 1-based and wraps at MaxPlotsPerGrp: IChgPos 4 gives 5, 19
				// gives 20, and 20 gives 1.
				string strFileName = fMain.MakeChgSaveFileName(fMain.CF.IChgPos % MaxPlotsPerGrp + 1);

				// Restores into the group of fMain.CF rather than this instance, and redraws only
				// when the restore succeeds.
				if (fMain.CF.GrpPlt.RestorePlotForm(ref strFileName, false))
					fMain.CF.GrpPlt.DrawPlots();
			}

			/// <summary>
			/// Casts entry I; an index outside 0..Count-1 throws.
			/// </summary>
			public BasePlot GetPlot(int I)
			{
				return (BasePlot) Plots[I];
			}


			/// <summary>
			/// Deletes fMain.CP but refuses when one or no plots remain, showing a message only if
			/// bNotify is set. The database is closed and a grid plot's grid is removed before the
			/// plot leaves the list. fMain.CP itself is not reassigned here.
			/// </summary>
			public bool DeleteCurrentPlot(bool bNotify)
			{
				if (Plots.Count <= 1) 
				{
					if (bNotify)
						MessageBox.Show("Must have a least one Plot on a Plot Form.", "Delete Not Done.",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk) ;
					return false;
				}

				fMain.CloseDb();

				if (fMain.CP.PM.IPTy == PlotTypeCode.Grid)
					((GridPlot) fMain.CP).RemoveGrid();

				Plots.Remove(fMain.CP);
					
				return true ;
			}


			#endregion  NewPlot

		#region JustDrawn ()
		/// <summary>
		/// Throttle for DrawPlots: returns true when fewer than ReDrawTimeLapse seconds have passed
		/// since LastDrawn. With 0.1, a call 60 ms after a completed draw returns true and the draw
		/// is skipped. LastDrawn is updated only after a draw that ran the plot loop.
		/// </summary>
		public bool JustDrawn()
		{
			TimeLapse 	= DateTime.Now.Subtract(LastDrawn);
			if (TimeLapse < TimeSpan.FromSeconds(this.ReDrawTimeLapse))
				return true;
			else
				return false;
		} 
		#endregion  JustDrawn
		//=================================================
		#region DrawPlots
		public void DrawPlots()
		{
			// Draws the plot.
			// requires that a recordset be open.
			// requires that the plot type has been selected.
			// Calls the plot module that is for the plot type selected.
			fMain.CF= fPlot;
			// The guards run in this order: a draw already running, no change since the last draw,
			// then the time throttle; each returns before bDrawing is set. Because a return leaves
			// the method, the AutoRestoreTimer code after the catch runs only when this block
			// completes or throws.
			try
			{
				if (bDrawing)
					// Redraw in process. Return and allow  
					// the already started redraw to complete.
					return; 

				// bFormChanged is cleared after a completed draw and stays false until something
				// sets it again, as RestorePlotForm does, so repeated calls do nothing in between.
				if (! this.bFormChanged) return;

				if (JustDrawn())	// don't redraw for some time lapse
					return; 
	
				int Count	= this.fPlot.ITestCntDraws;

				// With no plots nothing is drawn and bFormChanged stays true, so the next call
				// tries again.
				if (Plots.Count > 0)
				{
					bDrawing	= true;
					if (! fPlot.bPrint) 
					{
						// When either form is minimized the draw is skipped, but bFormChanged
						// stays true so a later call draws.
						if (fPlot.WindowState == FormWindowState.Minimized ||
							fMain.WindowState == FormWindowState.Minimized)
						{
							bDrawing = false;
							return;
						}

						// Create a bitmap object the same size as the 
						// picturebox on the form.
						try
						{
							// A new bitmap is made on every draw, sized to fPlot's client area; a
							// zero width or height makes the Bitmap constructor throw, which lands
							// in the catch below.
							myBitmap = new Bitmap(fPlot.ClientSize.Width, fPlot.ClientSize.Height);
							// Create a Graphics object from the myBitmap object
							PlotObj = Graphics.FromImage(myBitmap);
						}
						
						catch
						{
							MessageBox.Show("Plot Space is too small");
							bDrawing = false;
							return;
						}
					}

					// Set up to draw.
					PlotObj.Clear(Color.White);


					fMain.bDrawPlotErr = false;

					int I;
					for (I = 0; I < Plots.Count; I++)
					{
						// Each plot becomes fMain.CP in turn and receives the shared graphics and
						// bitmap, so all plots paint onto one bitmap; after the loop fMain.CP is
						// the last plot.
						fMain.CP = GetPlot(I); // Assign the Current Plot object to be processed.
					
						fMain.CP.PS.PlotObj		= PlotObj;
						fMain.CIDBCreator.CIS	= fMain.CP.PS.CIS;
						fMain.CP.PS.myBitmap	= myBitmap;

						// IMPP 0 means a single page; grid and no-plot types are drawn once even
						// when IMPP is set.
						if (fMain.CP.PS.IMPP == 0 || fMain.CP.PM.IPTy == PlotTypeCode.Grid 
							||  fMain.CP.PM.IPTy == PlotTypeCode.NoPlot)
							fMain.CP.DrawPlot();
						else
							DrawMultiPagePlot() ;
					}

					// Draw the current plot on the plot form
					if (!fPlot.bPrint)
					{
						// Only obtains a Graphics for the window; nothing in this method paints
						// myBitmap onto it.
						fPlot.FrmPlotObj = fPlot.CreateGraphics();
					}

					fMain.IFrmLastDrawn	= fPlot.IFrm;
					// These resets apply only to the last plot, because fMain.CP is the last plot
					// after the loop.
					fMain.CP.IDragPlot = fMain.CP.IDragAnn = fMain.CP.IDragHeading = fMain.CP.IDragLegend = fMain.CP.IDragFrame = 0;
					fMain.CP.PS.IPosition			= 0;
					fMain.CP.PS.IPictureSize		= 0;
					fMain.CP.PS.IFrameSize			= 0;

					fMain.MenusSetup();
					// Stamps the time for JustDrawn and clears the change flag; both are skipped
					// on every early return and on exceptions, so a failed draw is retried on the
					// next call.
					LastDrawn = System.DateTime.Now;
					bFormChanged = false;
				}	

				bDrawing = false;
			}	// try 

		
			catch (Exception ex)
			{
				// An exception from any plot ends up here, and the plots after it in the loop are
				// not drawn.
				bDrawing = false;
				MessageBox.Show("Problem with the Group Plot: " + ex.Message );
			}

			// reassign AutoRestoreTimer (that could have be reset to other forms
			if (fMain.CP != null && fMain.CP.PS.IWaitAutoRestore > 0)
			{
				// IWaitAutoRestore is multiplied by 1000 for the interval, so 5 becomes 5000. The
				// timer belongs to fMain.CF, which was set to fPlot at the start.
				fMain.CF.AutoRestoreTimer.Interval	= fMain.CP.PS.IWaitAutoRestore * 1000;
				fMain.CF.AutoRestoreTimer.Start();
			}


		}	// DrawPlots

		#endregion DrawPlots  		
		#region DrawMultiPagePlot

		/// <summary>
		/// Tiles fMain.CP into NMPPVert rows by NMPPHorz columns of pages and records every page's
		/// boxes in the PS.MPP_* arrays, shifted to that page's position. It saves the user's
		/// settings, draws a suppressed pass to measure heading, legend and margins, and turns
		/// those into fractional offsets through SetPosByLegendPos. It then draws once per page
		/// with the LocBox percentages set to that cell, restores the saved settings and boxes, and
		/// sets ICntPlot to the number of pages drawn.
		/// </summary>
		public void DrawMultiPagePlot() 
		{
			// for "Auto" this routine
			// 1. sets the percentoffpositions based on the auto calculated
			// to match the Legend version - done in SetPosByLegendPos() below.
			// 2. 
			// Alternatively could draw one page or Multiple Page when done and rerun options

			int ipref;
			int intIxPlot = 0;
			int I, J, IRow, IGrp, IRowDef, L, M, Loffset, MoffSet;

			double Hold_PerOffTop, Hold_PerOffBottom, Hold_PerOffLeft, Hold_PerOffRight;

			double PlotPageWidth, PlotPageHeight;
			PlotSettings PS = fMain.CP.PS;

			// save User entered values
			bool bHold_FullForm			= PS.bFullForm;
			int Hold_InternalMargin		= PS.InternalMargin;
			int IHold_HeadingLocation	= PS.IHeadingLocation;
			int IHold_LegendLocation	= PS.ILegendLocation;
			int IHold_Tabular			= PS.ITabular;
			int IHold_DropData			= PS.IDropData;
			int IHop_SortGroups			= PS.ISortGroups;
			int IHold_SortPieces		= PS.ISortPieces;
			// These receive copies of the boxes measured by the suppressed pass and are copied
			// back at the end; OrigLocBox is also the reference for each page's pixel shift.
			MBx OrigLocBox				= new MBx(fMain.CP);
			MBx OrigPlotBox				= new MBx(fMain.CP);
			MBx OrigInternalMarginBox	= new MBx(fMain.CP);
			MBx OrigFrameBox			= new MBx(fMain.CP);
			MBx OrigHeadingBox		= new MBx(fMain.CP);
			MBx OrigLegendBox		= new MBx(fMain.CP);
		

			// Force Legend Inside Plot to obtain Position
			PS.IChgSelOrder = 1;				
			// NewFullForm
			if (PS.bFullForm)
			{
				// A full-form plot measures against zero offsets on all four sides.
				PS.LocBox.PerOffTop			= 0.0;
				PS.LocBox.PerOffBottom		= 0.0;
				PS.LocBox.PerOffLeft		= 0.0;
				PS.LocBox.PerOffRight		= 0.0;
			}
			// The measuring pass draws with data dropping off, no plot body, the heading inside,
			// no tabular section, and the legend at 10 when ILegendWithTabular holds. Annotations
			// are suppressed unless bAnnoContaining is set. IDropData is restored straight after
			// this draw.
			PS.IDropData				= 0;
			PS.bSuppressPlot			=  true;
			PS.bSuppressAnnotations		= !PS.bAnnoContaining;
			PS.IHeadingLocation			= 5;  // Inside
			PS.ITabular					= 0;  // None
			if (fMain.CP.ILegendWithTabular())
				PS.ILegendLocation		= 10;	// 10 = ILFT Inside within Location Box
			fMain.CP.DrawPlot();
			PS.IDropData				= IHold_DropData;

			//----------------
			L	= fMain.CP.Nse(PS.IAxisDim[1]);
			// L and M come from Nse for axis dimensions 1 and 2. The piece arrays below are
			// indexed from 1 up to them, so index 0 is never allocated.
			M	= fMain.CP.Nse(PS.IAxisDim[2]);

			// There is one slot per page. IRowDef in the page loop can reach NMPPVert*NMPPHorz-1,
			// so IMPP must be at least that product.
			PS.MPP_TabularUnderBox		= new MBx[ PS.IMPP];
			PS.MPP_HeadingBox			= new MBx[ PS.IMPP];
			PS.MPP_XAxisBox				= new MBx[ PS.IMPP];
			PS.MPP_Scale1Box			= new MBx[ PS.IMPP];
			PS.MPP_Scale2Box			= new MBx[ PS.IMPP]; 
			PS.MPP_FrameBox				= new MBx[ PS.IMPP];
			PS.MPP_InternalMarginBox	= new MBx[ PS.IMPP];
			PS.MPP_LocBox				= new MBx[ PS.IMPP];
			PS.MPP_PlotBox				= new MBx[ PS.IMPP];

			PS.MPP_PlotGroupTitleBoxes		= new MBx[PS.IMPP, M + 1]; 
			PS.MPP_TabularUnderLineBoxes	= new MBx[PS.IMPP, L + 1]; 
			PS.MPP_PlotPieceBoxes			= new MBx[PS.IMPP, L + 1, M + 1] ;
			// Annotation slots are 0-based, unlike the group and piece slots.
			PS.MPP_AnnotationBoxes			= new MBx[PS.IMPP, PS.Annotations.Count]; 
			PS.MPP_StatLineBoxes			= new ArrayList[ PS.IMPP];
			PS.MPP_Scale2MarkBoxes			= new ArrayList[ PS.IMPP]; 


			for (ipref = 0; ipref < PS.IMPP; ipref++) 
			{
				PS.MPP_TabularUnderBox[ipref]		= new MBx(fMain.CP);
				PS.MPP_HeadingBox[ipref]			= new MBx(fMain.CP);
				PS.MPP_XAxisBox[ipref] 				= new MBx(fMain.CP);
				PS.MPP_Scale1Box[ipref] 			= new MBx(fMain.CP);
				PS.MPP_Scale2Box[ipref]				= new MBx(fMain.CP); 
				PS.MPP_FrameBox[ipref]				= new MBx(fMain.CP);
				PS.MPP_InternalMarginBox[ipref]		= new MBx(fMain.CP);
				PS.MPP_LocBox[ipref]				= new MBx(fMain.CP);
				PS.MPP_PlotBox[ipref]				= new MBx(fMain.CP);

				// Group, piece and underline boxes are made only for plot types other than no-plot
				// and grid; the copy and shift loops use the same test, so they never touch the
				// unallocated entries.
				if (fMain.CP.PM.IPTy != PlotTypeCode.NoPlot && fMain.CP.PM.IPTy != PlotTypeCode.Grid) 
				{
					for (J =  1; J <= M; J++)
					{
						PS.MPP_PlotGroupTitleBoxes[ipref, J] 	= new MBx(fMain.CP); 
						for (I = 1; I <= L; I++)
							PS.MPP_PlotPieceBoxes[ipref, I, J] = new MBx(fMain.CP); 
					}
					for (I = 1; I <= L; I++)
						PS.MPP_TabularUnderLineBoxes[ipref, I]	= new MBx(fMain.CP); 
				}
				for (I = PS.Annotations.Count - 1; I >= 0; I--)
				{
					PS.MPP_AnnotationBoxes[ipref, I]		= new MBx(fMain.CP); 
				}
			}



			// Steps fMain.CP back with PrvPlot, at most ICntPlot-1 times, stopping as soon as
			// GetPlotNumber returns 1, so paging starts from that plot.
			for (int Pix = 1; Pix <= fMain.CP.PM.ICntPlot -1  ; Pix++)
			{
					if (fMain.CP.GetPlotNumber(ref intIxPlot) == 1) // Test "PagePrintOrder"
					break;

				fMain.CP.PrvPlot();
			}

			// When groups or pieces are sorted, the plot is drawn again at the starting position
			// before its boxes are recorded; sorting is switched off later for the page draws.
			if (PS.ISortGroups != 0 || PS.ISortPieces != 0)
				fMain.CP.DrawPlot();

			PS.IDropData = 0;

			// With IScale2Axis 1, the marks from the last draw become page 0's marks and PS gets a
			// fresh list; with 2, each page stores its own list in the loop.
			if (PS.IScale2Axis == 1)
			{
				PS.MPP_Scale2MarkBoxes[0] = PS.Scale2MarkBoxes;
				PS.Scale2MarkBoxes = new ArrayList();
			}

			// Snapshot taken after measuring; these pixel boxes are put back once all pages are
			// drawn.
			PS.LocBox.CopyTo(OrigLocBox);
			PS.PlotBox.CopyTo(OrigPlotBox);
			PS.InternalMarginBox.CopyTo(OrigInternalMarginBox);
			PS.FrameBox.CopyTo(OrigFrameBox);
			PS.HeadingBox.CopyTo(OrigHeadingBox);
			PS.LegendBox.CopyTo(OrigLegendBox);

			// Annotation boxes and legend piece boxes 1..L are snapshotted the same way.
			MBx[] OrigAnnBoxes = new MBx[PS.Annotations.Count];
			for (I = 0; I < PS.Annotations.Count; I ++)
			{
				OrigAnnBoxes[I] = new MBx(fMain.CP);
				PS.Annotations[I].Box.CopyTo(OrigAnnBoxes[I]);
			}



			MBx[] OrigLegendPieceBoxes = new MBx[L + 1];
			for (I = 1; I <= L; I ++)
			{
				OrigLegendPieceBoxes[I] = new MBx(fMain.CP);
				PS.LegendPieceBoxes[I].CopyTo(OrigLegendPieceBoxes[I]);
			}




			// calculate the page size in terms of percentages so are independent of screen pixels.
			Hold_PerOffTop		= PS.LocBox.PerOffTop;
			// Two copies of the offsets are kept: Hold_* hold the user's values for the final
			// restore, and IHold_* are widened by SetPosByLegendPos to leave room for heading,
			// legend and footnote.
			Hold_PerOffBottom	= PS.LocBox.PerOffBottom;
			Hold_PerOffLeft		= PS.LocBox.PerOffLeft;
			Hold_PerOffRight	= PS.LocBox.PerOffRight;
			double IHold_PerOffTop		= PS.LocBox.PerOffTop;
			double IHold_PerOffBottom	= PS.LocBox.PerOffBottom;
			double IHold_PerOffLeft		= PS.LocBox.PerOffLeft;
			double IHold_PerOffRight	= PS.LocBox.PerOffRight;

			PS.bMainTitle		= fMain.CP.HasMainTitle();


			// Outer internal margin as fractions of IPW and IPH; an ILeft of 20 on an IPW of 800
			// gives 0.025.
			double PerOuterInternalMarginLeft		= fMain.CP.PS.InternalMarginBox.ILeft / (double) fMain.CP.IPW;
			double PerOuterInternalMarginTop		= fMain.CP.PS.InternalMarginBox.ITop / (double) fMain.CP.IPH;
			SetPosByLegendPos(ref IHold_PerOffTop, ref IHold_PerOffLeft, ref IHold_PerOffRight, ref IHold_PerOffBottom,
				ref Hold_PerOffTop, ref Hold_PerOffLeft, ref Hold_PerOffRight, ref Hold_PerOffBottom,
				ref PerOuterInternalMarginLeft, ref PerOuterInternalMarginTop,  IHold_Tabular);

			// Each page is an equal share of what the widened offsets leave. Left 0.05, right 0.05
			// and NMPPHorz 3 give (1-0.1)/3 = 0.3; top 0.1, bottom 0.05 and NMPPVert 2 give 0.425.
			PlotPageWidth = (1 - (IHold_PerOffLeft + IHold_PerOffRight))/PS.NMPPHorz;
			PlotPageHeight = (1 - (IHold_PerOffTop + IHold_PerOffBottom))/PS.NMPPVert ;

			// reset of ILegendLocation not needed. It used to be reset in DrawPlot.
			PS.IHeadingLocation = IHold_HeadingLocation;
			PS.ITabular = IHold_Tabular;
			PS.ILegendLocation = IHold_LegendLocation;
		
			PS.bSuppressPlot			= false; 
			PS.bSuppressAnnotations		= PS.bAnnoContaining;
			// For the page draws the legend goes to 10, unless it is 11 and ILegendWithTabular
			// holds.
			if (PS.ILegendLocation == 11)
			{
				if (!fMain.CP.ILegendWithTabular())
					PS.ILegendLocation = 10;
			}
			else
				PS.ILegendLocation = 10;

			// Page draws run without sorting, with the inner internal margin and never full-form;
			// all of these are restored after the loop.
			PS.ISortGroups						= 0;
			PS.ISortPieces						= 0;
			PS.InternalMargin					= PS.InnerInternalMargin;
			PS.bFullForm						= false;

			// PlotBox is scaled to one page, so an IWid of 800 at width 0.3 becomes 240, truncated
			// by the int cast.
			PS.PlotBox.IWid						= (int) (PS.PlotBox.IWid * PlotPageWidth);
			PS.PlotBox.IHeight					= (int) (PS.PlotBox.IHeight * PlotPageHeight);

			// Heading location 4 places the heading from its percentages relative to the scaled
			// PlotBox.
			if (PS.IHeadingLocation == 4)
				PS.HeadingBox.SetITopILeftFromPercentOffPos(PS.PlotBox);


			bool bBreakOutPageLoop = false;

			// IRowDef counts pages from 0, left to right and then top to bottom; with 3 columns,
			// row 2 column 1 is page 3.
			IRowDef = - 1;
			for (IRow = 1; IRow <= PS.NMPPVert; IRow++)
			{
				for  (J = 1; J <= PS.NMPPHorz; J++)
				{
					IRowDef++;

					// Places this page. With the numbers above, row 2 gets top 0.1+0.425 = 0.525
					// and bottom 1-(0.525+0.425) = 0.05; column 3 gets left 0.05+0.6 = 0.65 and
					// right 0.05.
					PS.LocBox.PerOffTop		= IHold_PerOffTop + (IRow -1) * PlotPageHeight;
					PS.LocBox.PerOffBottom	= 1 - (PS.LocBox.PerOffTop + PlotPageHeight);
					PS.LocBox.PerOffLeft	= IHold_PerOffLeft + (J -1) * PlotPageWidth;
					PS.LocBox.PerOffRight	= 1 - (PS.LocBox.PerOffLeft + PlotPageWidth);

					// A user-positioned frame is reset from its saved copy on each page before
					// shrinking, so the shrinking does not compound across pages.
					if (PS.FrameBox.bUserPositioned)
					{
						OrigFrameBox.CopyTo(PS.FrameBox);
						PS.FrameBox.IWid				= (int) (PS.FrameBox.IWid * PlotPageWidth);
						PS.FrameBox.IHeight				= (int) (PS.FrameBox.IHeight * PlotPageHeight);
						PS.FrameBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
					}

					// Draws this page; the boxes it leaves in PS are copied into this page's slots
					// and then shifted.
					fMain.CP.DrawPlot() ;

					PS.HeadingBox.CopyTo(PS.MPP_HeadingBox[IRowDef]);
					PS.TabularUnderBox.CopyTo(PS.MPP_TabularUnderBox[IRowDef]);
					PS.XAxisBox.CopyTo(PS.MPP_XAxisBox[IRowDef]);
					PS.Scale1Box.CopyTo(PS.MPP_Scale1Box[IRowDef]);
					PS.Scale2Box.CopyTo(PS.MPP_Scale2Box[IRowDef]);
					PS.FrameBox.CopyTo(PS.MPP_FrameBox[IRowDef]);
					PS.InternalMarginBox.CopyTo(PS.MPP_InternalMarginBox[IRowDef]);
					PS.LocBox.CopyTo(PS.MPP_LocBox[IRowDef]);
					PS.PlotBox.CopyTo(PS.MPP_PlotBox[IRowDef]);

					if (fMain.CP.PM.IPTy != PlotTypeCode.NoPlot && fMain.CP.PM.IPTy != PlotTypeCode.Grid) 
					{
						for (IGrp = 1; IGrp <= M; IGrp++)
						{
							PS.PlotGroupTitleBoxes[IGrp].CopyTo(PS.MPP_PlotGroupTitleBoxes[IRowDef, IGrp]);
							for (I = 1; I <= L; I++)
								PS.PlotPieceBoxes[I, IGrp].CopyTo(PS.MPP_PlotPieceBoxes[IRowDef, I, IGrp]);
						}
						for (I= 1; I <= L; I++)
							PS.TabularUnderLineBoxes[I].CopyTo(PS.MPP_TabularUnderLineBoxes[IRowDef, I]);
					}

					for (I= PS.Annotations.Count - 1; I >= 0; I--)
						PS.Annotations[I].Box.CopyTo(PS.MPP_AnnotationBoxes[IRowDef, I]);

					// The page keeps the StatLineBoxes list object itself, and PS gets a new list
					// after the shift so the next draw does not reuse this page's list.
					PS.MPP_StatLineBoxes[IRowDef] = PS.StatLineBoxes;

					if (PS.IScale2Axis == 2)
						PS.MPP_Scale2MarkBoxes[IRowDef] = PS.Scale2MarkBoxes;

					// Pixel shift of this page's LocBox from the measured one, added to every box
					// stored for this page. A LocBox moved from left 30 to 270 shifts each stored
					// box right by 240.
					Loffset = PS.LocBox.ILeft - OrigLocBox.ILeft;
					MoffSet	= PS.LocBox.ITop - OrigLocBox.ITop;
				
					AdjustOffSet(PS.MPP_HeadingBox[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_TabularUnderBox[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_XAxisBox[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_Scale1Box[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_Scale2Box[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_FrameBox[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_InternalMarginBox[IRowDef], Loffset, MoffSet);
					AdjustOffSet(PS.MPP_PlotBox[IRowDef], Loffset, MoffSet);

					if (fMain.CP.PM.IPTy != PlotTypeCode.NoPlot && fMain.CP.PM.IPTy != PlotTypeCode.Grid) 
					{
						for (IGrp = 1; IGrp <= M; IGrp++)
						{
							AdjustOffSet(PS.MPP_PlotGroupTitleBoxes[IRowDef, IGrp], Loffset, MoffSet);
							for (I = 1; I <= L; I++)
								AdjustOffSet(PS.MPP_PlotPieceBoxes[IRowDef, I, IGrp], Loffset, MoffSet);
						}
						for (I= 1; I <= L; I++)
							AdjustOffSet(PS.MPP_TabularUnderLineBoxes[IRowDef, I], Loffset, MoffSet);
					}

					for (I= PS.Annotations.Count - 1; I >= 0; I--)
						AdjustOffSet(PS.MPP_AnnotationBoxes[IRowDef, I], Loffset, MoffSet);

					for (I= PS.StatLineBoxes.Count - 1; I >= 0; I--)
						AdjustOffSet((MBx) PS.MPP_StatLineBoxes[IRowDef][I], Loffset, MoffSet);

					PS.StatLineBoxes = new ArrayList();


					if (PS.IScale2Axis == 2)
					{
						for (I= PS.Scale2MarkBoxes.Count  - 1; I >= 0; I--)
							AdjustOffSet((MBx) PS.MPP_Scale2MarkBoxes[IRowDef][I], Loffset, MoffSet);
						PS.Scale2MarkBoxes = new ArrayList();
					}



					// Operands are evaluated left to right: the call runs first and may change
					// intIxPlot, and the right side reads the value after the call. When the two
					// match, paging stops; otherwise NxtPlot advances while page slots remain.
					if (fMain.CP.GetPlotNumber(ref intIxPlot) == intIxPlot)
					{						
						bBreakOutPageLoop = true;
					}
					else
					{
						if (IRowDef + 1 < PS.IMPP)
						{
							// go to next page
							fMain.CP.NxtPlot();
						}
					}

					if (bBreakOutPageLoop)
					{
						break;
					}
					

				}

				if (bBreakOutPageLoop)
					break;
			}
		
			// Records the number of pages actually drawn; stopping on page index 4 gives 5.
			fMain.CP.PM.ICntPlot = IRowDef + 1;

	
			// Restores the user settings and pixel boxes, then repositions heading and frame from
			// their percentages against the restored PlotBox.
			PS.ILegendLocation				= IHold_LegendLocation;
			PS.IHeadingLocation					= IHold_HeadingLocation;
			PS.bFullForm						= bHold_FullForm;
			PS.InternalMargin					= Hold_InternalMargin;

			PS.LocBox.PerOffTop					= Hold_PerOffTop;
			PS.LocBox.PerOffBottom				= Hold_PerOffBottom;
			PS.LocBox.PerOffLeft				= Hold_PerOffLeft;
			PS.LocBox.PerOffRight				= Hold_PerOffRight;

			OrigLocBox.CopyTo(PS.LocBox);
			OrigPlotBox.CopyTo(PS.PlotBox);
			OrigInternalMarginBox.CopyTo(PS.InternalMarginBox);
			OrigHeadingBox.CopyTo(PS.HeadingBox);
			OrigLegendBox.CopyTo(PS.LegendBox);
			OrigFrameBox.CopyTo(PS.FrameBox);
			PS.HeadingBox.SetITopILeftFromPercentOffPos(PS.PlotBox);
			PS.FrameBox.SetITopILeftFromPercentOffPos(PS.PlotBox);

			// Annotations are put back and repositioned the same way.
			for (I = 0; I < PS.Annotations.Count; I ++)
			{
				OrigAnnBoxes[I].CopyTo(PS.Annotations[I].Box);
				PS.Annotations[I].Box.SetITopILeftFromPercentOffPos(PS.PlotBox);
			}


			// When annotations depend on the location box, or the legend is at 9, or it is at 11
			// without ILegendWithTabular, one more suppressed draw runs with LocBox.bOff set to
			// place the legend.
			if (PS.bAnnoContaining || PS.ILegendLocation == 9
				|| (PS.ILegendLocation == 11 && ! fMain.CP.ILegendWithTabular()))
			{

				// redraw legend in Location box that is needed by MakeDraw

				// Make Sure to reset these 
				PS.bSuppressAnnotations		= ! PS.bAnnoContaining;
				// Moves the legend to 10 unless it is 9, or 11 without ILegendWithTabular.
				if (PS.ILegendLocation != 9)
				{
					if (PS.ILegendLocation != 11 || fMain.CP.ILegendWithTabular())
						PS.ILegendLocation = 10;
				}

				// For a user legend of 11, a nonzero ITabularReset draws the legend at 9.
				if (IHold_LegendLocation == 11 ) // preliminary setting
				{
					if (PS.ITabularReset != 0)
						PS.ILegendLocation = 9;

				}
				PS.bSuppressPlot			=  true; 
				PS.IHeadingLocation					= 5;  // Inside
				PS.ITabular					= 0;
				PS.LocBox.bOff				= true;
				fMain.CP.DrawPlot() ;
			}


			// Must reset these only when not useing Locbox
			PS.bSuppressPlot			= false; 
			PS.IHeadingLocation					= IHold_HeadingLocation;
			PS.ITabular					= IHold_Tabular;
			PS.LocBox.bOff				= false;
			// A legend left at 9 keeps that value and the boxes from the extra draw; any other
			// location gets back the user's location, legend box and piece boxes.
			if (PS.ILegendLocation != 9)
			{

				PS.ILegendLocation			= IHold_LegendLocation;

				// reset the legend box and pieces boxes
				for (J = 1; J <= L; J++)
					OrigLegendPieceBoxes[J].CopyTo(PS.LegendPieceBoxes[J]);
				OrigLegendBox.CopyTo(PS.LegendBox);
			}

			// Annotation suppression ends off whatever bAnnoContaining is; drop data and sorting
			// return to the user's values.
			PS.bSuppressAnnotations = false;
			PS.IDropData				= IHold_DropData;
			PS.ISortGroups				= IHop_SortGroups;
			PS.ISortPieces				= IHold_SortPieces;
		}		

		/// <summary>
		/// Moves a box's top-left corner by pixel offsets and leaves width and height untouched.
		/// </summary>
		private void AdjustOffSet(MBx MBox, int IOffSetLeft, int IOffSetTop)
		{
			MBox.ILeft		= MBox.ILeft + IOffSetLeft;
			MBox.ITop		= MBox.ITop + IOffSetTop;
		}


		/// <summary>
		/// Widens the New_* page-area offsets from the Hold_* values by fractions for heading,
		/// footnote, legend and outer margin, each pixel size divided by IPH or IPW. For location
		/// 1, a legend IBottom of 60, ICH 15 and IPH 600 add 0.125 at the top. Unmatched locations
		/// leave New_* as passed in.
		/// </summary>
		private void SetPosByLegendPos(ref double New_PerOffTop, ref double New_PerOffLeft, 
			ref double New_PerOffRight, ref double New_PerOffBottom,
			ref double Hold_PerOffTop, ref double Hold_PerOffLeft, 
			ref double Hold_PerOffRight, ref double Hold_PerOffBottom,
			ref double PercentOuterInternalMarginLeft,
			ref double PercentOuterInternalMarginTop, 
			int Hold_ITabular)
		{
			PlotSettings PS = fMain.CP.PS;

			double PerHeadingTop = 0.0;
			double PerHeading	 = 0.0;
			// Heading space is reserved only when a main title exists; DrawMultiPagePlot sets
			// PS.bMainTitle just before calling.
			if (PS.bMainTitle)
			{
				PerHeading	= (PS.AnnMain.Box.IHeight + fMain.CP.ICH) /(double) fMain.CP.IPH;
				PerHeadingTop			= PerHeading;	// following Annotation since heading and annotation go across
			}
			double PerFootnoteBot = 0.0;
			if (PS.bFootnote)
			{
				PerFootnoteBot	= (PS.AnnFootnote.Box.IHeight + fMain.CP.ICH) /(double) fMain.CP.IPH;
			}

			double PerLegendTop = 0.0;
			double PerLegendLeft;
			switch (PS.ILegendLocation)
			{
				// Top: the space runs from the legend's bottom edge plus ICH, and HPB plots use
				// heading plus outer margin instead. Left and right both get the outer left margin
				// fraction, and the bottom gets the outer top margin plus the footnote.
				case 1:	// ILRTop
					PerLegendTop  = (PS.LegendBox.IBottom + fMain.CP.ICH) /(double) fMain.CP.IPH;	// make space for the legend box by 
					// shifting the plot down to make space

					if (fMain.CP.PM.IPTy == PlotTypeCode.HPB ) // to use left manual set off
						PerLegendTop			= PerHeadingTop + PercentOuterInternalMarginTop;

					New_PerOffTop				= Hold_PerOffTop + PerLegendTop;
					New_PerOffLeft				= Hold_PerOffLeft  + PercentOuterInternalMarginLeft;
					New_PerOffRight				= Hold_PerOffRight  + PercentOuterInternalMarginLeft;
					New_PerOffBottom			= Hold_PerOffBottom + PercentOuterInternalMarginTop + PerFootnoteBot;
					break;
	
				// Bottom: legend height plus twice the legend font height is reserved below,
				// except for HPB plots, where PerLegendTop stays 0.
				case 2: // ILRBottom:
					if (fMain.CP.PM.IPTy != PlotTypeCode.HPB ) // to use left manual set off
						PerLegendTop	= ( PS.LegendBox.IHeight + 2 * fMain.CP.PS.fntLegend.Height) /(double) fMain.CP.IPH ;

					New_PerOffTop	= Hold_PerOffTop + PercentOuterInternalMarginTop + PerHeadingTop;
					New_PerOffLeft	= Hold_PerOffLeft + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight + PercentOuterInternalMarginLeft;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop + PerLegendTop + PerFootnoteBot;
					break;
	
				// Left variants: the space is the legend's right edge plus ICW, or only the outer
				// margin for HPB.
				case 3: // ILRLeft:
				case 5: // ILRFillLeft:
				case 7: // ILRSplitLeft:
					PerLegendLeft	= (PS.LegendBox.IRight + fMain.CP.ICW) /(double) fMain.CP.IPW;	// shifts the plot over to make space
					if (fMain.CP.PM.IPTy == PlotTypeCode.HPB ) // to use left manual set off
						PerLegendLeft			= PercentOuterInternalMarginLeft;

					New_PerOffTop		= Hold_PerOffTop + PercentOuterInternalMarginTop + PerHeadingTop;
					New_PerOffLeft		= Hold_PerOffLeft + PerLegendLeft;
					New_PerOffRight		= Hold_PerOffRight + PercentOuterInternalMarginLeft;
					New_PerOffBottom	= Hold_PerOffBottom + PercentOuterInternalMarginTop + PerFootnoteBot;
					break;
	
				// Right variants: the space is LocBox width minus (legend left edge minus ICW),
				// over IPW. IWid 800, ILeft 650, ICW 10 and IPW 1000 give (800-640)/1000 = 0.16.
				case 4: // ILRRight:
				case 6: // ILRFillRight:
				case 8: // ILRSplitRight:
					PerLegendLeft	= (PS.LocBox.IWid -  (PS.LegendBox.ILeft - fMain.CP.ICW)) /(double) fMain.CP.IPW;	// shifts the plot over to make space
	
					if (fMain.CP.PM.IPTy == PlotTypeCode.HPB ) // to use left manual set off
						PerLegendLeft			= PercentOuterInternalMarginLeft;

					New_PerOffTop		= Hold_PerOffTop + PercentOuterInternalMarginTop + PerHeadingTop;
					New_PerOffLeft		= Hold_PerOffLeft + PercentOuterInternalMarginLeft;
					New_PerOffRight		= Hold_PerOffRight + PerLegendLeft;
					New_PerOffBottom	= Hold_PerOffBottom + PercentOuterInternalMarginTop + PerFootnoteBot;
					break;
	
				// Locations 9 and 10 reserve only margins, heading and footnote.
				case 9:
				case 10:
					New_PerOffTop		= Hold_PerOffTop + PercentOuterInternalMarginTop + PerHeadingTop;
					New_PerOffLeft		= Hold_PerOffLeft + PercentOuterInternalMarginLeft;
					New_PerOffRight		= Hold_PerOffRight + PercentOuterInternalMarginLeft;
					New_PerOffBottom	= Hold_PerOffBottom + PercentOuterInternalMarginTop + PerFootnoteBot;
					break;
				// Auto reserves space as in the top case, unless the plot is HPB or Hold_ITabular
				// is nonzero, in which case it uses heading plus outer margin.
				case 11: // ILRAuto:
					if (fMain.CP.PM.IPTy != PlotTypeCode.HPB  && Hold_ITabular == 0)
					{
						PerLegendTop  = (PS.LegendBox.IBottom + fMain.CP.ICH) /(double) fMain.CP.IPH;	// make space for the legend box by 
					}
					else
						PerLegendTop			= PerHeadingTop + PercentOuterInternalMarginTop;

					New_PerOffTop		= Hold_PerOffTop + PerLegendTop;
					New_PerOffLeft	= Hold_PerOffLeft + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight + PercentOuterInternalMarginLeft;
					New_PerOffBottom	= Hold_PerOffBottom + PercentOuterInternalMarginTop + PerFootnoteBot;
					break;
				default:
					break;
			}
		}


		/// <summary>
		/// Variant of SetPosByLegendPos with the same parameters. No bottom gets a footnote share,
		/// HPB plots get no special handling, location 10 changes nothing, and Auto adjusts only
		/// when Hold_ITabular is not 1, 2 or 4.
		/// </summary>
		private void SetPosByLegendPosX(ref double New_PerOffTop, ref double New_PerOffLeft, 
			ref double New_PerOffRight, ref double New_PerOffBottom,
			ref double Hold_PerOffTop, ref double Hold_PerOffLeft, 
			ref double Hold_PerOffRight, ref double Hold_PerOffBottom,
			ref double PercentOuterInternalMarginLeft,
			ref double PercentOuterInternalMarginTop, 
			int Hold_ITabular)
		{

			// Auto is done in NMgain DrawMultiPagePlot() 
			// 1. sets the percentoffpositions based on the auto calculated
			// to match the Legend version - done in SetPosByLegendPos()  
			// 2. 
			// Alternatively could draw one page or Multiple Page when done and rerun options

			PlotSettings PS = fMain.CP.PS;

			double PerLegendTop;
			double PerLegendLeft;
			double PerHeadingTop;

			// With a main title, the heading fraction replaces the outer top margin rather than
			// adding to it.
			PerHeadingTop			= PercentOuterInternalMarginTop;
			if (PS.bMainTitle)
			{
				PerHeadingTop			= (PS.AnnMain.Box.IHeight + fMain.CP.ICH) /(double) fMain.CP.IPH;
			}
			double PerFootnoteBot	= 0.0;
			if (PS.bFootnote)
			{
				PerFootnoteBot	= (PS.AnnFootnote.Box.IHeight + fMain.CP.ICH) /(double) fMain.CP.IPH;
			}

			switch (PS.ILegendLocation)
			{
				case 1:	// ILRTop
					PerLegendTop  = (PS.LegendBox.IBottom + fMain.CP.ICH) /(double) fMain.CP.IPH;	// make space for the legend box by 
					// shifting the plot down to make space

					New_PerOffTop	= Hold_PerOffTop  + PerLegendTop;
					New_PerOffLeft	= Hold_PerOffLeft  + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight  + PercentOuterInternalMarginLeft;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop ;
					break;
	
				case 2: // ILRBottom:
					PerLegendTop	= ( PS.LegendBox.IHeight + 2 * fMain.CP.PS.fntLegend.Height) /(double) fMain.CP.IPH ;

					New_PerOffTop	= Hold_PerOffTop + PercentOuterInternalMarginTop 
						+ PerHeadingTop;
					New_PerOffLeft	= Hold_PerOffLeft  + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight  + PercentOuterInternalMarginLeft;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop + PerLegendTop ;
					break;
	
				case 3: // ILRLeft:
				case 5: // ILRFillLeft:
				case 7: // ILRSplitLeft:
					PerLegendLeft	= (PS.LegendBox.IRight + fMain.CP.ICW) /(double) fMain.CP.IPW;	// shifts the plot over to make space

					New_PerOffTop	= Hold_PerOffTop + PercentOuterInternalMarginTop 
						+ PerHeadingTop;
					New_PerOffLeft	= Hold_PerOffLeft  + PerLegendLeft;
					New_PerOffRight	= Hold_PerOffRight  + PercentOuterInternalMarginLeft;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop ;
					break;
	
				case 4: // ILRRight:
				case 6: // ILRFillRight:
				case 8: // ILRSplitRight:
					PerLegendLeft	= (PS.LocBox.IWid -  (PS.LegendBox.ILeft - fMain.CP.ICW)) /(double) fMain.CP.IPW;	// shifts the plot over to make space

					New_PerOffTop	= Hold_PerOffTop + PercentOuterInternalMarginTop 
						+ PerHeadingTop;
					New_PerOffLeft	= Hold_PerOffLeft  + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight + PerLegendLeft ;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop ;
					break;
	
				case 9: // ILRInside:
					New_PerOffTop		= Hold_PerOffTop  + PercentOuterInternalMarginTop + PerHeadingTop;
					New_PerOffLeft	= Hold_PerOffLeft  + PercentOuterInternalMarginLeft;
					New_PerOffRight	= Hold_PerOffRight  + PercentOuterInternalMarginLeft;
					New_PerOffBottom = Hold_PerOffBottom + PercentOuterInternalMarginTop;
					break;
				case 11: // ILRAuto:
					// Tabular settings 1, 2 and 4 leave New_* unchanged.
					if (Hold_ITabular != 2 && Hold_ITabular != 1 && Hold_ITabular != 4)
					{
						PerLegendTop  = (PS.LegendBox.IBottom + fMain.CP.ICH) /(double) fMain.CP.IPH;	// make space for the legend box by 

						New_PerOffTop		= Hold_PerOffTop + PerLegendTop ;
						New_PerOffLeft	= Hold_PerOffLeft + PercentOuterInternalMarginLeft;
						New_PerOffRight	= Hold_PerOffRight + PercentOuterInternalMarginLeft;
						New_PerOffBottom	= Hold_PerOffBottom + PercentOuterInternalMarginTop;
					}
					break;
				default: //ILRInside: 
					break;
			}
		}





		#endregion DrawMultiPagePlot

		//=================================================
		#region GetPlotFormHeading
		public string GetPlotFormHeading(string sFormFile)
		{
			// Builds the window heading from the form file name, which is the parameter and not
			// the field of the same name. A .pff suffix is cut regardless of case, then any folder
			// part: C:\Forms\Flow.pff gives Flow. A name without .pff yields an empty base. With
			// more than one plot, " - Plot " and fMain.CP's IPlt are appended.
			string sHeading = string.Empty;
			if (sFormFile.ToLower().EndsWith(".pff"))
				sHeading = sFormFile.Substring(0, sFormFile.Length - 4);
			if (sHeading.Contains("\\") || sHeading.Contains("/"))
				sHeading = sHeading.Substring(sFormFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			
			if (Plots.Count > 1)
				sHeading = sHeading + " - Plot " + fMain.CP.PM.IPlt.ToString();

			return sHeading;
		} // GetPlotFormHeading
		#endregion GetPlotFormHeading
		//=================================================
		#region File Commands
		public void GetPlotFormName(string PromptText, ref int IRtn)
		{

			// Offers the current form name in a save dialog, as a bare name when it sits directly
			// in Pref.DefSFDir. A name in any other folder is offered in full, with DefSFDir
			// prepended when it has no drive colon.
			string sFile = sFormFile;
			string sDir  = fMain.Pref.DefSFDir;
			if (!sDir.EndsWith("\\")) sDir += "\\";
			sFile = sFile.Replace(sDir, "");

			if (sFile.Contains("\\"))
			{
				sFile = sFormFile;
				if (! sFile.Contains(":"))
					sFile = fMain.Pref.DefSFDir.AddBackSlash() + sFile;
			}

			// IRtn stays 1 unless a name comes back, in which case sFormFile and sFormFileSrc both
			// take it and IRtn becomes 0.
			IRtn	= 1;

			MDGenSubs.GSubs.PutFileName(ref fMain.Pref.DefSFDir, ref sFile, 
				PromptText, "(*.pff)|*.pff| All Files (*.*)|*.*");

			if (sFile.Length > 0)
			{
				sFormFile = sFile;
				sFormFileSrc = sFormFile;
				IRtn = 0;
			}
		}

		/// <summary>
		/// Returns an image file name chosen through a save dialog. With no earlier strImageFile,
		/// the default is the pictures folder plus the name part FileParts takes from sFormFile,
		/// with .jpg added by AddExt. strImageFile itself is not updated here.
		/// </summary>
		public string GetPlotFormImageName(string PromptText)
		{
			int IRtn			= 1;
			string sDefaultExt	= ".jpg";

			// Globals
			string sDefDir		= fMain.Pref.DefPicturesDir;
			string sFile		= strImageFile;

			string sInDir = "", sInFile = "";

			if (sFormFile.Length > 0)
			{
				MDGenSubs.GSubs.FileParts(ref sFormFile, ref sInDir, ref sInFile);
			}

			if (sFile.Length == 0)
			{
				if (!sDefDir.EndsWith("\\")) sDefDir += "\\";
				sFile	= sDefDir + sInFile;
				// Assure that the extension is not .txt, .def so causes no improper retrieval
				MDGenSubs.GSubs.AddExt(ref sFile, ref sDefaultExt, ref IRtn);
			}

			MDGenSubs.GSubs.PutFileName(ref fMain.Pref.DefPicturesDir, ref sFile, 
				PromptText, "(*.jpg)|*.jpg| All Files (*.*)|*.*");

			if (sFile.Length > 0)
			{
				// The extension is applied again only for a non-empty result, so names typed in
				// the dialog also get .jpg; an empty result is returned as is.
				MDGenSubs.GSubs.AddExt(ref sFile, ref sDefaultExt, ref IRtn);  // assure right file type if typed in name
			}

			return sFile;
		
		}

		//====================================================
		// SavePlotForm()
		//====================================================
		// This code writes the plot file name of the Plot form and each Plot belonging to the 
		// Plot form.
		// Form:  "FormDefinitionFilename.pff"
		// Plot:  "FormDefinitionFilename.Def" + PlotNumber.ToString() 
		//==========================================================================
		#region "SavePlotForm()"

		public void SavePlotForm(string strFile, bool bHoldName)
		{
			// Writes the .pff: a count line, then for each plot its .Def name without folder,
			// bFullForm and the LocBox offsets left, top, right and bottom, and finally the form
			// file name with the default folder removed. C:\Data\Run.pff under DefSFDir C:\Data
			// lists Run.Def0, Run.Def1 and so on; RestorePlotForm reads the same order back.
			try
			{
				// strFile  is "FormDefFile.pff" included ".pff"
				// Delete all files with Extension .Def.#
				int IPlt;
				string strFiledDel;
				string strBaseFile;

				if (strFile.Contains("."))
				{
					strBaseFile = strFile.Substring(0, strFile.LastIndexOf(".")) ;
				}
				else
				{
					strBaseFile = strFile;
				}

				// Clears .Def0 through .Def19 so a form saved with fewer plots leaves no old
				// definition files behind; File.Delete does nothing for a file that does not
				// exist.
				for (IPlt = 0; IPlt < MaxPlotsPerGrp; IPlt++)
				{
					File.Delete(strBaseFile + ".Def" + IPlt.ToString());
				}

				string strDir = fMain.Pref.DefSFDir.AddBackSlash();

				string strBaseFileShort = strBaseFile;
				if (strBaseFile.StartsWith(strDir))
											strBaseFileShort = strBaseFile.Replace(strDir, "");

				string strFiled;

				StreamWriter sw = new StreamWriter(strFile);
				sw.WriteLine(Plots.Count.ToString()); 

				for (IPlt = 0; IPlt < Plots.Count; IPlt++)
				{
					BasePlot P = GetPlot(IPlt);

					strFiledDel = strBaseFileShort + ".Def" + IPlt.ToString(); // write out file names without paths
					sw.WriteLine(strFiledDel);
					sw.WriteLine(P.PS.bFullForm.ToString());
					sw.WriteLine(P.PS.LocBox.PerOffLeft.ToString());
					sw.WriteLine(P.PS.LocBox.PerOffTop.ToString());
					sw.WriteLine(P.PS.LocBox.PerOffRight.ToString());
					sw.WriteLine(P.PS.LocBox.PerOffBottom.ToString());

					// The .Def file is written only when the plot's database opens, but the plot's
					// name and settings lines are listed regardless; RestorePlotForm drops any
					// plot whose definition does not restore.
					if (P.OpenDb(false))
					{
						P.GetSelections();
						strFiled = strBaseFile + ".Def" + IPlt.ToString();
						P.SavePlotDef(strFiled, bHoldName);
					}
				}


				// save form definition

				string sFormFileCut = fMain.CF.GrpPlt.sFormFile.Replace(strDir, "");

				// The name written comes from fMain.CF's group, not from this instance's
				// sFormFile.
				sw.WriteLine(sFormFileCut);
				sw.Close();
				// With bHoldName set, fPlot records IChgPos as its last saved position.
				if (bHoldName)
					fPlot.LastSavePlot	= fPlot.IChgPos;
			}
			catch
			{
				// Any failure, including a file that cannot be opened, is only reported by a
				// message.
				MessageBox.Show("Problem Writing Savefile: " + strFile);
			}
		}  // sFileSave

		#endregion "SavePlotForm()"

		//==========================================================================
		// RestorePlotForm()
		//==========================================================================
		// This code retrieves the plot file name of the Plot form and each Plot belonging to the 
		// Plot form.
		// See   SavePlotForm()   for further remarks.
		//==========================================================================
		#region "RestorePlotForm()"

		public bool RestorePlotForm(ref string strFile, bool bRestoreFromMenu)
		{
			// Rebuilds the plots from a .pff written by SavePlotForm. Existing grids are removed
			// and the list is cleared. For each listed plot, NewPlot(3, 0) adds a plot without
			// prompting and its .Def file is restored. Returns false on an unreadable file, on a
			// count giving no plots, or when a failing plot cannot be deleted, in which case the
			// form is removed.
			int IPlt;
			int I = 0;
			string strFileA;
			string strFormFile;
			StreamReader sr = null;
			try
			{
				// Set first so the next DrawPlots redraws even if the restore stops partway.
				bFormChanged	= true;
				sr = new StreamReader(strFile);
				strFileA = sr.ReadLine();


				foreach (BasePlot P in this.Plots)
				{
					if (P.PM.IPTy == PlotTypeCode.Grid)
						((GridPlot) P).RemoveGrid();
				}

				Plots.Clear();
				// Numbering restarts, so restored plots get IPlt 1, 2 and so on in file order; a
				// plot dropped below still uses up its number.
				fPlot.NPltsMade = 0;
				// The first line is the plot count; a non-numeric line throws and is reported as
				// an invalid file.
				I = Convert.ToInt32(strFileA);
				for (IPlt = 0; IPlt < I; IPlt++)
				{
					NewPlot(3, 0);
					strFileA = sr.ReadLine();
					// A name without a drive (nor a Linux root) is taken as relative to the default folder.
					if (!strFileA.Contains(":") && !strFileA.StartsWith("/"))
						strFileA = fMain.Pref.DefSFDir.AddBackSlash() + strFileA;

					fMain.CP.PM.strSaveFile = strFileA;




					// The five settings lines are applied only when the .Def file restores, and
					// skipped otherwise.
					if (fMain.CP.RestorePlotDef(ref fMain.CP.PM.strSaveFile))
					{
						// reset the Datbase Type menu item to reflect the Restored PDF
						fMain.CnvtPlotTo(fMain.CP , fMain.CP.PS.ICnvtToIPTy);

						// Read in the order SavePlotForm writes them: bFullForm, then left, top,
						// right and bottom.
						fMain.CP.PS.bFullForm = System.Convert.ToBoolean(sr.ReadLine());
						fMain.CP.PS.LocBox.PerOffLeft = System.Convert.ToDouble(sr.ReadLine());
						fMain.CP.PS.LocBox.PerOffTop = System.Convert.ToDouble(sr.ReadLine());
						fMain.CP.PS.LocBox.PerOffRight = System.Convert.ToDouble(sr.ReadLine());
						fMain.CP.PS.LocBox.PerOffBottom = System.Convert.ToDouble(sr.ReadLine());
					}
					else
					{
						// Skipping these lines keeps the reader aligned on the next plot's name
						// line.
						for (int K = 0; K < 5; K++)
							sr.ReadLine();
						// DeleteCurrentPlot refuses when this is the only plot, so if the first
						// listed plot fails, the whole form is removed.
						if (!DeleteCurrentPlot(false))
						{
							fMain.RemoveForm(fMain.CF, true);
							sr.Close();
							return false ;
						}
					}
				}

				if (this.Plots.Count == 0)
					return false;

				//-------------------------
				// Get Plot Form Definition
				//-------------------------
				strFormFile = sr.ReadLine();
				// A file with no final line keeps the current sFormFile.
				if (strFormFile != null)
					sFormFile = strFormFile;

				sFormFileSrc = sFormFile;
				// sFormFileSrc holds the full path; a name with neither a colon nor a leading
				// slash gets the default folder in front.
				if (! sFormFileSrc.Contains(":") && !sFormFileSrc.StartsWith("/"))
					sFormFileSrc = fMain.Pref.DefSFDir.AddBackSlash() + sFormFileSrc;


				// The last plot becomes fMain.CP.
				fMain.CP = GetPlot(this.Plots.Count - 1);

			}
			catch 
			{
				if (sr != null) sr.Close();
				MessageBox.Show(strFile + " is not a valid Form Definition File.");
				return false;
			}

			sr.Close();

			return true;

		}  // sFileRsetorePlotForm
		#endregion "RestorePlotForm()"

		#endregion "File Commands"
		//==========================================================
		#region "PrmtForFormInfo()"

		public bool PrmtForFormInfo(ref int IOpenType, ref int IDatabaseType)
			// Display the Open dialog. 
			// IOpenType = 0:  No Plot selected, 
			//				IOpenType =  1. New plot from the database chosen.
			//				IOpenType =  2. New plot from the Dafaults. 
			//				IOpenType =  3. Restore Plot Form from a previous save.
			// IDatabaseType = 1. Plot from Box File
			//				IDatabaseType = 2. Plot from AccessIcal File
			//				IDatabaseType = 3. Restore Plot Form from a previous save. Will have an assigned DBType
		{

			// Open type 0 asks through frmOpen, which is set up with IFormSetup 2 when no .pff
			// exists. Types 1 and 2 create a plot through NewPlot, type 3 restores a chosen .pff,
			// and any other type returns false. Both arguments are ref, so the caller sees the
			// choices made in the dialog, and a database type of 0 becomes 1.
			if (IDatabaseType == 0)
				IDatabaseType = 1;

			if (IOpenType == 0)
			{
				frmOpen i_frmOpen;   // (.NET)
				i_frmOpen	= new frmOpen(fMain);

				if (! PffFilesExist())
					i_frmOpen.IFormSetup = 2;

				i_frmOpen.ShowDialog();   // (.NET)
				IOpenType		= i_frmOpen.IOpenType;
				IDatabaseType	= i_frmOpen.IDatabaseType;
			}
		
			if (IOpenType == 1)
				return NewPlot(1, IDatabaseType);

			else if (IOpenType == 2)
				return NewPlot(2, IDatabaseType);

			else if  (IOpenType == 3)
			{
				MDGenSubs.GSubs.GetFileName(ref fMain.Pref.DefSFDir, ref sFormFile, 
					"Select the Form Definition File.", 
					"(*.pff)|*.pff|All Files (*.*)|*.*");

				// An empty choice removes the plot form fMain.CF and reports failure.
				if (sFormFile.Length == 0)
				{
					fMain.RemoveForm(fMain.CF, false);
					return false;
				}

				// sFormFile is passed by ref, and bRestoreFromMenu is true.
				return RestorePlotForm(ref sFormFile, true);
			}

			return false;
		}
		#endregion "PrmtForFormInfo()"

		//==========================================================
		public bool PffFilesExist() 
		{
			// Looks for any .pff in DefSFDir by passing a wildcard pattern to GSubs.Exist.
			string sDir  = fMain.Pref.DefSFDir;
			if (!sDir.EndsWith("\\"))
				sDir += "\\";

			return MDGenSubs.GSubs.Exist(sDir + "*.pff");
		}

	}  // class
}  // namespace
