/*
 * Manages the plot's element selections, axis-to-dimension mapping, page-by-page data reading,
 * per-element formatting lookups and opening of the backing database. Selections live in two
 * places: MD holds the working state (Ise, IseF, Nse), and PS.ISel keeps a per-plot copy.
 * SetSelections copies MD into PS, and GetSelections copies PS back into MD. PS.IAxisDim and
 * PS.IDimAxis are kept as inverse permutations: axes 1 and 2 form the on-page grid, and higher
 * axes are stepped with PS.IX. DataReadAct builds IEP as a position vector and reads each grid
 * cell into vData. Per-element arrays (decimals, factors, trailing text) are 1-based, and slot 0
 * is unused.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MDAccess
{
   public partial class BasePlot
   {

      /// <summary>
      /// Shows the plot-type dialog seeded with the current type. Any result other than Cancel
      /// converts the plot and clears IGotMaxMinForAllPlots so the max/min values are rebuilt. The
      /// dialog is disposed on both paths, and the method returns true only when a conversion
      /// happened.
      /// </summary>
      public bool SelectPlotType()
      {
         PlotType PT = new PlotType(PM.IPTy, fMain);
         if (PT.ShowDialog() != DialogResult.Cancel)
         {
            fMain.CnvtPlotTo(this, PT.NewIPTy);
            PS.IGotMaxMinForAllPlots = 0;
            PT.Dispose();
            return true;
         }
         else
         {
            PT.Dispose();
            return false;
         };
      }

      /// <summary>
      /// Two selection paths. Without MDA, PS.CIS is handed to the creator's menu and read back
      /// only when the menu returns true. SetSelections then snapshots MD into PS.ISel, and the
      /// per-element arrays are resized. With MDA, MD.Present handles dimension IDim, and the
      /// arrays are resized only when calculations were entered. In both cases IX_Chk runs
      /// afterwards, because selection counts may have shrunk below the current page indices.
      /// </summary>
      public void SelectElements(int IDim)
      {
         if (!MD.IsMDA)
         {
            fMain.CIDBCreator.CIS = PS.CIS;
            if (fMain.CIDBCreator.PresentSelectionMenu(false))
            {
               PS.CIS = fMain.CIDBCreator.CIS;
               SetSelections();
               ResetDimAssociatedArrays();
               fMain.PlotChanged("Change Selections");
            };
         }
         else
         {
            int I = 1;
            MD.Present(I, IDim);
            if (MD.EleTabs.bFlagCalcsEntered) { ResetDimAssociatedArrays(); };
         };
         IX_Chk();
         PS.IGotMaxMinForAllPlots = 0;
      }

      /// <summary>
      /// Snapshots MD's ordered selection list into PS.ISel[J], an array of length Nse+1 with slot
      /// 0 unused. For example, selected elements 4, 7 and 9 in dimension 2 give PS.ISel[2] =
      /// {0,4,7,9}.
      /// </summary>
      public void SetSelections()
      {
         int J;
         for (J = 1; J <= NDim(); J++)
         {
            // An empty dimension would leave nothing to index in the loops and data reads. So
            // element 1 is selected by default, setting the count, list slot 1 and the flag for
            // element 1 together.
            if (Nse(J) == 0)
            {
               // was last in dimension, so turn one on by default
               NSESet(J, 1);
               MD.IseSet(1, J, 1);
               MD.IseFSet(1, J, 1);
            };
         };
         for (J = 1; J <= NDim(); J++)
         {
            PS.ISel[J] = new int[Nse(J) + 1];
            for (int I = 1; I <= Nse(J); I++)
            {
               PS.ISel[J][I] = Ise(I, J);
            };
         };
      }

      /// <summary>Get and Update Selections from Plot Settings.</summary>
      public bool GetSelections()
      {
         // Reverse of SetSelections. For each dimension it first clears MD's list and flags, then
         // restores the count, the ordered list and the per-element flag (indexed by element
         // number). Any exception, such as a null PS.ISel[J], is shown to the user and false is
         // returned. Dimensions processed before the failure keep their changes.
         try
         {
            for (int J = 1; J <= NDim(); J++)
            {
               ShortZeroSel(J);
               // Length minus one because slot 0 of each PS.ISel array is unused.
               NSESet(J, PS.ISel[J].Length - 1);
               for (int I = 1; I <= Nse(J); I++)
               {
                  MD.IseSet(I, J, PS.ISel[J][I]);
                  MD.IseFSet(PS.ISel[J][I], J, 1);
               };
            };
            return true;
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
            return false;
         };
      }


      /// <summary>
      /// Steps page indices backward like an odometer over the paged axes, from treatAsOrd up to
      /// NDim. The lowest axis is decremented first; if it stays positive the loop stops, otherwise
      /// that axis wraps to Nse and the next axis borrows. For example, with Nse 3 and 2, IX (1,2)
      /// becomes (3,1). Going back from (1,1) wraps every axis, giving the last page.
      /// </summary>
      public void PrvPlot()
      {
         int J;
         int treatAsOrd = 3;
         // Axes 1 and 2 are always on the page. Grid plots with row or column groups also keep
         // axis 3 on the page, and keep axis 4 too when both are on, so paging starts at axis 4 or
         // 5.
         if (PM.IPTy == PlotTypeCode.Grid)
         {
            if (PS.bColumnGroupsOn && PS.bRowGroupsOn) { treatAsOrd = 5; } else if (PS.bRowGroupsOn || PS.bColumnGroupsOn) { treatAsOrd = 4; };
         };
         for (J = treatAsOrd; J <= NDim(); J++)
         {
            PS.IX[PS.IAxisDim[J]] = PS.IX[PS.IAxisDim[J]] - 1;
            if (PS.IX[PS.IAxisDim[J]] > 0) { break; };
            PS.IX[PS.IAxisDim[J]] = Nse(PS.IAxisDim[J]);
         };
      }

      /// <summary>
      /// Forward odometer. The lowest paged axis is incremented and the loop stops while it is
      /// still within Nse; otherwise the axis resets to 1 and carries to the next. For example,
      /// with Nse 3 and 2, (3,1) becomes (1,2), and (3,2) wraps to (1,1), so the last page is
      /// followed by the first.
      /// </summary>
      public void NxtPlot()
      {
         int J;
         int treatAsOrd = 3;
         if (PM.IPTy == PlotTypeCode.Grid)
         {
            if (PS.bColumnGroupsOn && PS.bRowGroupsOn) { treatAsOrd = 5; } else if (PS.bRowGroupsOn || PS.bColumnGroupsOn) { treatAsOrd = 4; };
         };
         for (J = treatAsOrd; J <= NDim(); J++)
         {
            PS.IX[PS.IAxisDim[J]] = PS.IX[PS.IAxisDim[J]] + 1;
            if (PS.IX[PS.IAxisDim[J]] <= Nse(PS.IAxisDim[J])) { break; };
            PS.IX[PS.IAxisDim[J]] = 1;
         };
      }

      /// <summary>Assign Dimension to Axis.</summary>
      public void AxisDimAssign(int IAx, int IDim)
      {
         // Swaps axis assignments so that IDim lands on IAx, and the dimension that was on IAx
         // moves to IDim's former axis. This keeps IAxisDim and IDimAxis inverse. IAx2 and K must
         // be read before any write. Example: IAxisDim {_,1,2,3}, assigning dimension 3 to axis 1
         // gives IAx2=1 and K=3, resulting in IAxisDim {_,3,2,1}. Every page index is reset to 1,
         // and max/min are marked stale.
         int J, IAx2, K;
         IAx2 = PS.IAxisDim[IAx];
         K = PS.IDimAxis[IDim];
         PS.IAxisDim[IAx] = IDim;
         PS.IDimAxis[IDim] = IAx;
         PS.IAxisDim[K] = IAx2;
         PS.IDimAxis[IAx2] = K;
         for (J = 1; J <= NDim(); J++)
         {
            PS.IX[J] = 1;
         };
         PS.IGotMaxMinForAllPlots = 0;
      }

      /// <summary>Set Initial Dimension Assignments for Axes.</summary>
      public void Initial_AxisDimAssign()
      {
         // IEP slots 1 to 7 are cleared, so IEP needs at least 8 entries.
         int J;
         for (J = 1; J <= 7; J++)
         {
            IEP[J] = 0;
         };
         // Without MDA the mapping is identity. With MDA a reversed permutation is first written
         // directly, so the arrays are consistent before the swaps. Then dimension 2 moves to axis
         // 1 and the last dimension to axis 2. For NDim=3: reversed {3,2,1}, then
         // AxisDimAssign(1,2) gives {2,3,1}, and AxisDimAssign(2,3) leaves it unchanged.
         if (!MD.IsMDA)
         {
            for (J = 1; J <= NDim(); J++)
            {
               AxisDimAssign(J, J);
            };
         }
         else
         {
            for (J = 1; J <= NDim(); J++)
            {
               int IDim = NDim() - (J - 1);
               PS.IAxisDim[J] = IDim;
               PS.IDimAxis[IDim] = J;
            };
            AxisDimAssign(1, 2);
            AxisDimAssign(2, NDim());
         };
      }

      /// <summary>Check that IXs are within Allowable Element Positions.</summary>
      public void IX_Chk()
      {
         int J;
         for (J = 1; J <= NDim(); J++)
         {
            // An out-of-range index is reset to 1, not clamped to the maximum. For example, IX 6
            // with Nse 4 becomes 1.
            if (PS.IX[J] <= 0 || PS.IX[J] > Nse(J)) { PS.IX[J] = 1; };
         };
      }

      /// <summary>Read in Data and Order if Necessary.</summary>
      public void DataReadAct()
      {

         int I, J, K, KK, IMax;
         bool bSorting;
         double X = 0;

         // vData[h, v] is indexed by selected position on axis 1 (h) and axis 2 (v), both 1-based.
         // IDataU is allocated to the same shape.
         vData = new double[Nse(PS.IAxisDim[1]) + 1, Nse(PS.IAxisDim[2]) + 1];
         IDataU = new int[Nse(PS.IAxisDim[1]) + 1, Nse(PS.IAxisDim[2]) + 1];

         bSorting = false;
         // Sort preparation runs only when ISortByTitle is not 3 and either sort is on. vHighD1
         // and vHighD2 start at -MaxDouble so the first value read replaces them. vHighD3 and
         // vHighD4 are allocated but not filled here.
         if (PS.ISortByTitle != 3)
         {
            if (PS.ISortGroups > 0 || PS.ISortPieces > 0)
            {
               bSorting = true;
               vHighD4 = new double[Nse(PS.IAxisDim[4]) + 1];
               vHighD3 = new double[Nse(PS.IAxisDim[3]) + 1];
               vHighD2 = new double[Nse(PS.IAxisDim[2]) + 1];
               vHighD1 = new double[Nse(PS.IAxisDim[1]) + 1];
               for (I = 1; I <= Nse(PS.IAxisDim[2]); I++)
               {
                  vHighD2[I] = -fMain.MaxDouble;
               };
               for (I = 1; I <= Nse(PS.IAxisDim[1]); I++)
               {
                  vHighD1[I] = -fMain.MaxDouble;
               };
            };
         };

         // Image fill is re-derived from the selection flag on every read. It is turned off when
         // the axis-1 dimension table has no image location field (K of 0 or less).
         PS.bUseImagePPFill = PS.bUseImagePPFillSelection;
         if (PS.bUseImagePPFill)
         {
            IMax = PS.IAxisDim[1];
            K = MD.DB.DimTables[IMax].Image_LocationFieldPos;
            Image_Location = new string[Nse(IMax) + 1];
            if (K > 0)
            {
               for (J = 1; J <= Nse(IMax); J++)
               {
                  KK = Ise(J, IMax);
                  Image_Location[J] = MD.EleTabs.get_Item(IMax).GetAtVal(ref KK, ref K);
                  // Paths that do not name an existing file become empty strings.
                  if (!System.IO.File.Exists(Image_Location[J])) { Image_Location[J] = ""; };
               };
            }
            else
            {
               PS.bUseImagePPFill = false;
            };
         };

         // Fills IEP with the database position of the current page element in every dimension.
         // The loops below overwrite only the axis-1 and axis-2 slots for each cell, so the paged
         // dimensions stay fixed during the read.
         for (I = 1; I <= NDim(); I++)
         {
            KK = IseDBP(PS.IX[I], I); // get blocker pos for selected element
            IEP[I] = KK;              // saves element position for this selected element
         };

         for (I = 1; I <= Nse(PS.IAxisDim[2]); I++) // verticals
         {
            KK = IseDBP(I, PS.IAxisDim[2]);
            IEP[PS.IAxisDim[2]] = KK;
            for (J = 1; J <= Nse(PS.IAxisDim[1]); J++)  // horizontal
            {
               KK = IseDBP(J, PS.IAxisDim[1]);
               IEP[PS.IAxisDim[1]] = KK;
               // Reads the value at the full position vector IEP into X.
               MD.DbReadByPos(ref IEP, ref X);
               // The factor is applied before storing, so both the sort highs and the percent
               // conversions see scaled values.
               if (PS.IUseDataFactor != 0) { X = X * GetDataFactor(PS.IUseDataFactor, J, I); };
               vData[J, I] = X;
               if (bSorting)
               {
                  // vHighD2[I] is the maximum across the horizontal elements for vertical I.
                  // vHighD1[J] is the maximum over all verticals, or only the first vertical when
                  // ISortPiecesOnGroup1 is nonzero.
                  if (X > vHighD2[I]) { vHighD2[I] = X; };
                  if (X > vHighD1[J])
                  {
                     if (PS.ISortPiecesOnGroup1 == 0 || I == 1) { vHighD1[J] = X; };
                  };
               };
            };
         };
         // Percent of plot group takes precedence; percent of page applies only when group percent
         // is off.
         if (PS.bPercentOfPlotGroupPlot)
         {
            DataPercentOfPlotGroupPlot();
         }
         else
         {
            if (PS.bPercentOfPagePlot)
            {
               DataPercentOfPagePlot();
            };
         };
      } // DataReadAct

      // Convert data from dollars to % of total dollars for page.
      public void DataPercentOfPagePlot()
      {
         // Two passes over the page. The first sums only the positive cells; the second rescales
         // every cell to a percent of that sum, so negative cells become negative percents.
         // Example: 20, 30, -10 gives a total of 50 and results 40, 60, -20. With no positive
         // cells, every cell becomes 0.
         double cTotal = 0;
         int I, J;
         for (J = 1; J <= Nse(PS.IAxisDim[2]); J++)
         {
            for (I = 1; I <= Nse(PS.IAxisDim[1]); I++)
            {
               if (vData[I, J] > 0) { cTotal = cTotal + vData[I, J]; };
            };
         };
         for (J = 1; J <= Nse(PS.IAxisDim[2]); J++)
         {
            for (I = 1; I <= Nse(PS.IAxisDim[1]); I++)
            {
               if (cTotal > 0) { vData[I, J] = vData[I, J] / cTotal * 100; } else { vData[I, J] = 0; };
            };
         };
      }

      /// <summary>
      /// Same as the page version, but each vertical column v is totalled and scaled separately.
      /// For example, a column of 1 and 3 becomes 25 and 75.
      /// </summary>
      public void DataPercentOfPlotGroupPlot()
      {
         double cTotal;
         int I, J;
         for (J = 1; J <= Nse(PS.IAxisDim[2]); J++)
         {
            cTotal = 0;
            for (I = 1; I <= Nse(PS.IAxisDim[1]); I++)
            {
               if (vData[I, J] > 0) { cTotal += vData[I, J]; };
            };
            for (I = 1; I <= Nse(PS.IAxisDim[1]); I++)
            {
               if (cTotal > 0) { vData[I, J] = vData[I, J] / cTotal * 100; } else { vData[I, J] = 0; };
            };
         };
      }

      // Use if Using a Data Factor to calc effective factor
      public double GetDataFactor(int IUseDataFactor, int J_PP, int I_PG)
      {
         // The mode is taken from PS.IUseDataFactor. Mode 1 gives one global factor. Mode 2 picks
         // the scale-2 or scale-1 factor per cell. Mode 3 looks up the element's factor at IEP's
         // slot for IDataFactorDim, which during DataReadAct holds the current cell's position
         // even when that dimension is on axis 1 or 2. Any other mode yields 1.0.
         if (PS.IUseDataFactor == 1) { return PS.DataFactor; } else if (PS.IUseDataFactor == 2) { if (IsScale2(J_PP, I_PG)) { return PS.DataFactorScale2; } else { return PS.DataFactorScale1; }; } else if (PS.IUseDataFactor == 3) { return DataFactor(IEP[PS.IDataFactorDim]); };
         return 1.0D;
      }

      public string AddLeadingOrTrailing(bool bLeading, string tmp, string TTC)
      {
         if (bLeading) { return TTC + tmp; } else { return tmp + TTC; };
      }

      /// <summary>Add Trailing or Leading Tth Character.</summary>
      public string AddTTC(string tmp, int J_PP, int I_PG, int IScale)
      {
         // Percent plots with the override set get "%" appended, regardless of ITTC.
         if (PS.bPercentOfPagePlot || PS.bPercentOfPlotGroupPlot)
         {
            if (PS.bTTCPercentPlotOverride) { return tmp + "%"; };
         };
         // ITTC 0 adds nothing, 1 uses one string for all values, 2 chooses by scale, and 3
         // chooses by element of ITTCDim. Any other value returns the text unchanged.
         if (PS.ITTC == 0) { return tmp; };
         if (PS.ITTC == 1) { return AddLeadingOrTrailing(PS.bTTCAllLeading, tmp, PS.strTTCAll); }; // all plots
         if (PS.ITTC == 2) { // by scale, need to find which scale at this element
            // An IScale of 0 means the scale is worked out from the cell with IsScale2. Otherwise
            // 2 selects scale 2 and any other value selects scale 1.
            if (IScale == 0)
            {
               if (IsScale2(J_PP, I_PG)) { return AddLeadingOrTrailing(PS.bTTCScale2Leading, tmp, PS.strTTCScale2); } else { return AddLeadingOrTrailing(PS.bTTCScale1Leading, tmp, PS.strTTCScale1); };
            }
            else
            {
               if (IScale == 2) { return AddLeadingOrTrailing(PS.bTTCScale2Leading, tmp, PS.strTTCScale2); } else { return AddLeadingOrTrailing(PS.bTTCScale1Leading, tmp, PS.strTTCScale1); };
            };
         };
         if (PS.ITTC == 3)
         { // by dimension
            // The element position for ITTCDim comes from J_PP when that dimension is on axis 1,
            // from I_PG when it is on axis 2, and otherwise from IEP, the current page position. A
            // nonzero IScale falls back to the scale strings.
            if (IScale == 0)
            {
               if (PS.IAxisDim[1] == PS.ITTCDim)
               {
                  return AddLeadingOrTrailing(PS.bTTCDimLeading, tmp, TTCDim(MD.IseDBP(J_PP, PS.ITTCDim)));
               }
               else
               {
                  if (PS.IAxisDim[2] == PS.ITTCDim)
                  {
                     return AddLeadingOrTrailing(PS.bTTCDimLeading, tmp, TTCDim(MD.IseDBP(I_PG, PS.ITTCDim)));
                  }
                  else
                  {
                     return AddLeadingOrTrailing(PS.bTTCDimLeading, tmp, TTCDim(IEP[PS.ITTCDim]));
                  };
               };
            }
            else
            {
               if (IScale == 2)
               {
                  return AddLeadingOrTrailing(PS.bTTCScale2Leading, tmp, PS.strTTCScale2);
               }
               else
               {
                  return AddLeadingOrTrailing(PS.bTTCScale1Leading, tmp, PS.strTTCScale1);
               };
            };
         };
         return tmp;
      }

      /// <summary>
      /// Methods 1 and 2 return the decimal count by scale. Method 3 returns it per element of
      /// IDPDim, and any other method returns the scale-1 count.
      /// </summary>
      public int GetNumDecPlaces(double Value, int intScale, int J_PP, int I_PG)
      {
         if (PS.IDecPlcMeth == 1 || PS.IDecPlcMeth == 2)
         {
            if (intScale == 0)
            {
               // The cell is consulted only when both indices are positive; otherwise scale 1 is
               // assumed.
               if (J_PP > 0 && I_PG > 0)
               {
                  if (IsScale2(J_PP, I_PG)) { intScale = 2; } else { intScale = 1; };
               }
               else
               {
                  intScale = 1;
               };
            };
            if (intScale == 2) { return PS.NDecPlcScale2; } else { return PS.NDecPlcScale1; };
         }
         else
         {
            if (PS.IDecPlcMeth == 3)
            {
               if (PS.IDPDim == PS.IAxisDim[1])
               {
                  // An index of 0 (no cell on that axis) falls back to the scale counts. An
                  // intScale outside 0 to 2 drops through to the final scale-1 return.
                  if (J_PP == 0)
                  {
                     if (intScale == 1 || intScale == 0) { return PS.NDecPlcScale1; } else if (intScale == 2) { return PS.NDecPlcScale2; };
                  }
                  else
                  {
                     return NDP(MD.IseDBP(J_PP, PS.IDPDim));
                  };
               }
               else
               {
                  if (PS.IDPDim == PS.IAxisDim[2])
                  {
                     if (I_PG == 0)
                     {
                        if (intScale == 1 || intScale == 0) { return PS.NDecPlcScale1; } else if (intScale == 2) { return PS.NDecPlcScale2; };
                     }
                     else
                     {
                        return NDP(MD.IseDBP(I_PG, PS.IDPDim));
                     };
                  }
                  else
                  {
                     // When IDPDim is not on the grid axes, the current page position of that
                     // dimension in IEP is used.
                     return NDP(IEP[PS.IDPDim]);
                  };
               };
            };
         };
         return PS.NDecPlcScale1;
      }

      public string EtitSel(int IEle, int IDim)
      {
         // Converts a selected-position index into an element number before the title lookup. Etit
         // instead takes the element number directly.
         return Etit(Ise(IEle, IDim), IDim);
      }

      public string Etit(int IEle, int IDim)
      {
         return MD.Etit(IEle, IDim);
      }

      public string EDisplay(int IEle, int IDim)
      {
         return MD.Display(IEle, IDim);
      }
      /// <summary>
      /// Uses attribute display text in place of the title when bEleTitAttributes is set. EtitDisp
      /// does the same for a raw element number.
      /// </summary>
      public string EtitDispSel(int IEle, int IDim)
      {
         if (PS.bEleTitAttributes)
         {
            return EDisplay(Ise(IEle, IDim), IDim);
         }
         else
         {
            return EtitSel(IEle, IDim);
         };
      }

      public string EtitDisp(int IEle, int IDim)
      {
         if (PS.bEleTitAttributes)
         {
            return EDisplay(IEle, IDim);
         }
         else
         {
            return Etit(IEle, IDim);
         };
      }

      /// <summary>
      /// Maps the I-th selected position of a dimension to its element number. IseF, by contrast,
      /// is the per-element selected flag.
      /// </summary>
      public int Ise(int IEle, int IDim)
      {
         return MD.Ise(IEle, IDim);
      }

      public void IseSet(int IEle, int IDim, int v)
      {
         MD.IseSet(IEle, IDim, v);
      }


      /// <summary>
      /// Gives the database position of the I-th selected element, as used to build IEP.
      /// </summary>
      public int IseDBP(int IEle, int IDim)
      {
         return MD.IseDBP(IEle, IDim);
      }

      public int Nse(int IDim)
      {
         return MD.Nse(IDim);
      }

      public void NSESet(int IDim, int v)
      {
         MD.NseSet(IDim, v);
      }
      public int NElmt(int IDim)
      {
         return MD.get_NElmtA(IDim);
      }

      public int NDim()
      {
         return MD.NDim;
      }

      public int IseF(int IEle, int IDim)
      {
         return MD.IseF(IEle, IDim);
      }

      public void IsefSet(int IEle, int IDim, int ISet)
      {
         MD.IseFSet(IEle, IDim, ISet);
      }

      public void SetZeroSel(int IDim)
      {
         MD.SetZeroSel(IDim);
      }

      /// <summary>
      /// Each element's flag is cleared before its list slot is zeroed, because the flag index
      /// comes from Ise. Finally the count is set to 0.
      /// </summary>
      public void ShortZeroSel(int IDim)
      {
         int I;
         for (I = 1; I <= Nse(IDim); I++)
         {
            IsefSet(Ise(I, IDim), IDim, 0);
            IseSet(I, IDim, 0);
         };
         NSESet(IDim, 0);
      }

      /// <summary>
      /// MDA sources are dispatched by database type, and other types continue without an open
      /// attempt. Non-MDA sources are rebuilt when the plot has no guid or its guid differs from
      /// MD's. The plot's access info is copied into MD.DBI only after a successful open. In the
      /// limited version an exceeded limit closes the database and returns false.
      /// </summary>
      public bool OpenDb(bool bInform)
      {
         if (PM.DBI.IsMDA)
         {
            if (PM.DBI.IDatabaseType == MDGenSubs.DBAccessType.Microsoft_Access)
            {
               if (!OpenAccessDb(ref PM.DBI, bInform)) { return false; };
            }
            else
            {
               if (PM.DBI.IDatabaseType == MDGenSubs.DBAccessType.SQL_Server)
               {
                  if (!OpenSSDb(ref PM.DBI, bInform)) { return false; };
               };
            };
         }
         else
         {
            if (PM.DBI.strChartItGuid.Length == 0 || MD.DBI.strChartItGuid != PM.DBI.strChartItGuid) { RebuildCIDBA(this); };
         };
         PM.DBI.CopyTo(MD.DBI);
         if (fMain.bLimitedVersion)
         {
            if (LimitedVersionExceedNElmtsNDims()) { return false; };
         };
         return true;
      }

      public bool OpenSSDb(ref MDGenSubs.clsDBAccessInfo DBI, bool bInform)
      {

         string mT;
         int I;

         I = 0;

         // If the same database is already open, it returns at once without reopening. If a
         // different one is open, that one is closed first.
         if (MD.IDbOpen == 1)
         {
            // see if permdef is for same open mdadatabase, if so, then done
            if (MD.DBI.IsSame(DBI))
            {
               fMain.bDBError = false;
               return true;
            }
            else
            {
               fMain.CloseDb(); // was open at different database
            };
         };

         // Server and database joined as the display name used in the failure message.
         mT = DBI.strServer + "\\" + DBI.strDatabase;
         MD.FullName = mT;

         MD.DB = new MDA.clsDatabase(DBI);
         if (!MD.DB.DbExists())
         {
            if (bInform)
            {
               string strTmp = "";
               if (PM.strSaveFile.Length > 0) { strTmp = "Plot Definition File: " + Constants.vbLf + Constants.vbLf + PM.strSaveFile + Constants.vbLf + Constants.vbLf + "accesses" + Constants.vbLf + Constants.vbLf; };
               strTmp = strTmp + "Server: " + DBI.strServer + Constants.vbLf + "Database: " + DBI.strDatabase + Constants.vbLf + Constants.vbLf + "unable to open database.";
               MessageBox.Show(strTmp, "Database does not exist.", MessageBoxButtons.OK, MessageBoxIcon.Information);
               I = 1;
            }
            else
            {
               I = 3;
            };
         };
         if (I == 0)
         {
            MD.DbOpen(MDGenSubs.DBAccessType.SQL_Server, ref I);
            if (I != 0) { // inform if an error opening database occurred
               fMain.Info1(1, "Database Open Problem. ");
            };
         };

         // process the DbOpen results
         if (I != 0)
         {
            // The non-short-circuit & on two bools gives the same result as &&.
            if (I != 2 & bInform)
            {
               mT = "Problem Opening the Database: " + Constants.vbLf + Constants.vbLf + MD.FullName;
               MessageBox.Show(mT, "Database Open Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }; // inform database problem
            fMain.bDBError = true; // indicate a database problem
            return false;
         }
         else
         {
            fMain.bDBError = false;
         };
         return true;
      }

      /// <summary>
      /// Same status scheme as OpenSSDb, except that a missing file can be replaced by the user.
      /// </summary>
      public bool OpenAccessDb(ref MDGenSubs.clsDBAccessInfo DBI, bool bInform)
      {

         string mT;
         int I;

         I = 0;

         mT = DBI.strDbFile;

         if (MD.IDbOpen == 1)
         {
            // see if permdef is for same open mdadatabase, if so, then done
            if (MD.DBI.IsSame(DBI))
            {
               fMain.bDBError = false;
               return true;
            }
            else
            {
               fMain.CloseDb(); // was open at different database
            };
         };

         MD.FullName = mT; // plot database location

         // verify mda exists, if so then use it
         string strExt = ".mdb"; int zStrExt = 1;
         // Adds the default extension to the stored path before the database object is built.
         MDGenSubs.GSubs.AddExt(ref mT, ref strExt, ref zStrExt);
         MD.DB = new MDA.clsDatabase(MDGenSubs.DBAccessType.Microsoft_Access, mT);

         if (!MD.DB.DbExists())
         {
            // inform there is a problem when open is for plot, = 1, otherwise if calculation doing its own reading of data
            // don't inform so can display error message in data window
            if (bInform)
            {
               if (MessageBox.Show("Plot Definition File: " + Constants.vbLf + Constants.vbLf + PM.strSaveFile + Constants.vbLf + Constants.vbLf +
                 "accesses Database:" + Constants.vbLf + Constants.vbLf + mT + Constants.vbLf + Constants.vbLf + "which does not exist." + Constants.vbLf + Constants.vbLf + "Did you want to use a different database?", "Database does not exist.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
               {
                  // The chosen path, even an empty one, is written into the passed info, MD.DBI,
                  // MD.DB's info and FullName. An empty choice becomes code 2 (cancel, no
                  // message), and a nonexistent file becomes code 3.
                  MDGenSubs.GSubs.GetFileName(ref fMain.Pref.DefMDA_DB_Dir, ref mT, "Select the MDA Access Database for the Plot Definition File: " + PM.strSaveFile, "(*.Mdb)|*.Mdb| All Files (*.*)|*.*");
                  if (mT.Length == 0)
                  {
                     I = 2;
                  }
                  else
                  {
                     if (!MDGenSubs.GSubs.FileExists(mT)) { I = 3; };
                  };
                  DBI.strDbFile = mT; // use newly selected file
                  MD.DBI.strDbFile = mT;
                  MD.DB.DBI.strDbFile = mT;
                  MD.FullName = mT;
               }
               else
               {
                  I = 2; // cancel
               };
            }
            else
            {
               I = 3;
            };
         };

         if (I == 0)
         {
            MD.DbOpen(MDGenSubs.DBAccessType.Microsoft_Access, ref I);
            if (I != 0) { // inform if an error opening database occurred
               fMain.Info1(1, "Database Open Problem. ");
            };
         };

         // process the DbOpen results
         if (I != 0)
         {
            if (I != 2 & bInform)
            {
               mT = "Problem Opening the Database: " + Constants.vbLf + Constants.vbLf + mT;
               MessageBox.Show(mT, "Database Open Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }; // inform database problem
            fMain.bDBError = true; // indicate a database problem
            return false;
         }
         else
         {
            fMain.bDBError = false;
         };
         return true;
      }

      public bool LimitedVersionExceedNElmtsNDims()
      {

         int I, J;
         I = 0;

         if (!MD.IsMDA)
         {
            frmMain.NLimitedVersionMaxInDim = frmMain.NLimitedVersionMaxInDimCIDB;
            frmMain.NLimitedVersionMaxElements = frmMain.NLimitedVersionMaxElementsCIDB;
         }
         else
         {
            frmMain.NLimitedVersionMaxInDim = frmMain.NLimitedVersionMaxInDimMDA;
            frmMain.NLimitedVersionMaxElements = frmMain.NLimitedVersionMaxElementsMDA;
         };

         if (I == 0 && fMain.bLimitedVersion && MD.MaxInDim > frmMain.NLimitedVersionMaxInDim)
         {
            MessageBox.Show("The Max Number of Elements in a Dimension for the Limited Version of MDAccess " + Constants.vbCrLf + "is restricted to " + frmMain.NLimitedVersionMaxInDim.ToString() + " Elements." + Constants.vbCrLf + Constants.vbCrLf + "To obtain a copy of the Release Version, " + Constants.vbCrLf + "please see the information on the Bluefield Software web site. " + Constants.vbCrLf + Constants.vbCrLf + "www.bluefield-software.example" + Constants.vbCrLf + Constants.vbCrLf + "Thank you for using, and for your interest in MDAccess.", "Limited Version Max Number of Elements in a Dimension Exceeded.", MessageBoxButtons.OK);
            fMain.CloseDb();
            I = 2;
         };

         if (I == 0 && fMain.bLimitedVersion && MD.NDim > frmMain.NLimitedVersionMaxDims)
         {
            MessageBox.Show("The Max Number of Dimensions for the Limited Version of MDAccess " + Constants.vbCrLf + "is restricted to " + frmMain.NLimitedVersionMaxDims.ToString() + " Dimensions." + Constants.vbCrLf + Constants.vbCrLf + "To obtain a copy of the Release Version, " + Constants.vbCrLf + "please see the information on the Bluefield Software web site. " + Constants.vbCrLf + Constants.vbCrLf + "www.bluefield-software.example" + Constants.vbCrLf + Constants.vbCrLf + "Thank you for using, and for your interest in MDAccess.", "Limited Version Max Number of Dimensions Exceeded.", MessageBoxButtons.OK);
            fMain.CloseDb();
            I = 2;
         };

         J = 0;
         {
            int forEndVar = MD.NDim;
            for (int F = 1; F <= forEndVar; F++)
            {
               J = J + MD.get_NElmtNonCalc(F);
            };
         };
         if (I == 0 && fMain.bLimitedVersion && J > frmMain.NLimitedVersionMaxElements)
         {
            MessageBox.Show("The Max Number of Total Elements for the Limited Version of MDAccess " + Constants.vbCrLf + "is restricted to " + frmMain.NLimitedVersionMaxElements.ToString() + " Elements." + Constants.vbCrLf + Constants.vbCrLf + "To obtain a copy of the Release Version, " + Constants.vbCrLf + "please see the information on the Bluefield Software web site. " + Constants.vbCrLf + Constants.vbCrLf + "www.bluefield-software.example" + Constants.vbCrLf + Constants.vbCrLf + "Thank you for using, and for your interest in MDAccess.", "Limited Version Max Number of Total Elements Exceeded.", MessageBoxButtons.OK);
            fMain.CloseDb();
            I = 2;
         };

         // A true result means a limit was hit, so callers treat false as success.
         if (I == 0) { return false; };


         return true;
      }

      public void SetDimAssociatedArrays()
      {
         // The scale-two and exploded-pie flags are sized by the largest dimension, plus one for
         // slot 0.
         PS.ISeF_ScaleTwo = new BitArray(MD.MaxInDim + 1);
         PS.ISeF_ExplodedPie = new BitArray(MD.MaxInDim + 1);
         // A measure dimension of 0 is forced to 1 on MD itself, so every later lookup has a valid
         // dimension.
         if (MD.IMeasDim == 0) { MD.IMeasDim = 1; };
         PS.IDPDim = MD.IMeasDim;
         // Decimal places start at 0, data factors at 1.0 (no scaling), and trailing text at
         // empty. All three arrays are tied to the measure dimension.
         PS.mNDP = new Byte[NElmt(PS.IDPDim) + 1];
         PS.IDataFactorDim = MD.IMeasDim;
         PS.mDataFactor = new double[NElmt(PS.IDataFactorDim) + 1];
         int I;
         for (I = 1; I <= NElmt(PS.IDataFactorDim); I++)
         {
            PS.mDataFactor[I] = 1.0D;
         };
         PS.ITTCDim = MD.IMeasDim;
         PS.strTTCDim = new string[NElmt(PS.IDataFactorDim) + 1];
         for (I = 1; I <= NElmt(PS.IDataFactorDim); I++)
         {
            PS.strTTCDim[I] = "";
         };
      }

      /// <summary>
      /// Reallocates both bit arrays to the current MaxInDim+1 and copies the overlapping bits, so
      /// flags survive growth or truncation. It then resizes the three per-element arrays.
      /// </summary>
      public void ResetDimAssociatedArrays()
      {
         BitArray ISeF_ScaleTwo = PS.ISeF_ScaleTwo;
         PS.ISeF_ScaleTwo = new BitArray(MD.MaxInDim + 1);
         int I;
         for (I = 0; I <= Math.Min(ISeF_ScaleTwo.Count - 1, PS.ISeF_ScaleTwo.Count - 1); I++)
         {
            PS.ISeF_ScaleTwo.Set(I, ISeF_ScaleTwo.Get(I));
         };
         BitArray ISeF_ExplodedPie = PS.ISeF_ExplodedPie;
         PS.ISeF_ExplodedPie = new BitArray(MD.MaxInDim + 1);
         for (I = 0; I <= Math.Min(ISeF_ExplodedPie.Count - 1, PS.ISeF_ExplodedPie.Count - 1); I++)
         {
            PS.ISeF_ExplodedPie.Set(I, ISeF_ExplodedPie.Get(I));
         };
         ResizeNDP();
         ResizeDataFactor();
         ResizeTabTrailingChar();
      }

      /// <summary>
      /// Out-of-range positions give 0 decimals.
      /// </summary>
      public int NDP(int I)
      {
         if (I > 0 && I < PS.mNDP.Length)
         {
            return PS.mNDP[I];
         }
         else
         {
            return 0;
         };
      }


      public void NDPSet(int I, int N)
      {
         // Ignores an invalid position and any count outside 0 to PlotPointSize, so the byte cast
         // only sees values in that range.
         if (I > 0 && I < PS.mNDP.Length && N >= 0 && N <= PlotPointSize) { PS.mNDP[I] = (Byte) N; };
      }

      public void ResizeNDP()
      {
         if (NElmt(PS.IDPDim) != PS.mNDP.Length - 1)
         {
            ReDimByteArray(ref PS.mNDP, NElmt(PS.IDPDim) + 1);
         };
      }

      /// <summary>
      /// Copies slots 1 up to the smaller length minus one into a new array of size ISize; slot 0
      /// is not copied and new slots are 0. Example: old length 5 and ISize 7 copy slots 1 to 4 and
      /// leave 5 and 6 at 0; ISize 3 keeps only slots 1 and 2.
      /// </summary>
      public void ReDimByteArray(ref Byte[] IArray, int ISize)
      {
         int I, N;
         N = 0;
         Byte[] I1Save = new Byte[ISize];
         N = Math.Min(I1Save.Length, IArray.Length);
         for (I = 1; I < N; I++)
         {
            I1Save[I] = IArray[I];
         };
         IArray = I1Save;
      }

      /// <summary>
      /// Out-of-range positions give the neutral factor 1.0.
      /// </summary>
      public double DataFactor(int I)
      {
         if (I > 0 && I < PS.mDataFactor.Length)
         {
            return PS.mDataFactor[I];
         }
         else
         {
            return 1.0D;
         };
      }

      /// <summary>
      /// Out-of-range positions give empty trailing text.
      /// </summary>
      public string TTCDim(int I)
      {
         if (I > 0 && I < PS.strTTCDim.Length)
         {
            return PS.strTTCDim[I];
         }
         else
         {
            return "";
         };
      }

      public void DataFactorSet(int I, double F)
      {
         if (I > 0 && I < PS.mDataFactor.Length) { PS.mDataFactor[I] = F; };
      }

      public void TTCSet(int I, string strNew)
      {
         if (I > 0 && I < PS.strTTCDim.Length) { PS.strTTCDim[I] = strNew; };
      }

      public void ResizeDataFactor()
      {
         // Runs only when the element count differs from the array size. Kept entries are copied,
         // and new elements get 1.0. Example: old length 4 and new length 6 copy slots 1 to 3 and
         // set 4 and 5 to 1.0. When shrinking, the fill loop does not run.
         if (NElmt(PS.IDataFactorDim) != PS.mDataFactor.Length - 1)
         {
            int I, N;
            double[] tD = new double[NElmt(PS.IDataFactorDim) + 1];
            N = Math.Min(tD.Length, PS.mDataFactor.Length);
            for (I = 1; I < N; I++)
            {
               tD[I] = PS.mDataFactor[I];
            };
            for (I = PS.mDataFactor.Length; I < tD.Length; I++)
            {
               tD[I] = 1.0D;
            };
            PS.mDataFactor = tD;
         };
      }

      public void ResizeTabTrailingChar()
      {
         // Same resize pattern as ResizeDataFactor, with new elements given empty text.
         if (NElmt(PS.ITTCDim) != PS.strTTCDim.Length - 1)
         {
            int I, N;
            string[] tD = new string[NElmt(PS.ITTCDim) + 1];
            N = Math.Min(tD.Length, PS.strTTCDim.Length);
            for (I = 1; I < N; I++)
            {
               tD[I] = PS.strTTCDim[I];
            };
            for (I = PS.strTTCDim.Length; I < tD.Length; I++)
            {
               tD[I] = "";
            };
            PS.strTTCDim = tD;
         };
      }

      // sets iPos as element matched
      public void FindEle(ref string strTitl, ref int IDim, ref int IFnd, ref int IPos)
      {

         // Searches dimension IDim for a title, starting at a hint position and alternating up and
         // down with wraparound. On a match it sets IFnd to 1 and IPos. IPos is left unchanged
         // when nothing matches. Example: with 10 elements and hint 9, it checks 9, then 10 and 8,
         // then 1 and 7, and so on, ending at 4 after five steps, so every element is covered.
         int IN, I;
         int IP = 1; // desired working near position
         IFnd = 0;

         // retrieve mda working hint, if any, at start of title
         IN = strTitl.IndexOf("/~*&=");
         // A hint suffix after the marker is parsed as the start position and stripped from
         // strTitl, which is passed by ref, so the caller's string changes too.
         if (IN > -1)
         {
            IP = MDAGSubs.ValInt(strTitl.Substring(IN + 5));
            strTitl = strTitl.Substring(0, IN);
         };

         // For non-MDA sources, the per-element arrays, selections and axis mapping are built
         // once, on the first lookup.
         if (!PM.DBI.IsMDA && !MD.DBG.IsCIDBSetup)
         {
            SetDimAssociatedArrays();
            SetSelections();
            Initial_AxisDimAssign();
            MD.DBG.IsCIDBSetup = true;
         };

         // going alternately between and up and down from IN initial desired package
         for (IN = 0; IN <= NElmt(IDim) / 2; IN++)
         {

            // check up from the desired element, but
            // wrap up to beginning if found max
            I = IP + IN;
            // A single subtraction or addition wraps the index, which assumes the hint lies within
            // 1 to NElmt.
            if (I > NElmt(IDim)) { I = I - NElmt(IDim); };
            if (strTitl == Etit(I, IDim))
            {
               IPos = I;
               IFnd = 1;
               break;
            };

            if (IN > 0)
            {
               // check down from the desired element
               // wrap down to end if found beginning
               I = IP - IN;
               if (I < 1) { I = NElmt(IDim) + I; };
               if (strTitl == Etit(I, IDim))
               {
                  IPos = I;
                  IFnd = 1;
                  break;
               };
            };

         };
      }



   }
}
