using System;
using ChartItDB;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MDA;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using MDGenSubs;

namespace MDAccess
{
  public partial class BasePlot
  {
    //
    // Module Name:  MDAccessSubs.bas
    //
    // Module containing funtions and subroutines used for plotting
    //
    //  clsMDAccess           RemPtNos                    GetDataFromFile
    //  CnvtNumberJulianTime  GenerateXAxisValues         RePaint
    //  CnvtStrInfoJulianTime DPlaces                     ScaleIAtDimNo1OnlyScale1
    //  CnvtJulianTimeString  DPlacesReact                ValueOfIAtDimNo1OnlyScale1
    //  AcsCnvtStrDateTime    DPlacesString               ScaleIAtDimNo1OnlyScale2
    //  CalcSizes             DPlacesReactString          ValueOfIAtDimNo1OnlyScale2
    //  CalcFactors           DPlaces20                   ScaleIAtDimNo1FirstScale1
    //  WidthPlotAreaAllFacets FormatNumPPPercent         ValueOfIAtDimNo1FirstScale1
    //  RightPlotArea2        FormatNumYPercent           ScaleIAtDimNo1FirstScale2
    //  CalculateCharAtRowCol Formatnumypercentreact      ValueOfIAtDimNo1FirstScale2
    //  MPolygon              formatnumyreact2            SizeTriangle1
    //  IGetColorNumber       FormatnumNPercentReactYMax  SizeTriangle2
    //  StrD                  FormatnumNPercentReactBase  TransparentColor
    //  StrD_MPPE             FormatNumXPercentreact      ShadeColorWide
    //  Str_vData             FormatnumpPercentreact      FormatNumberIDim2
    //  Str_vData_MPPE        FormatnumetPercentreact     GetXYAtIXiJYi
    //  Str_vData_NDP         Dpoints                     ShowXYAtIXiJYi
    //  StrD_Scale            DLines                      MaxJTS
    //  SetNumDecPlaces       DLines4                     iMaxJTS
    //  Set_D_VectorL         DOneLine                    IColOrd
    //  Set_I_Vector          DOneLine4                   AIJYi
    //  SaveLastPlotSettings  DTextuEtext                 AIJXi
    //  RestoreLastPlotSettings DFont                     AIJXiFirst
    //  SavePlotDef           DPoints1                    AIJXiLast
    //  SavePlotDefEtExtents  DPoints2                    IGetDsTitleOrder
    //  RestorePlotDef        DPoints3                    ITextAreaEdgeJinD3
    //  IWValidDefFileRevNo   DVPoints                    ITextAreaEdgeIinD2
    //  PrmtForPlotInfo       DVPoints1                   ITextAreaEdgeJinD1
    //  Restore_Defaults      DVPoints2                   ITextAreaEdgeIinD1
    //  IGetPlotRecord        DVPoints3                   ITextAreaEdgeIinD3
    //  SetupJetIGraph        DPointsWShiftMain           ITextAreaEdgeJinD2
    //  CheckForSingleYSeries DPointsWShift               CheckOverlap2
    //                        DPointsWShiftMain2          ISkipETangle
    //                        WidthPA1                    TextAngle
    // 
    // Note:  Most of these functions have additional variations used for plots that have JitBox.Type = ExtentsType
    //
    //               'none', 'desc', 'ext', 'et', 'ple', 'wcal', 'date'
    //
    //

    // This procedure draws the filled polygon on the plot given the vertices, line color, filling color, and shading color
    //6.9.16 Added ImageFile
    public void MPolygon(int N, ref Point[] Pnts, Pen mPen, Color mcolor, int IFill, int IShade, Color cShadeto, int IShadeDirection, string ImageFile)
    {
      Brush mBrush;
      Point[] mPnts = new Point[N];
      Point PBeg, PEnd;                                        // Point for start and end of gradient fill
      int MinX = 0, MinY = 0, MaxX = 0, MaxY = 0;

      //
      // Note:  Pnts(I,1) gives the x value for Ith Point
      //        Pnts(I,2) gives the Y Value for Ith Point
      //
      if (PS.bLayerFillTypes == true) // go with mBrush type
        mBrush = this.mBrush;
      else // assume we go with color...
        mBrush = new SolidBrush(mcolor);
      // Pnts is read from index 1 to N while mPnts is filled from 0 to N-1, so Pnts must hold at
      // least N+1 entries. Each vertex is shifted by the plot area's left/top offset into bitmap
      // coordinates.
      for (int I = 1; I <= N; I++)
      {
        mPnts[I - 1].X = PS.LocBox.ILeft + Pnts[I].X;
        mPnts[I - 1].Y = PS.LocBox.ITop + Pnts[I].Y;
        // On the first vertex the min/max values are taken unconditionally. Their starting value
        // of 0 would otherwise win for coordinates that are all positive or all negative.
        if (I == 1 || mPnts[I - 1].X < MinX)    // first time through or keep smallest
          MinX = mPnts[I - 1].X;
        if (I == 1 || mPnts[I - 1].Y < MinY)
          MinY = mPnts[I - 1].Y;
        if (I == 1 || mPnts[I - 1].X > MaxX)   // keep biggest
          MaxX = mPnts[I - 1].X;
        if (I == 1 || mPnts[I - 1].Y > MaxY)
          MaxY = mPnts[I - 1].Y;
      }

      // Fill in the polygon with the appropriate fill type and color
      if (IFill == 1)
      {
        // set up the brush
        if (IShade == 1)
        {
          switch (IShadeDirection)
          {
            // Each case picks gradient end points on the bounding box of the shifted vertices.
            // Horizontal runs from bottom to top, vertical from left to right, and the diagonals
            // run corner to corner.
            case 1: // Horizontal
              PBeg = new Point(MinX, MaxY);
              PEnd = new Point(MinX, MinY);
              break;
            case 2: // Vertical
              PBeg = new Point(MinX, MinY);
              PEnd = new Point(MaxX, MinY);
              break;
            case 3: // Downward diagonal
              PBeg = new Point(MinX, MaxY);
              PEnd = new Point(MaxX, MinY);
              break;
            case 4: // Upward diagonal
              PBeg = new Point(MaxX, MaxY);
              PEnd = new Point(MinX, MinY);
              break;
            default: // none
              PBeg = new Point(MinX, MaxY);
              PEnd = new Point(MinX, MinY); // set as horizontal
              break;
          }

          // With layer fill types the shared brush from the class is always kept, so no gradient
          // replaces it.
          if (PS.bLayerFillTypes == false)
          {
            // A gradient needs two distinct end points. A polygon whose bounds collapse to a
            // single point, or to a line along the shading axis, keeps the solid or layer brush
            // instead.
            if (!(PBeg.Equals(PEnd))) // Still desiring fill: Otherwise we get system error: -2147024809 (80070057 Hex): Parameter is incorrect.
            {
                mBrush = new System.Drawing.Drawing2D.LinearGradientBrush(PBeg, PEnd, mcolor, cShadeto);
            }
          }

        }

        // An image fill overrides every brush chosen above, but only when image fills are enabled,
        // the dimension on axis 1 has an image location field, and a file name was passed.
        Image fillImage = null;
        if ((PS.bUseImagePPFill) && (MD.DB.DimTables[PS.IAxisDim[1]].Image_LocationFieldPos > 0) && (ImageFile.Length > 0))
        {
          fillImage = Bitmap.FromFile(ImageFile);
          mBrush = new TextureBrush(fillImage);
        }

        PS.PlotObj.FillPolygon(mBrush, mPnts);
        if (fillImage != null)
        {
          mBrush.Dispose();
          fillImage.Dispose();
        }
      } // IFill <> 0

      // The outline is drawn after the fill so that the fill does not cover the border. It is also
      // drawn when IFill is not 1.
      PS.PlotObj.DrawPolygon(mPen, mPnts);
    } // MPolygon


    public int IGetColorNumber(int IPPNumber)
    {
      int IGetColorNumber; 
      if (PS.bUseFillTypes == true)
      {
        if (PS.bFillTypesBlack == true)
        {
          // Fill types drawn all in black use colour 0 for every plot part, whatever the colour
          // order.
          IGetColorNumber = 0;
          return IGetColorNumber;
        }
      }
      // Maps any positive IPPNumber onto 1..NColors, wrapping round, so with NColors = 6 plot part
      // 7 takes colour slot 1 and part 12 takes slot 6. A remainder of 0 becomes NColors because
      // IColorOrd is used from index 1. NColors of 0 throws on the modulo.
      int IX1 = IPPNumber % PS.NColors;
      if (IX1 == 0)
        IX1 = PS.NColors;
      IGetColorNumber = PS.IColorOrd[IX1];
      return IGetColorNumber;              
    }

    public string StrD(double v)
    {
      return StrD(v, GetNumDecPlaces(v, 0, 0, 0));
    }

    public void SetNumDecPlaces()
    {
      //Set NDecPlcScale1 and NDecPlcScale2
      

      int JE;
      int MaxNDP = 0;

      if (PS.IDecPlcMeth == 1)
      {
        // Method 1 uses 0 decimal places when either the maximum or the magnitude of the minimum
        // exceeds 100, otherwise 2. For example, max 99.5 with min -101 gives 0.
        if (dblDataMaxValu > 100 || Math.Abs(dblDataMinValu) > 100)
          PS.NDecPlcScale1 = 0;
        else
          PS.NDecPlcScale1 = 2;
        if (dblDataMaxValu2 > 100 || Math.Abs(dblDataMinValu2) > 100)
          PS.NDecPlcScale2 = 0;
        else
          PS.NDecPlcScale2 = 2;
        return;
      }
      else if (PS.IDecPlcMeth == 3)
      {
        // Here check which scale matters...
        if ((PS.IDPDim == PS.IAxisDim[1]) || PS.IDPDim == PS.IAxisDim[2])
        {
          PS.NDecPlcScale1 = 0; PS.NDecPlcScale2 = 0;

          // Unless the scale is SingleXY, both scales share the largest decimal count found among
          // the selected labels of the decimal-place dimension.
          if (PS.IScale != ScaleCode.SingleXY) // All Only Scale1
          {
            // Just choose the biggest of the DPlace Dimension Labels
            for (JE = 1; JE <= Nse(PS.IDPDim); JE++)
            {
              MaxNDP = Math.Max(MaxNDP, NDP(MD.IseDBP(JE, PS.IDPDim)));
            }
            PS.NDecPlcScale1 = MaxNDP;
            PS.NDecPlcScale2 = MaxNDP;
          }
          else // Single Scales
          {
            if (PS.IDPDim == PS.IAxisDim[1])
            {
              for (JE = 1; JE <= Nse(PS.IDPDim); JE++)
              {
                // Under single scales each selected element adds to the count of scale 2 or scale
                // 1, depending on which scale it is plotted against. The element index goes in the
                // first argument of IsScale2 for axis 1 and in the second for axis 2.
                if (IsScale2(JE, 1) == true)
                {
                  PS.NDecPlcScale2 = Math.Max(PS.NDecPlcScale2, NDP(MD.IseDBP(JE, PS.IDPDim)));
                }
                else
                {
                  PS.NDecPlcScale1 = Math.Max(PS.NDecPlcScale1, NDP(MD.IseDBP(JE, PS.IDPDim)));
                }
              }
            }
            else if (PS.IDPDim == PS.IAxisDim[2])
            {
              for (JE = 1; JE <= Nse(PS.IDPDim); JE++)
              {
                if (IsScale2(1, JE) == true)
                {
                  PS.NDecPlcScale2 = Math.Max(PS.NDecPlcScale2, NDP(MD.IseDBP(JE, PS.IDPDim)));
                }
                else
                {
                  PS.NDecPlcScale1 = Math.Max(PS.NDecPlcScale1, NDP(MD.IseDBP(JE, PS.IDPDim)));
                }                    
              }
            }
          }
        }
        else // Check database Value string info
        {
          // default for ordinal dimension along scale 1
          PS.NDecPlcScale1 = NDP(IEP[PS.IDPDim]);
          // When the decimal-place dimension is on neither axis 1 nor axis 2, both scales take the
          // count of its current element.
          PS.NDecPlcScale2 = NDP(IEP[PS.IDPDim]);
        }

      }
      
    }

    public string StrD(double v, int NDecPlaces)
    {
      string StrD = "";
      
      // Only 0 to 4 decimal places are formatted. Any other count returns an empty string.
      switch (NDecPlaces)
      {
        case 0:
          // The trailing "." with no digits after it rounds to a whole number with group
          // separators, so 1234.6 becomes "1,235".
          StrD = v.ToString("###,###,###,##0.");          
          break;
        case 1:
          StrD = v.ToString("###,###,###,##0.0");          
          break;
        case 2:
          StrD = v.ToString("###,###,###,##0.00");          
          break;
        case 3:
          StrD = v.ToString("###,###,###,##0.000");          
          break;
        case 4:
          StrD = v.ToString("###,###,###,##0.0000");          
          break;
      }
      return StrD;          

    }

    public string Str_vData(int J, int I)
    {
      string Str_vData = "";
      Str_vData = StrD(vData[J, I], GetNumDecPlaces(vData[J, I], 0, J, I));
      Str_vData = AddTTC(Str_vData, J, I, 0);
      return Str_vData;
    }

    public string Str_vData_NDP(int J, int I, int NFactor) 
    {
      string Str_vData_NDP;
      // A positive NFactor forces whole numbers, so the chosen decimal places are ignored.
      if (NFactor > 0)
        Str_vData_NDP = StrD(vData[J, I], 0);
      else
        Str_vData_NDP = StrD(vData[J, I], GetNumDecPlaces(vData[J, I], 0, J, I));
      Str_vData_NDP = AddTTC(Str_vData_NDP, J, I, 0);
      return Str_vData_NDP;
    }

    public string StrD_Scale(double SclVal, int NDecPlaces, int IScale)
    {
      string StrD_Scale = "";
      StrD_Scale = StrD(SclVal, NDecPlaces);
      if (PS.bTTCScalesAlso == true)
      {
        // The label suffix is added to scale values only when the setting asks for it. Data values
        // in Str_vData always get it.
        StrD_Scale = AddTTC(StrD_Scale, 0, 0, IScale);
      }
      return StrD_Scale;
    }

    
    // This subroutine sets up the graphics object for the plot and does other stuff as well.
    public void SetupJetIGraph(string strPageElement)
    {
      // The graphics object is created from the current bitmap, so the bitmap must be assigned
      // before this call.
      PS.PlotObj = Graphics.FromImage(PS.myBitmap);

      SetDimAssociatedArrays();

      Cursor.Current = Cursors.WaitCursor;

      // Here we setup the dimensions to take on their default values...
      fMain.CP = this;
      PS.MD = this.MD; // uses pointer

      // Each dimension starts on the axis with its own number, for example dimension 2 on axis 2,
      // so that IAxisDim and IDimAxis are inverses.
      for (int I = 1; I <= MD.NDim; I++)
      {
        PS.IAxisDim[I] = I; // xDim, yDim, zDim default assignment
        PS.IDimAxis[I] = I;
      }
      // Scatter and CET plots want to make sure there is a well defined scale 2 in dim 2
      if (PS.MD.Nse(PS.IAxisDim[2]) != 2)
      {
        // The element count is forced to 2 only when the database has at least 2 elements, so a
        // smaller dimension is left alone.
        if (PS.MD.DBG.NElmt(PS.IAxisDim[2]) >= 2)
        {
          if (PM.IPTy == PlotTypeCode.Scatter || PM.IPTy == PlotTypeCode.CET)
          {
            PS.MD.NseSet(PS.IAxisDim[2], 2);
          }
        }
      }

      //  Bubble Specific Adjustments
      if (PS.MD.Nse(PS.IAxisDim[2]) != 3)
      {
        // Bubble plots need 3 selected elements in dimension 2, for example x, y and size, and the
        // same availability check applies.
        if (PS.MD.DBG.NElmt(PS.IAxisDim[2]) >= 3)
        {
          if (PM.IPTy == PlotTypeCode.Bubble)
            PS.MD.NseSet(PS.IAxisDim[2], 3);
        }
      }

      // This is a language/internationalization page artifice. The user will want
      // The first "Element:" followed by a colon to appear first page.
      if (strPageElement.ToLower() != "none")
      {
        for (int J = 1; J <= MD.Nse(PS.IAxisDim[3]); J++)
        {
          if (MD.Etit(J, 3) == strPageElement)
          {
            for (int I = 1; I <= Nse(3); I++)
            {
              // Rotates the page selections so that the matching element J comes first and the
              // rest follow in order, wrapping at NElmt(3). For example, with J = 3, 3 selected
              // and NElmt(3) = 4, the selections become 3, 4, 1.
              MD.IseSet(I, 3, ((J + I - 2) % NElmt(3)) + 1);
            }
          }
        }
      }

      IX_Chk();
    }

    // Subroutine Prompts user for plot related information such as
    // open database, open plot definition file, or
    // restore most recent plot settings.
    //
    // This subroutine is used by both AutoPlots and MDAccess
    public bool PrmtForPlotInfo(int IOpenTypeI, int IDatabaseTypeI)
    {
      int IOpenType;
      int IDatabaseType;
      
      string strDatabaseFilePathText = "";
      clsDBAccessInfo dbInfo = new clsDBAccessInfo();

      IOpenType = IOpenTypeI;
      IDatabaseType = IDatabaseTypeI;

      if (IDatabaseType == 0)
        IDatabaseType = 1; // MDA Access database

      
      // IX  Selection: 1) Can open MDA database and setup new plot definition 
      //                2) Open saved plot definition file
      //                3) Restore most recent plot definiton
      //                  a) Database and plot settings may be changed after restoring.
      //



      if (IOpenType == 0)
      {
        frmOpen frm = new frmOpen(fMain);
        //
        // Set the IFormSetup
        //
        frm.IFormSetup = 1;

        frm.ShowDialog();

        // An open type of 0 after the dialog means it was closed without a choice.
        if (frm.IOpenType == 0)
          return false;
        IOpenType = frm.IOpenType;
        IDatabaseType = frm.IDatabaseType;
      }

      if (IOpenType == 1)
      {
        //
        // Open existing Plot Definition Database
        //

        if (IDatabaseType == 1) // MDA Access database
        {
          PM.DBI.IDatabaseType = IDatabaseType;
          // Retrieve Database Information obtain database path
          strDatabaseFilePathText = fMain.Pref.DefMDADBI.strDbFile;
          GSubs.GetFileName(ref fMain.Pref.DefMDA_DB_Dir, ref strDatabaseFilePathText, "Select the MDA Access Database.", "(*.mdb)|*.mdb|All Files (*.*)|*.*");
          // An empty path means the file dialog was cancelled.
          if (strDatabaseFilePathText.Length == 0)
          {
            return false;
          }
          PM.DBI.strDbFile = strDatabaseFilePathText;
        }
        else if (IDatabaseType == 2) // MDA SQL Server database
        {
          PM.DBI.IDatabaseType = IDatabaseType;
          if (fMain.GetSSDatabase(ref PM.DBI) == false)
            return false;
        }
        else if (IDatabaseType == 3) // Create MDA SQL Server database
        {
          dbInfo.strServer = fMain.Pref.DefSDSDBI.strServer; // Follow the default for SQL
          if (fMain.Pref.bUseDefSqlDataSource) fMain.Pref.DefSDSDBI.CopyTo(dbInfo);

          if (fMain.CreateNewMDA(ref dbInfo))
          {
            PM.DBI = dbInfo;

            // Creating a new database both opens it and sets up the plot, so the shared database
            // setup further down is skipped.
            return (fMain.OpenMDASetupPlot(false));
            // not showing default settings
            // but creating the new databse worked so we should be set to go....
          }
          return (false);
        }
        else if (IDatabaseType == 4) // Create CIDB SQL Server database
        {
          if (fMain.Pref.bUseDefSqlDataSource) fMain.Pref.DefSDSDBI.CopyTo(PM.DBI);
          PM.DBI.IsMDA = false;
          if (fMain.GetSqlDataSource(ref PM.DBI) == false) return false;
          PM.DBI.CopyTo(fMain.CIDBCreator.DBI); 
          fMain.CIDBCreator.CIS = new clsCIDBSelections();
          fMain.CIDBCreator.DBClear();
          if (fMain.CIDBCreator.PresentSelectionMenu(false) == false) return false;
          return (fMain.LoadCIDB(false,fMain.CF));
        }


        // Only the Access and existing SQL Server choices reach this point. The create choices
        // above have already returned.
        if (OpenDb(true) == false)
          // Open Database and read parameters
          return false;

        SetDimAssociatedArrays();


        if (SelectPlotType() == false)
          return false;


        SelectElements(1);


        SetSelections();
        Initial_AxisDimAssign();

        return true;
      }
      else if (IOpenType == 2)
      {

        //
        // Option of open a saved plot definition
        GSubs.GetFileName(ref fMain.Pref.DefSFDir, ref PM.strSaveFile, "Select the Plot Definition File.", "(*.Def)|*.Def|All Files (*.*)|*.*");

        if (PM.strSaveFile.Length == 0)
          return (false);
        // A definition that fails to restore falls through to return false.
        if (RestorePlotDef(ref PM.strSaveFile))
        {
          //
          // Finally we call for conversion to the original graph type if necessary.
          //
          fMain.CnvtPlotTo(fMain.CP, fMain.CP.PS.ICnvtToIPTy);

          return true;
        }
      }

      return false;
    }

    // This subroutine sets up the plot settings with their default values.
    private void Set_Restore_Defaults()
    {
      // 						Setup PS class with defaults.
      PS = new PlotSettings(this);
      PS.MD = this.MD; // uses pointer
      PM.DBI.IsMDA = true;
      PM.DBI.strDatabase = fMain.Pref.DefMDASqlServerDatabase;
      PM.DBI.strServer = fMain.Pref.DefMDASqlServerServer;
      PM.DBI.strDbFile = fMain.Pref.DefMDAAccessDatabase;

      PS.NColors = fMain.NDefColors;
      for (int I = 1; I <= PS.NColors; I++)
        PS.IColorOrd[I] = fMain.IDefColors[I];
      for (int I = 0; I < frmMain.MaxMarkTypes; I++)
        PS.MarkOrd[I] = (I + 1) % frmMain.MaxMarkTypes;
      for (int I = 0; I < frmMain.MaxLineTypes; I++)
        PS.LineTypeOrd[I] = (I + 1) % frmMain.MaxLineTypes;
      for (int I = 0; I < frmMain.MaxFillTypes; I++)
        PS.FillTypeOrd[I] = (I + 1) % frmMain.MaxFillTypes;

      // defaults - we use To show all ppref's are not set options 
      PS.PlotBox.ShadeToColor = Color.White;
      PS.InternalMarginBox.ShadeToColor = Color.LightBlue;
      PS.FrameBox.ShadeToColor = Color.LightGray;
      PS.PlotBox.IShade = 1;
      PS.InternalMarginBox.IShade = 1;
      PS.FrameBox.IShade = 1;
      PS.FrameBox.ITransparent = 1;

      PS.LegendBox.IShade = 0;

      // Stray exceptional cases
      PS.fntTabular.bBackColorTransparent = false;
      PS.fntTabular.bBox = true;
      PS.fntPageHeading.bBox = true;
      PS.fntPageHeading.bBackColorTransparent = false;

      PS.IPalette = 0;
      PS.IWaitAutoRestore = 0;
    }

  } // BasePlot
} // MDAccess
