using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;

using MDGenSubs;
using MDA;
using ChartItDB;


namespace MDAccess
{
    using static MDAGSubs;

    public partial class BasePlot
    {
        /// <summary>
        /// Returns false when the file is absent, when opening a database or building ChartIt data
        /// fails, when any exception is thrown while parsing, or when no database instruction was
        /// found. Unknown element titles only raise a warning, and the method still returns true.
        /// strFile is passed by ref but is only read here. Every return after the wait cursor is
        /// set puts the cursor back to the default first.
        /// </summary>
        public bool RestorePlotDef(ref string strFile)
        {
            // iDim is shared between unrelated uses: the dimension loops after a database open and
            // the field search of instruction 129 use it as a loop counter, and instructions 45
            // and 114 store in it the dimension their continuation lines search.
            int iDim = 0;
            double dx;
            int k = 0;
            // EleNum counts the continuation lines of whichever multi-line instruction is active.
            // Each heading instruction resets it, to 0 when the first line is numbered 1 or to -1
            // when the first line goes to index 0. FindEle also writes the found element number
            // into it, and instructions 134 and 135 store an annotation index in it.
            int EleNum = 0;
            // Written by FindEle; the code treats 0 as a title not found in the dimension and 1 as
            // found.
            int EleCode = 1;
            // Dimension that element-title lines belong to, set by instruction 2 and capped at
            // MD.NDim.
            int Inset2 = 0;
            // Passed by ref to ReadSaveLine, so it carries the code of the line just read.
            // Handlers overwrite it with a negative code so that the following parameter lines
            // reach their negative case.
            int NextInstr;
            // sValue and sParan are filled by ReadSaveLine, and the error message labels them as
            // the line and its parameter. Most handlers parse sParan, while instructions 65, 67,
            // 80 to 85, 92, 94, 104 and 115 parse sValue of the extra lines they read.
            string sValue = "";
            string sParan = "";
            string sPic;
            StreamReader sFile;

            // Instructions 32 and 88 act on whatever anno references at the time. Until the first
            // instruction 33 replaces it, that is this object, which is never added to
            // PS.Annotations.
            AnnotationClass anno = new AnnotationClass(fMain);
            fontClass fC;
            // Per-dimension lists of element titles that FindEle could not find. It is filled with
            // NDim()+1 empty lists only on the first miss, so a dimension number indexes it
            // directly, and the report after the loop reads indices 1 to NDim().
            ArrayList alEle = new ArrayList(); ;
            ArrayList alTemp;
            // Marks both that alEle has been allocated and that the missing-element warning must
            // be shown.
            bool bEleMissing = false;
            // Set by instructions 1 and 62. Without either one, the restore fails after the whole
            // file has been read.
            bool bDBConnected = false;
            // IGPFld and alTemp2 hold the selection field index and value list of the active
            // multi-select block (instructions 129 and -129).
            int IGPFld = 0;
            ArrayList alTemp2 = null;

            // Client size minus one gives the last pixel index, for example a client width of 801
            // gives IPW 800. DisplayBox gets these sizes before parsing because instruction 19
            // converts the plot box position into percentages of DisplayBox.
            IPW = fPlot.ClientSize.Width - 1;
            IPH = fPlot.ClientSize.Height - 1;
            fPlot.DisplayBox.IWid = IPW;
            fPlot.DisplayBox.IHeight = IPH;

            //' set some restore defaults
            Set_Restore_Defaults();

            // Starts with no continuation state; 0 matches no case of the switch.
            NextInstr = 0;    //  next line contains instruction

            // Checked before the wait cursor is set, so this exit leaves the cursor alone.
            if (!File.Exists(strFile))
            {
                MessageBox.Show("Plot Definition File (.def) not found: " + strFile, "Plot Definition File (.def) not found.");
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Closed when the loop finishes normally or in the catch block.
            sFile = new StreamReader(strFile);

            // Any exception during parsing ends the restore through the catch block, which shows
            // the line and parameter being handled. A failed conversion of a parameter, such as a
            // bad number or Boolean text, is one such exception.
            try
            {
                // ------------  DEF File:  Instruction Line, Parameter Line  ------------
                while (ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan))
                {
                    // Positive codes are instruction lines and negative codes are continuation
                    // states set by a handler for the lines that follow it. Codes with no case,
                    // such as 0, 86 and 87, change nothing.
                    switch (NextInstr)
                    {
                        // ------------  MDA DB File
                        case 1:     //  'Mda DB File

                            // Defaults to Access, then switches to Excel when the name ends in
                            // .xls or .xlsx. The checks are case-sensitive, so ".XLS" stays
                            // Access.
                            PM.DBI.IDatabaseType = MDGenSubs.DBAccessType.Microsoft_Access;
                            if (sParan.EndsWith(".xls") || sParan.EndsWith(".xlsx"))
                            {
                                PM.DBI.IDatabaseType = DatabaseType.Excel;
                            }
                            // A name with no backslash (or slash) is treated as relative to the preferred MDA
                            // database directory; e.g. "sales.mda" becomes that directory plus
                            // "sales.mda".
                            if (!sParan.Contains("\\") && !sParan.Contains("/"))
                            {
                                sParan = MDAGSubs.AddBackSlash(fMain.Pref.DefMDA_DB_Dir) + sParan; //  get default directory
                            }

                            PM.DBI.strDbFile = sParan;

                            // Marked before the open is attempted; a failed open returns false
                            // anyway, so the flag only matters when the loop completes.
                            bDBConnected = true;
                            // IsMDA decides between opening the MDA database now and passing the
                            // connection details to CIDBCreator for ChartIt data.
                            if (PM.DBI.IsMDA)
                            {
                                // A failed open ends the restore with false, and no later line is
                                // parsed.
                                if (!OpenDb(true)) 
                                { 
                                    Cursor.Current = Cursors.Default;
                                    return false; 
                                }
                                // Called right after the open, so dimension-based data exists
                                // before the element, axis and per-element instructions that
                                // follow the database line.
                                SetDimAssociatedArrays();
                                //' make sure all dims start with at least one ele title checked.

                                for (iDim = 1; iDim <= NDim(); iDim++)
                                {
                                    // Dimensions are numbered from 1 here, as in the other
                                    // per-dimension loops of this method.
                                    SetZeroSel(iDim);
                                }
                            }
                            else   //  copy database info from mda updater to CIDBCreator for data from ChartIt databases
                            {
                                // ChartIt data goes through fMain.CIDBCreator, which later
                                // receives the CIS selections in instructions 125 and 126, so the
                                // creator gets the connection details now.
                                PM.DBI.CopyTo(fMain.CIDBCreator.DBI);
                            }

                            break;

                        // Only sets the database type. The connection details follow as five
                        // parameter lines handled by -62, and EleNum restarts at 0 so the first of
                        // them counts as 1.
                        case 62:    //  'CIS DB File
                            PM.DBI.IDatabaseType = DatabaseType.CIS;
                            NextInstr = -62;
                            EleNum = 0;
                            bDBConnected = true;
                            break;

                        case -62:   //  'CIDB
                            // Parameter lines map in order to authentication type, server,
                            // database, user name and password. A sixth or later line matches no
                            // inner case and changes nothing.
                            EleNum++;
                            switch (EleNum)
                            {
                                case 1: PM.DBI.IAuthType = ValInt(sParan); break;
                                case 2: PM.DBI.strServer = sParan; break;
                                case 3: PM.DBI.strDatabase = sParan; break;
                                case 4: PM.DBI.strUsername = sParan; break;
                                case 5:
                                    PM.DBI.strPassword = sParan;
                                    // A blank password with authentication type 2 hands PM.DBI to
                                    // fMain.GetSSDatabase, and the restore continues only if that
                                    // returns true. Trim makes a password of spaces count as
                                    // blank.
                                    if (PM.DBI.strPassword.Trim().Length == 0 && PM.DBI.IAuthType == 2 && !fMain.GetSSDatabase(ref PM.DBI))
                                    {
                                        Cursor.Current = Cursors.Default;
                                        return false; 
                                    }

                                    // After the password line, the same MDA or ChartIt setup as
                                    // instruction 1 runs.
                                    if (PM.DBI.IsMDA)
                                    {
                                        if (!OpenDb(true)) 
                                        { 
                                            Cursor.Current = Cursors.Default;
                                            return false; 
                                        }
                                        SetDimAssociatedArrays();
                                        //' make sure all dims start with at least one ele title checked.
                                        for (iDim = 1; iDim <= NDim(); iDim++)
                                        {
                                            SetZeroSel(iDim);
                                        }
                                    }
                                    else   //  copy database info from mda updater to CIDBCreator for data from ChartIt databases
                                    {
                                        PM.DBI.CopyTo(fMain.CIDBCreator.DBI);
                                    }

                                    // Leaves only the inner switch; the outer break below ends the
                                    // case.
                                    break;
                            }
                            break;

                        // ----   Element Titles
                        case 2:
                            // The parameter names the dimension for the following title lines. A
                            // value above MD.NDim is capped, so 7 with four dimensions becomes 4;
                            // no lower bound is applied.
                            Inset2 = ValInt(sParan);
                            if (Inset2 > MD.NDim)
                            {
                                Inset2 = MD.NDim;
                            }
                            NextInstr = -2;
                            break;

                        case -2:
                            // FindEle looks the title up in dimension Inset2, leaving the element
                            // number in EleNum and the found flag in EleCode. sParan is passed by
                            // ref, and its value afterwards is what gets listed as missing.
                            FindEle(ref sParan, ref Inset2, ref EleCode, ref EleNum);

                            // An unknown title is collected for the warning shown after the file
                            // is read instead of stopping the restore.
                            if (EleCode == 0)
                            {
                                if (!bEleMissing)
                                {
                                    // Runs once, on the first miss, creating lists for indices 0
                                    // to NDim() so alEle can be indexed by dimension number.
                                    for (int i2 = 0; i2 <= NDim(); i2++)
                                    {
                                        alEle.Add(new ArrayList());
                                    }
                                }
                                alTemp = (ArrayList)alEle[Inset2];
                                alTemp.Add(sParan);
                                bEleMissing = true;
                            }
                            else if (IseF(EleNum, Inset2) == 0)
                            {
                                // A found element is appended to the dimension's selection only
                                // while its flag is still 0, so a title listed twice is selected
                                // once. For example, with Nse(2)=3 and element 7, the count
                                // becomes 4, position 4 holds 7 and element 7's flag becomes 1.
                                NSESet(Inset2, Nse(Inset2) + 1);
                                k = Nse(Inset2);
                                MD.IseSet(k, Inset2, EleNum);
                                MD.IseFSet(EleNum, Inset2, 1);
                            }
                            break;

                        // ---
                        case 3: // plot type
                            // The number is cast to PlotTypeCode and checked against 1 to
                            // fMain.MaxPlotTypes. Anything outside that range, including 0 or a
                            // negative value, becomes VPB.
                            PS.ICnvtToIPTy = (PlotTypeCode)ValInt(sParan);
                            if ((int)PS.ICnvtToIPTy < 1 || (int)PS.ICnvtToIPTy > fMain.MaxPlotTypes)
                            {
                                PS.ICnvtToIPTy = PlotTypeCode.VPB;//  set default
                            }
                            break;

                        // ---
                        case 4: //  'axis assignment
                            EleNum = 0;
                            NextInstr = -4;
                            // IX is reset to 1 for every dimension before the axis lines are read;
                            // instruction 17 resets it the same way before restoring it.
                            for (int i2 = 1; i2 <= NDim(); i2++)
                            {
                                PS.IX[i2] = 1;
                            }
                            break;

                        case -4:
                            EleNum++;
                            PS.IAxisDim[EleNum] = ValInt(sParan);
                            PS.IDimAxis[PS.IAxisDim[EleNum]] = EleNum;
                            break;

                        // ---
                        case 5: //  'new color order, new in 5.7.4
                            PS.NColors = ValInt(sParan);
                            // One extra entry so -5 can fill indices 1 to NColors while index 0
                            // stays unused; NColors 6 gives 7 entries.
                            PS.IColorOrd = new int[PS.NColors + 1];
                            EleNum = 0;
                            NextInstr = -5;
                            break;

                        case -5:
                            EleNum++;
                            PS.IColorOrd[EleNum] = ValInt(sParan);
                            break;

                        // ---
                        case 6: // 'tabular
                            PS.ITabular = ValInt(sParan);
                            break;

                        // ---
                        case 7: // 'plot box
                            EleNum = 0;
                            NextInstr = -7;
                            PS.bFullForm = false; //  old style .def file (fullform and border settings no longer distinguished), set without explicit FullForm flag
                            break;

                        case -7:
                            EleNum++;
                            if (EleNum == 1)
                                PS.LocBox.PerOffLeft = ValDbl(sParan);
                            else if (EleNum == 2)
                                PS.LocBox.PerOffTop = ValDbl(sParan);
                            else if (EleNum == 3)
                                PS.LocBox.PerOffRight = ValDbl(sParan);
                            else if (EleNum == 4)
                                PS.LocBox.PerOffBottom = ValDbl(sParan);
                            break;

                        // ---
                        case 8: // 'plot box color
                            // Color.FromArgb(int) reads the integer as packed ARGB with alpha in
                            // the high byte, so the stored number carries transparency too.
                            // Instructions 9, 10, 39 and 53 convert their colors the same way.
                            PS.PlotBox.IColor = Color.FromArgb(ValInt(sParan));
                            break;

                        case 9: // 'frame box color
                            PS.FrameBox.IColor = Color.FromArgb(ValInt(sParan));
                            break;

                        case 10: // 'storyline color
                            PS.LegendBox.IColor = Color.FromArgb(ValInt(sParan));
                            break;

                        // ---
                        case 11: // 'data drop (until 3D only)
                            // Flag-only instructions such as this one ignore the parameter; the
                            // instruction's presence in the file is what sets the value.
                            PS.IDropData = 1;
                            break;

                        // ---
                        case 12: // 'sort groups
                            PS.ISortGroups = ValInt(sParan);
                            break;

                        // ---
                        case 13: // 'sort pieces
                            PS.ISortPieces = ValInt(sParan);
                            break;

                        // ---
                        case 14: // 'selection order
                            PS.IChgSelOrder = ValInt(sParan);
                            break;

                        // ---
                        case 15: // 'text dec plcs
                            PS.IDecPlcMeth = ValInt(sParan);
                            break;

                        // ---
                        case 16: // ' nos dec plcs
                            NextInstr = -16;
                            EleNum = 0;
                            // The dimension is taken only when instruction 15 has already chosen
                            // method 3. The array is sized NElmt(IDPDim)+1 so element indices can
                            // start at 1.
                            if (PS.IDecPlcMeth == 3)
                            {
                                PS.IDPDim = ValInt(sParan);
                                PS.mNDP = new byte[NElmt(PS.IDPDim) + 1];
                            }
                            break;

                        case -16:
                            EleNum++;
                            // Method 2 reads two scale-wide counts from the first two lines.
                            // Method 3 stores one count per line at the index MD.IseDBP(EleNum,
                            // IDPDim) gives and skips counts outside 0 to 4. Any other method
                            // ignores the lines.
                            if (PS.IDecPlcMeth == 2)
                            {
                                if (EleNum == 1)
                                {
                                    PS.NDecPlcScale1 = ValInt(sParan);
                                }
                                else if (EleNum == 2)
                                {
                                    PS.NDecPlcScale2 = ValInt(sParan);
                                }
                            }
                            else if (PS.IDecPlcMeth == 3)
                            {
                                k = ValInt(sParan);
                                if (k >= 0 & k <= 4) NDPSet(MD.IseDBP(EleNum, PS.IDPDim), k);
                            }
                            break;

                        // ---
                        case 17: // 'Row/Col Dims
                            EleNum = 0;
                            for (int i2 = 1; i2 <= NDim(); i2++)
                            {
                                PS.IX[i2] = 1;
                            }
                            NextInstr = -17;
                            break;

                        case -17:
                            EleNum++;
                            // Lines set IX for dimensions 1, 2, 3 and so on in order; dimensions
                            // without a line keep the 1 set above.
                            PS.IX[EleNum] = ValInt(sParan);
                            break;

                        // ---
                        case 18: // 'cube corners
                            // The presence of this instruction switches 3D off.
                            PS.I3D = 0;
                            PS.I3DLegend = 0; // if turning off 3D, default back to 2D legend
                            break;

                        // ---
                        case 19: // 'plot box
                            // Convert.ToBoolean accepts only True or False text, ignoring case, so
                            // any other parameter throws and ends the restore. ReadBox is then
                            // handed the reader to take the box's following lines.
                            PS.PlotBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.PlotBox);
                            // The absolute edges from ReadBox become percentages of DisplayBox,
                            // which was sized from the client area at the start, so they depend on
                            // the window size at restore time.
                            PS.PlotBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(fPlot.DisplayBox);
                            break;

                        case 20: // 'internal margin box
                            PS.InternalMarginBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.InternalMarginBox);
                            break;

                        case 21: // storyline box
                            PS.LegendBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.LegendBox);
                            break;

                        case 22: // frame box
                            PS.FrameBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.FrameBox);
                            // Only a user-positioned frame has its percentages recalculated. They
                            // are measured against PS.PlotBox as restored so far, so instruction
                            // 19 must come earlier in the file for the frame to be placed relative
                            // to the saved plot box.
                            if (PS.FrameBox.bUserPositioned)
                            {
                                PS.FrameBox.SetPercentOffLeftRightTopBottomFromAbsLeftRightTopBottom(PS.PlotBox);
                            }
                            break;

                        case 23: // tabular under box
                            PS.TabularUnderBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.TabularUnderBox);
                            break;

                        // ---
                        case 24: // use outline color
                            PS.IUseOutlineColor = ValInt(sParan);
                            break;

                        // ---
                        case 25: // 'front extension
                            PS.IShadeFront = 0;
                            break;

                        // ---
                        case 26: // 'side extension
                            PS.IShadeSides = 0;
                            break;

                        // ---
                        case 27: // 'Page title, plot title, axis titles
                            // The parameter goes to ReadFont together with the reader, so the
                            // font's own lines after this one are read there; instructions 28 to
                            // 32 follow the same pattern.
                            sPic = sParan;
                            ReadFont(sFile, ref PS.fntPageHeading, sPic);
                            break;

                        case 28: // 'element title
                            sPic = sParan;
                            ReadFont(sFile, ref PS.fntLegend, sPic);
                            break;

                        case 29: // 'scale points
                            sPic = sParan;
                            ReadFont(sFile, ref PS.fntScale, sPic);
                            break;

                        case 30:  // 'Axis titles
                            sPic = sParan;
                            ReadFont(sFile, ref PS.fntXAxis, sPic);
                            break;

                        case 31: // 'Tabular title
                            sPic = sParan;
                            ReadFont(sFile, ref PS.fntTabular, sPic);
                            break;

                        case 32: // 'Annotations font
                            sPic = sParan;
                            // A fresh fontClass is attached to the current anno; see the note on
                            // anno at its declaration for which object that is.
                            fC = new fontClass();
                            ReadFont(sFile, ref fC, sPic);
                            anno.fntCls = fC;
                            break;

                        case 33: // 'Annotation
                            // Each annotation starts from a new object, so those already in
                            // PS.Annotations are not overwritten, and later 32 and 88 lines act on
                            // this newest one.
                            anno = new AnnotationClass(fMain);
                            ReadAnnotation(sFile, ref anno);
                            PS.Annotations.Add(anno);
                            break;

                        // ---
                        case 34: // 'Keyplots location
                            PS.ILegendLocation = ValInt(sParan);
                            break;

                        // ---
                        case 35: // ' Scaling method
                            PS.IScale = ValInt(sParan);
                            break;

                        // ---
                        case 36: //  ' minor ticks
                            PS.IMinorTicks = ValInt(sParan);
                            break;

                        // ---
                        case 37: //  'scale gridlines
                            PS.IScaleGridLines = ValInt(sParan);
                            break;

                        // ---
                        case 38: //  'Internal plot margin (in percent widths)
                            PS.InternalMargin = ValInt(sParan);
                            break;

                        // ---
                        case 39:  // 'outline color
                            PS.OutlineColor = Color.FromArgb(ValInt(sParan));
                            // The pen's color is set as well, so OutlinePen matches OutlineColor.
                            PS.OutlinePen.Color = PS.OutlineColor;
                            break;

                        // ---
                        case 40:    //line type on/off?
                            PS.bUseLineTypes = System.Convert.ToBoolean(sParan);
                            break;

                        // ---
                        case 41:    //line mark on/off?
                            PS.bUseLineMarks = System.Convert.ToBoolean(sParan);
                            break;

                        // ---
                        case 42:    //line thickness
                            PS.ILineThickness = ValInt(sParan);
                            break;

                        // ---
                        case 43:    //  'legend title color
                            if (sParan.Length > 0)  //  preferences-only restore allows this line to be blank, legend title color defaults to black
                            {
                                PS.bLegTitColor = System.Convert.ToBoolean(sParan);
                            }
                            break;

                        // ---
                        case 44:    //  'tabulars color
                            if (sParan.Length > 0)  //  preferences-only restore allows this line to be blank
                            {
                                PS.bTabColor = System.Convert.ToBoolean(sParan);
                            }
                            break;

                        // ---
                        case 45:    //  'Bi-scale axis
                            PS.IScale2Axis = ValInt(sParan);
                            // The bi-scale axis is mapped to its dimension through IAxisDim, which
                            // relies on instruction 4 having been read. Axis 2 with IAxisDim[2]=3
                            // makes the following titles be looked up in dimension 3.
                            iDim = PS.IAxisDim[PS.IScale2Axis];
                            NextInstr = -45;
                            break;

                        case -45:   //  'Which Eles on bi-scale axis
                            FindEle(ref sParan, ref iDim, ref EleCode, ref EleNum);
                            // Titles not found are skipped silently here, unlike -2, which reports
                            // them. For MDA data the flag index is MD.IDBP(EleNum, iDim);
                            // otherwise the element number itself is used.
                            if (EleCode == 1)
                            {
                                if (MD.IsMDA)
                                {
                                    PS.ISeF_ScaleTwo.Set(MD.IDBP(EleNum, iDim), true);
                                }
                                else
                                {
                                    PS.ISeF_ScaleTwo.Set(EleNum, true);
                                }
                            }
                            break;

                        // ---
                        case 46:    //  'AutoData factor
                            PS.IUseDataFactor = ValInt(sParan);
                            break;

                        // ---
                        case 47:    //  'user-defined data factor
                            PS.DataFactor = ValDbl(sParan);
                            break;

                        // ---
                        case 48:    // 'Scale Min to Zero Override
                            PS.IncludeZero1 = 0;
                            break;

                        // ---
                        case 49:    // 'Scale Min to Zero Override on scale 2
                            PS.IncludeZero2 = 0;
                            break;

                        // ---
                        case 50:    // 'edge minors on scale 2 no longer avail
                            PS.IMinorTicks2 = ValInt(sParan);
                            break;

                        // ---
                        case 51:    // 'Scale 2 gridlines=170 ' scale 2 gridlines no longer avail
                            PS.IScaleGridLines2 = ValInt(sParan);
                            break;

                        // ---
                        case 52:    // 'Suppress First Scale Labels
                            PS.ISuppressFirstScale = 1;
                            break;

                        // ---
                        case 53:    // 'shade to color
                            PS.PlotPieceShadeToColor = Color.FromArgb(ValInt(sParan));
                            break;

                        // ---
                        case 54:    // 'shade direction
                            PS.IGradientDirection = ValInt(sParan);
                            break;

                        // ---
                        case 55:    // user set scale 1
                            PS.IUserSetScale1 = ValInt(sParan);
                            // ReadScale gets the scale number and the reader and takes the scale's
                            // following lines; instruction 56 does the same for scale 2.
                            ReadScale(1, sFile);
                            break;

                        // ---
                        case 56:    // user set scale 2
                            PS.IUserSetScale2 = ValInt(sParan);
                            ReadScale(2, sFile);
                            break;

                        // ---
                        case 57:    // 'user-defined data factors
                            EleNum = 0;
                            NextInstr = -57;
                            break;

                        case -57:
                            EleNum++;
                            // The first line is the factor for scale 1 and the second for scale 2;
                            // more lines are ignored.
                            if (EleNum == 1)
                            {
                                PS.DataFactorScale1 = ValDbl(sParan);
                            }
                            else if (EleNum == 2)
                            {
                                PS.DataFactorScale2 = ValDbl(sParan);
                            }
                            break;

                        // ---
                        case 58:    //  'suppress bi-scale labels
                            PS.ISuppressBiscaleLabels = 1;
                            break;

                        // ---
                        case 59:    //  'data factor auto selection
                            NextInstr = -59;
                            EleNum = 0;
                            // The parameter names a dimension only with data factor method 3 from
                            // instruction 46. Every element then starts at factor 1, so elements
                            // without a line keep 1; a dimension of four elements fills indices 1
                            // to 4 with 1.
                            if (PS.IUseDataFactor == 3)
                            {
                                PS.IDataFactorDim = ValInt(sParan);
                                PS.mDataFactor = new double[NElmt(PS.IDataFactorDim) + 1];
                                for (int i6 = 1; i6 <= NElmt(PS.IDataFactorDim); i6++)
                                {
                                    DataFactorSet(i6, 1);
                                }
                            }
                            break;

                        case -59:
                            EleNum++;
                            // The EleNum-th factor line is stored at the index MD.IseDBP(EleNum,
                            // IDataFactorDim) returns.
                            dx = ValDbl(sParan);
                            DataFactorSet(MD.IseDBP(EleNum, PS.IDataFactorDim), dx);
                            break;

                        // ---
                        case 60:    // 'Scale both over both groups
                            PS.IScaleAcrossAllPlots = 1;
                            break;

                        // ---
                        case 61:    // 'Individual title colors
                            PS.bEleTitAttributes = true;
                            break;

                        // ---
                        case 63:    //  'PlotGroup direction
                            PS.IPlotGroupDirection = ValInt(sParan);
                            break;

                        // ---
                        case 64:    //  'X-Axis box
                            PS.XAxisBox.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.XAxisBox);
                            break;

                        case 65:    //  'storyline (vertical) top
                            // This instruction reads its two values itself: sValue of the next
                            // line is the top percentage and of the one after it the left. These
                            // calls pass NextInstr by ref as well, so its value after them is what
                            // the loop sees next.
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.LegendBox.PerOffTop = ValDbl(sValue);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.LegendBox.PerOffLeft = ValDbl(sValue);
                            break;

                        case 66:    //  'heading location
                            PS.IHeadingLocation = ValInt(sParan);
                            break;

                        case 67:    //  'heading top
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            // Same two-line pattern as instruction 65, here for the heading box:
                            // top first, then left.
                            PS.HeadingBox.PerOffTop = ValDbl(sValue);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.HeadingBox.PerOffLeft = ValDbl(sValue);
                            break;

                        case 68:    //  'Mark order
                            // Starts at -1 so the first line goes to MarkOrd[0]. Lines at or past
                            // frmMain.MaxMarkTypes are dropped, so a maximum of 8 fills indices 0
                            // to 7; instructions 69 and 71 work the same way.
                            EleNum = -1;
                            NextInstr = -68;
                            break;

                        case -68:
                            EleNum++;
                            if (EleNum < frmMain.MaxMarkTypes)
                            {
                                PS.MarkOrd[EleNum] = ValInt(sParan);
                            }
                            break;

                        case 69:    //  'line type order
                            EleNum = -1;
                            NextInstr = -69;
                            break;

                        case -69:
                            EleNum++;
                            if (EleNum < frmMain.MaxLineTypes)
                            {
                                PS.LineTypeOrd[EleNum] = ValInt(sParan);
                            }
                            break;

                        case 70:    //  'use fill types
                            PS.bUseFillTypes = System.Convert.ToBoolean(sParan);
                            break;

                        case 71:    //  'fill pattern order
                            EleNum = -1;
                            NextInstr = -71;
                            break;

                        case -71:
                            EleNum++;
                            if (EleNum < frmMain.MaxFillTypes)
                            {
                                PS.FillTypeOrd[EleNum] = ValInt(sParan);
                            }
                            break;

                        case 72:    //  'fill pattern group
                            PS.IFillStyleGroup = ValInt(sParan);
                            break;

                        case 73:    //  ' large legend marks, old 10/19/10
                            PS.bLargeLegendPiece = true;  //  default changed to true from false for large legend pieces
                            if (sParan.Length > 0)  //   boolean set potentially not there with older files
                            {
                                PS.bLargeLegendPiece = sParan.ValBool();
                            }
                            break;

                        case 74:    //  'fill patterns to black
                            PS.bFillTypesBlack = true;
                            break;

                        case 75:    //  'page group title suppression

                            PS.NPGTitleSuppression = ValInt(sParan);
                            break;

                        case 76:    //  'Vertical Legend Double Space
                            PS.bVerticalLegendDoubleSpace = sParan.ValBool();
                            break;

                        case 77:    //  'PlotGroup Matrix - Part 2
                            // The parameter is the inner margin; three parameter lines follow for
                            // the matrix.
                            PS.InnerInternalMargin = ValInt(sParan);

                            EleNum = 0;
                            NextInstr = -77;
                            break;

                        case -77:
                            EleNum++;
                            if (EleNum == 1)
                            {
                                PS.NMPPHorz = ValInt(sParan);
                            }

                            if (EleNum == 2)
                            {
                                PS.NMPPVert = ValInt(sParan);
                            }

                            if (EleNum == 3)
                            {
                                PM.ICntPlot = ValInt(sParan);
                            }
                            // Recomputed after every line and final once both counts are in; 2
                            // across and 3 down give IMPP 6. The third line stores the plot count
                            // in PM.ICntPlot rather than PS.
                            PS.IMPP = PS.NMPPHorz * PS.NMPPVert;
                            break;

                        case 78:    //  'two-way page group
                            PS.bRowGroupsOn = true;
                            // Row groups always take axis 3. Instruction 79 checks bRowGroupsOn,
                            // so 78 must come before 79 for column groups to move to axis 4.
                            PS.IRowGroupsAxis = 3;
                            break;

                        case 79:    //  'two-way page group
                            PS.bColumnGroupsOn = true;
                            if (PS.bRowGroupsOn)
                            {
                                // With row groups already on, column groups take axis 4; otherwise
                                // they take axis 3.
                                PS.IColumnGroupsAxis = 4;
                            }
                            else
                            {
                                PS.IColumnGroupsAxis = 3;
                            }
                            break;

                        case 80:
                            //Picture (read before box)
                            PS.PlotBox.bPicture = System.Convert.ToBoolean(sParan);
                            // sValue of the next line is the picture file, passed through
                            // ChkAddDir with fMain.Pref.DefPicturesDir before it is stored.
                            // Instructions 81 to 85, 92 and 94 repeat this two-line pattern for
                            // their own boxes.
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.PlotBox.strPictureFile = sValue;
                            break;

                        case 81:    //  'Picture-on-Insetbox
                            PS.InternalMarginBox.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.InternalMarginBox.strPictureFile = sValue;
                            break;

                        case 82:    //  'picture-on-legend
                            PS.LegendBox.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.LegendBox.strPictureFile = sValue;
                            break;

                        case 83:    //  'picture-on-frame
                            PS.FrameBox.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.FrameBox.strPictureFile = sValue;
                            break;

                        case 84: //  'picture-on-tabular block
                            PS.TabularUnderBox.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.TabularUnderBox.strPictureFile = sValue;
                            break;

                        case 85:    //  'picture-on-axis box
                            PS.XAxisBox.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.XAxisBox.strPictureFile = sValue;
                            break;

                        case 88: // new encoding
                            // Reads into the current anno, which is the annotation added by the
                            // latest instruction 33 when one has been read.
                            ReadAnnotation2(sFile, ref anno);
                            break;

                        case 89: // annotation containing plot region
                            PS.bAnnoContaining = System.Convert.ToBoolean(sParan);
                            break;

                        case 90: // user defined plot region
                            PS.bPlotBox2 = false;
                            break;

                        case 91: // scale one box
                            PS.Scale1Box.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.Scale1Box);
                            break;

                        case 92: // picture on scale 1 box
                            PS.Scale1Box.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.Scale1Box.strPictureFile = sValue;
                            break;

                        case 93: // scale two box
                            PS.Scale2Box.bOff = System.Convert.ToBoolean(sParan);
                            ReadBox(sFile, ref PS.Scale2Box);
                            break;

                        case 94: // picture on scale 2 box
                            PS.Scale2Box.bPicture = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            sValue = sValue.ChkAddDir(fMain.Pref.DefPicturesDir);
                            PS.Scale2Box.strPictureFile = sValue;
                            break;

                        case 95: // curved lines
                            PS.bUseCurvedLines = System.Convert.ToBoolean(sParan);
                            break;

                        case 96: // average statline
                            PS.bAverageLines = true;
                            break;

                        case 97: // standard dev stat line
                            PS.bStdDevLines = true;
                            break;

                        case 98: // trend stat lines
                            PS.bTrendLines = true;
                            break;

                        case 99: // suppress stat line labels
                            PS.bDisplayStatLineLabels = false;
                            break;

                        case 100: // reference place for stat lines
                            PS.IStatLineAss = ValInt(sParan);
                            break;

                        case 101: // percent of plot group
                            // Instructions 101 and 103 each turn on their own percent mode and
                            // turn the other off, so the later one in the file wins.
                            PS.bPercentOfPlotGroupPlot = true;
                            PS.bPercentOfPagePlot = false;
                            break;

                        case 102: // suppress stat line values
                            PS.bDisplayStatLineValues = false;
                            break;

                        case 103: // percent of page
                            PS.bPercentOfPagePlot = true;
                            PS.bPercentOfPlotGroupPlot = false;
                            break;

                        case 104: // 3d depth from default
                            PS.bDepthDefault = false;
                            // Two extra lines give the depth up and to the right, taken from
                            // sValue as in instruction 65.
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.IDepthUp = ValInt(sValue);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.IDepthRight = ValInt(sValue);
                            break;

                        case 105: // 3d legend over/under
                            PS.I3DLegend = ValInt(sParan);
                            break;

                        // ---
                        case 106: //  'bimarkplotgroup
                            PS.bMarkScale2PlotGroups = false;
                            break;

                        // ---
                        case 107: // degree of pie explosion
                            PS.IPieExplode = ValInt(sParan);
                            break;

                        // ---
                        case 108: //  'line x-axis at scale zeros
                            PS.IXAxisLines = ValInt(sParan);
                            break;

                        // ---
                        case 109: //  'Title to chart
                            PS.ITTC = ValInt(sParan);
                            break;

                        // ---
                        case 110: //  'Title to chart attributes: all=0
                            EleNum = 0;
                            NextInstr = -110;
                            break;

                        case -110:
                            EleNum++;
                            // The first line is the text and the second its leading flag.
                            if (EleNum == 1)
                            {
                                PS.strTTCAll = sParan;
                            }
                            else if (EleNum == 2)
                            {
                                PS.bTTCAllLeading = System.Convert.ToBoolean(sParan);
                            }
                            break;

                        case 111: //  'Title to chart attributes: axes 1/2
                            EleNum = 0;
                            NextInstr = -111;
                            break;

                        case -111:
                            EleNum++;
                            if (EleNum == 1)
                            {
                                PS.strTTCScale1 = sParan;
                            }
                            else if (EleNum == 2)
                            {
                                PS.strTTCScale2 = sParan;
                            }
                            else if (EleNum == 3)
                            {
                                PS.bTTCScale1Leading = System.Convert.ToBoolean(sParan);
                            }
                            else if (EleNum == 4)
                            {
                                PS.bTTCScale2Leading = System.Convert.ToBoolean(sParan);
                            }
                            break;

                        case 112: //  'Title dimension and attributes
                            NextInstr = -112;
                            EleNum = -1;
                            // With title mode 3 from instruction 109, the parameter names a
                            // dimension and every element title starts empty. EleNum starts at -1
                            // so the first continuation line is the leading flag and later lines
                            // are titles.
                            if (PS.ITTC == 3)
                            {
                                PS.ITTCDim = ValInt(sParan);
                                PS.strTTCDim = new string[NElmt(PS.ITTCDim) + 1];
                                for (int i6 = 1; i6 <= NElmt(PS.ITTCDim); i6++)
                                {
                                    TTCSet(i6, "");
                                }
                            }
                            break;

                        case -112:
                            EleNum++;
                            if (EleNum == 0)
                            {
                                PS.bTTCDimLeading = System.Convert.ToBoolean(sParan);
                            }
                            else
                            {
                                // Title line n, counted from 1, is stored at MD.IseDBP(n,
                                // ITTCDim).
                                TTCSet(MD.IseDBP(EleNum, PS.ITTCDim), sParan);
                            }
                            break;

                        case 113:  //  ' title lists
                            PS.bTTCPercentPlotOverride = false;
                            break;

                        case 114:  //  'Exploded pie axis
                            PS.IExplodeAxis = ValInt(sParan);
                            // Same axis-to-dimension mapping as instruction 45, so the axis
                            // assignment must already be restored.
                            iDim = PS.IAxisDim[PS.IExplodeAxis];
                            NextInstr = -114;
                            break;

                        case -114:     //  'Exploded pie Eles
                            FindEle(ref sParan, ref iDim, ref EleCode, ref EleNum);
                            // Found titles set the exploded-pie flag with the same MDA or plain
                            // element index as the bi-scale flags; unknown titles are skipped.
                            if (EleCode == 1)
                            {
                                if (MD.IsMDA)
                                {
                                    PS.ISeF_ExplodedPie.Set(MD.IDBP(EleNum, iDim), true);
                                }
                                else
                                {
                                    PS.ISeF_ExplodedPie.Set(EleNum, true);
                                }
                            }
                            break;
                        case 115:   //  autorestore save file
                            PS.AutoRestoreSaveFile = sParan;
                            // The parameter is the autorestore file, and sValue of the next line
                            // gives the wait value.
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.IWaitAutoRestore = ValInt(sValue);
                            break;
                        case 116:   //  tabular plot layout
                            PS.ITabPlotLayout = ValInt(sParan);
                            break;
                        case 117:   //  TAbular user sizes 
                            PS.bTabularUserSizes = System.Convert.ToBoolean(sParan);
                            // The two size lines exist only when the flag is true. Unlike
                            // instructions 65 and 104, their values are read from sParan of those
                            // lines.
                            if (PS.bTabularUserSizes)
                            {
                                ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                                PS.ITabRowTitleWidth = ValInt(sParan);
                                ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                                PS.ITabColumnWidth = ValInt(sParan);
                            }
                            break;
                        case 118:   //  Use ShadeToColor
                            PS.IUseShadetoColor = 1;
                            break;
                        case 119:   //  Palette choice (9/5/13), order in fill styles then pens/line types
                            PS.IPalette = ValInt(sParan);
                            break;
                        case 120:   //  'CET Tablist
                            PS.bCETTabList = System.Convert.ToBoolean(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            // The two break counts come from sParan of the next two lines.
                            PS.NCETVertBreaks = ValInt(sParan);
                            ReadSaveLine(sFile, ref sValue, ref NextInstr, ref sParan);
                            PS.NCETHorzBreaks = ValInt(sParan);
                            break;

                        //  CIS related notes
                        // ---
                        case 121: // sort by title
                            // A blank parameter leaves the sort at 3.
                            PS.ISortByTitle = 3;
                            if (sParan.Length > 0)
                            {
                                PS.ISortByTitle = ValInt(sParan);
                            }
                            break;

                        // ---
                        case 122: // selection flds
                            // The list is cleared first, so the restore replaces any fields
                            // already held; each following line adds one field. Instructions 123,
                            // 124 and 130 do the same for their lists.
                            PS.CIS.SelectionFlds.Clear();
                            NextInstr = -122;
                            break;

                        case -122:
                            PS.CIS.SelectionFlds.Add(sParan);
                            break;

                        // ---
                        case 123: // selection other
                            PS.CIS.SelectionFldVals.Clear();
                            NextInstr = -123;
                            break;

                        case -123:
                            PS.CIS.SelectionFldVals.Add(sParan);
                            break;

                        // ---
                        case 124: // selection measures
                            PS.CIS.SelMeasures.Clear();
                            NextInstr = -124;
                            break;

                        case -124:
                            PS.CIS.SelMeasures.Add(sParan);
                            break;

                        // ---
                        case 125: //  Table for measures
                            // MD.DBG is created on demand. The CIS selections gathered so far go
                            // to CIDBCreator before it reads the table's fields.
                            if (MD.DBG == null)
                            {
                                MD.DBG = new clsCIDB();
                            }
                            PS.CIS.strTableOrView = sParan;
                            fMain.CIDBCreator.CIS = PS.CIS;
                            if (!fMain.CIDBCreator.GetDataTableFields())
                            {
                                Cursor.Current = Cursors.Default;
                                return false;   //  nonlocal user error reported in CIDBCreator
                            }
                            // Clearing this flag makes the block after the loop run
                            // SetDimAssociatedArrays, SetSelections and Initial_AxisDimAssign for
                            // non-MDA data.
                            MD.DBG.IsCIDBSetup = false;
                            break;

                        // ---
                        case 126: //  PGs, PPs PPages, CGS
                            NextInstr = -126;
                            EleNum = 0;
                            break;

                        case -126:
                            EleNum++;
                            if (EleNum == 1)
                            {
                                PS.CIS.strPPs = sParan;
                            }
                            else if (EleNum == 2)
                            {
                                PS.CIS.strPGs = sParan;
                            }
                            else if (EleNum == 3)
                            {
                                PS.CIS.strPPages = sParan;
                            }
                            else if (EleNum == 4)
                            {
                                PS.CIS.strCGs = sParan;

                                fMain.CIDBCreator.CIS = PS.CIS;
                                // CreateCIDB receives this plot, and a failure ends the restore
                                // with false.
                                if (!fMain.CIDBCreator.CreateCIDB(this))
                                {
                                    Cursor.Current = Cursors.Default;
                                    return false;   //  nonlocal user error reported in CIDBCreator
                                }
                            }
                            break;

                        // ---
                        case 127: //  'CIS knowledge built boolean
                            // PS.CIS is created if absent, and IsMDA is set false so the end of
                            // the method takes the ChartIt setup path.
                            if (PS.CIS == null)
                            {
                                PS.CIS = new clsCIDBSelections();
                            }

                            PM.DBI.IsMDA = false;
                            break;

                        // ---
                        case 128: //  'CIS heading boolean
                            fMain.CP.PS.bCIDB_Heading = false;
                            break;

                        // ---
                        case 129: //  'CIS multi-select
                            // The parameter must equal one of the fields from instruction 122, and
                            // its index picks the slot in bMultiSelectFld and MultiSelectFlds.
                            // Without a match nothing is set and no -129 state starts. The inner
                            // break leaves only the for loop.
                            for (iDim = 0; iDim < PS.CIS.SelectionFlds.Count; iDim++)
                            {
                                if (sParan == PS.CIS.SelectionFlds[iDim].ToString())
                                {
                                    IGPFld = iDim;
                                    alTemp2 = new ArrayList();
                                    PS.CIS.bMultiSelectOn = true;

                                    PS.CIS.bMultiSelectFld[IGPFld] = true;

                                    PS.CIS.MultiSelectFlds[IGPFld] = alTemp2;
                                    EleNum = 0;
                                    NextInstr = -129;
                                    break;
                                }
                            }
                            break;

                        case -129:
                            // alTemp2 is the same list object stored in MultiSelectFlds, so each
                            // value line adds to the stored list.
                            alTemp2.Add(sParan);
                            break;

                        // --
                        case 130: //  'CIS columnar
                            // A columnar selection turns off the cross-tab grid and replaces the
                            // columnar field list with the following lines.
                            PS.bGridCrossTab = false;
                            PS.CIS.SelColumnarFlds.Clear();
                            NextInstr = -130;
                            break;

                        case -130:
                            PS.CIS.SelColumnarFlds.Add(sParan);
                            break;

                        case 131:   // vertical legend order reverse
                            fMain.CP.PS.bVerticalLegendOrderReverse = true;
                            break;

                        case 132:   // tabular underneath order reverse
                            fMain.CP.PS.bTabularUnderneathOrderReverse = true;
                            break;

                        case 133:   // sort page pieces on first pagegroup
                            fMain.CP.PS.ISortPiecesOnGroup1 = 1;
                            break;

                        case 134:   // object position photo aspect ratio
                            // The parameter is a zero-based annotation index checked against
                            // Annotations.Count; with two annotations, indices 0 and 1 are
                            // accepted. A larger index is ignored here and in -134.
                            EleNum = ValInt(sParan);
                            if (fMain.CP.PS.Annotations.Count > EleNum)
                            {
                                fMain.CP.PS.Annotations[EleNum].IPosition = 1;
                            }
                            NextInstr = -134;
                            break;

                        case -134:
                            if (fMain.CP.PS.Annotations.Count > EleNum)
                            {
                                // The following line sets IPosLRC on the same annotation, with the
                                // same range check.
                                fMain.CP.PS.Annotations[EleNum].IPosLRC = ValInt(sParan);
                            }
                            break;

                        case 135:   // object position story visuals aspect ratio
                            EleNum = ValInt(sParan);
                            if (fMain.CP.PS.Annotations.Count > EleNum)
                            {
                                fMain.CP.PS.Annotations[EleNum].IPosition = 2;
                            }
                            // Instruction 135 differs from 134 only in setting IPosition to 2, and
                            // it reuses the -134 state for its position line.
                            NextInstr = -134;
                            break;

                        case 136:   // fill types, colors or GrayMeasure Only
                            fMain.CP.PS.bUseImagePPFillSelection = true;
                            break;

                    }
                }// loop: while readsaveline
                sFile.Close();
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // sValue and sParan show the last line read, which is the one being handled or an
                // extra line a handler had just read.
                MessageBox.Show("Error encountered during restore of: " + strFile + "\nLine: " + sValue + "\nParam: " + sParan + "\n" + ex.Message);
                sFile.Close();
                return false;
            }      // try

            // Checked only after the whole file is read, so a file without instruction 1 or 62
            // applies every other setting and then fails.
            if (!bDBConnected)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Plot Definition File: \n\n" + strFile + "\n\nDid not specify a Database.\n\nPlot will not be defined.", "Plot Definition File missing Database");
                return false;
            }

            if (bEleMissing)
            {
                // Each missing title is listed under its dimension title from MD.DimTit, one per
                // line, with a blank line after each dimension. The restore still succeeds.
                System.Text.StringBuilder sb = new System.Text.StringBuilder("While Restoring Plot Definition File: \n\n" + strFile + "\n\n");
                sb.Append("The following Elements in Database: " + MD.FullName + "\nwere not found.\n\n");
                for (int i = 1; i <= NDim() ; i++)
                {
                    alTemp = (ArrayList)alEle[i];
                    if (alTemp.Count > 0)
                    {
                        foreach (string s2 in alTemp)
                        {
                            sb.Append(MD.DimTit[i] + ": " + s2 + "\n");
                        }
                        sb.Append("\n");
                    }
                }
                sb.Append("The Plot will be displayed without those Elements.");
                Cursor.Current = Cursors.Default;
                MessageBox.Show(sb.ToString(), "Savefile Element Titles not found in Database.");
            }

            //assign the form database for later updates
            fMain.CF = fPlot;

            // For ChartIt data, the dimension arrays, selections and a pseudo-dimension axis
            // assignment are set up only while IsCIDBSetup is false; instruction 125 clears it and
            // this block sets it. MDA data set up its arrays when the database opened, so only
            // SetSelections runs.
            if (!PM.DBI.IsMDA)             //  need to specially setup CIDBs
            {
                if (!MD.DBG.IsCIDBSetup)
                {
                    SetDimAssociatedArrays();
                    SetSelections();

                    Initial_AxisDimAssign(); //  assign axis with psuedo dimension
                    MD.DBG.IsCIDBSetup = true;
                }
            }
            else
            {
                SetSelections();
            }
            //' validate PS.IX settings
            IX_Chk();
            // The cursor is reset before the successful return, as on every failure path after the
            // wait cursor.
            Cursor.Current = Cursors.Default;

            return true;
        }       // RestorePlotDef
    }
}
