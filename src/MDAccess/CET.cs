/*
 * Draws a CET plot on top of Scatter, with both value scales running from the data minimum to the
 * maximum, cut into PS.NCETVertBreaks and PS.NCETHorzBreaks equal breaks. Without PS.bCETTabList,
 * Scatter draws the points. With it, DrawPieces sorts each element into the grid cell that holds
 * its two values, and WriteCETTab lists each cell's labels inside it, using the ScalStr/ScalIncr
 * pairs set by SetDataScales.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using MDGenSubs;
namespace MDAccess
{
    public class CET : Scatter
    {
        public CET(frmMain fMainI, frmPlot fPlotI)
            : base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.CET;
            PM.bPlotTypeSeries = false;
            PM.bHasDetailMenu = true;
        }
        /// <summary>
        /// Scale two is set up only in two-scale mode (IScale 3); a user-set scale replaces the
        /// computed one.
        /// </summary>
        public override void SetDataScales()
        {
            if (PS.IUserSetScale1 == 1) SetUserScale(1);
            else
                CETDataScale(1, dblMaxValuT, dblMinValuT, ref ScalIncr, ref ScalStr, ref ScalEnd, ref VSpan, ref NTicks, ref NTicksNeg);

            if (PS.IScale == 3)
            {
                if (PS.IUserSetScale2 == 1) SetUserScale(2);
                else
                    CETDataScale(2, dblMaxValuT2, dblMinValuT2, ref ScalIncr2, ref ScalStr2, ref ScalEnd2, ref VSpan2, ref NTicks2, ref NTicksNeg2);
            }
        }
        /// <summary>
        /// Returns through the ref arguments. A maximum within fMain.MinDiv of 100 becomes exactly
        /// 100. Tick counts are first worked out on a power-of-ten grid, but start, span, increment
        /// and end finally use the raw extremes: min 10, max 70 and four breaks give ScalStr 10,
        /// VSpan 60, ScalIncr 15, ScalEnd 70.
        /// </summary>
        public void CETDataScale( int IScale, double dblMaxValuT, double dblMinValuT, ref double ScalIncr, ref double ScalStr, ref double ScalEnd, ref double VSpan, ref int NTicks, ref int NTicksNeg)
        {
            int I, JJ, MarginSignChange;
            bool bContinue;

            MarginSignChange = 0;
            if (dblMinValuT < -0.00001) MarginSignChange = 1;
            JJ = 0;
            if (((dblMaxValuT > 0.00001) || (MarginSignChange == 0))) JJ = 1;
            if (fMain.MinDiv > Math.Abs(dblMaxValuT - 100)) dblMaxValuT = 100;
            double DataRangeList = dblMaxValuT - dblMinValuT;
            if (DataRangeList < 0.01) DataRangeList = Math.Abs(dblMaxValuT);
            if (DataRangeList < 0.01) DataRangeList = 0.01;
            bContinue = true;
            double Divns = 0.0001;
            // The increment is a tenth of the first power of ten, from 0.001 up, that is at or
            // above the range: a range of 37 reaches 100 and gives 10.
            for (I = 1; I <= 20 & bContinue; I++)
            {
                Divns = Divns * 10.0;
                if (DataRangeList <= Divns)
                {
                    ScalIncr = Divns / 10.0;
                    bContinue = false;
                }
            }
            // The minimum is truncated toward zero to a multiple of the increment and, if
            // negative, stepped down once more: -23 with increment 10 gives -20, then -30.
            ScalStr = (int)(dblMinValuT / ScalIncr) * ScalIncr;
            if (MarginSignChange == 1) if (dblMinValuT < ScalStr) ScalStr = ScalStr - ScalIncr;
            DataRangeList = dblMaxValuT - ScalStr;
            if (DataRangeList < 0.01) DataRangeList = 0.01;
            bContinue = true;
            Divns = 0.0001;
            for (I = 1; (I <= 20 & bContinue); I++)
            {
                Divns = Divns * 10.0;
                if (DataRangeList <= Divns)
                {
                    ScalIncr = Divns / 10.0;
                    bContinue = false;
                }
            }
            ScalStr = (int)(dblMinValuT / ScalIncr) * ScalIncr;
            if ((MarginSignChange == 1)) if ((dblMinValuT < ScalStr)) ScalStr = ScalStr - ScalIncr;
            NTicks = 0;
            // Counts increments from the start until zero or the maximum is reached, at most 10,
            // as the negative tick count; the next loop adds ticks to pass the maximum.
            if ((MarginSignChange == 1))
            {
                bExit = false;
                for (I = 1; (!bExit & I <= 10); I++)
                {
                    if ((-0.00001 < (ScalStr + I * ScalIncr) | (dblMaxValuT < ScalStr + I * ScalIncr)))
                    {
                        NTicks = I;
                        bExit = true;
                    }
                }
                if ((!bExit)) NTicks = 10;
            }
            NTicksNeg = NTicks;
            if ((JJ == 1))
            {
                bExit = false;
                for (I = 1; (!bExit & I <= 10); I++)
                {
                    if ((dblMaxValuT < (ScalStr + (NTicksNeg + I) * ScalIncr)))
                    {
                        NTicks += I;
                        bExit = true;
                    }
                }
                if ((!bExit)) NTicks += 10;
            }
            // On request, one tick becomes ten, and two or three ticks are doubled at half the
            // increment.
            if ((PS.IMoreTickMarks == 1))
            {
                if ((NTicks == 1))
                {
                    NTicksNeg = NTicksNeg * 10; NTicks = NTicks * 10; ScalIncr = ScalIncr / 10.0;
                }
                else if ((NTicks == 2 && dblMaxValuT < (ScalStr + 1.5 * ScalIncr)))
                {
                    NTicks = 3; NTicksNeg = NTicksNeg * 2;
                    if ((NTicksNeg == 4)) NTicksNeg = 3;
                    ScalIncr = ScalIncr / 2.0;
                }
                else if ((NTicks == 2 || NTicks == 3))
                {
                    NTicksNeg = NTicksNeg * 2; NTicks = NTicks * 2; ScalIncr = ScalIncr / 2.0;
                }
            }
            VSpan = dblMaxValuT - dblMinValuT;
            ScalStr = dblMinValuT;
            if (IScale == 1) NTicks = PS.NCETVertBreaks; else NTicks = PS.NCETHorzBreaks;
            ScalIncr = VSpan / NTicks;
            ScalEnd = ScalStr + VSpan;
        }
        /// <summary>
        /// In cell-list mode Scatter's tabular labels are skipped; otherwise they are drawn when
        /// tabular is on.
        /// </summary>
        public override void DrawTabular()
        {
            if (!PS.bCETTabList && PS.ITabular != 0) base.DrawTabular();
        }

        /// <summary>
        /// Cell-list mode needs exactly two plot groups. The scale-one value picks a row and the
        /// other a column, and the cell index is column × NCETVertBreaks + row. Each entry is the
        /// element title, plus both values when tabular is on.
        /// </summary>
        public override void DrawPieces()
        {
            if (!PS.bCETTabList)
            {
                base.DrawPieces();
                return;
            }
            int I, G;
            int II = 0, JJ = 0;
            if ((Nse(PS.IAxisDim[2]) != 2))
            {
                MLabl("2 Plot Groups needed for CET Plot",
               PS.FrameBox.ILeft + (int)PS.FrameBox.IWid / 2,
               PS.FrameBox.ITop + (int)PS.FrameBox.IHeight / 2, 6, PS.fntBase);
                return;
            }
            SetPlotPieceUnitValues();
            int XB = PS.NCETHorzBreaks * PS.NCETVertBreaks;
            double useValue;
            String tooltipString;
            System.Collections.ArrayList[] myArrayList = new System.Collections.ArrayList[XB];
            int[] arrayCount = new int[XB];
            for (G = 0; G < XB; G++)
                myArrayList[G] = new System.Collections.ArrayList();

            mPen = new Pen(GetColor(IGetColorNumber(1)));
            for (I = 1; I <= NBars; I++)
            {
                int IDataColI, IDataColII;
                if (IsScale2(I, 1))
                {
                    IDataColI = 2; IDataColII = 1;
                }
                else
                {
                    IDataColI = 1; IDataColII = 2;
                }
                useValue = vData[I, IDataColI];
                // A cell is the first break whose upper edge is at or above the value. Values
                // above the last edge go to the last cell.
                JJ = PS.NCETVertBreaks - 1;
                for (G = 1; G <= PS.NCETVertBreaks; G++)
                {
                    if (useValue <= ScalStr + ScalIncr * G)
                    {
                        JJ = G - 1;
                        break;
                    }
                }
                useValue = vData[I, IDataColII];
                II = PS.NCETHorzBreaks - 1;
                for (G = 1; G <= PS.NCETHorzBreaks; G++)
                {
                    if (useValue <= ScalStr2 + ScalIncr2 * G)
                    {
                        II = G - 1;
                        break;
                    }
                }
                int thisArrayIndex = II * PS.NCETVertBreaks + JJ;
                tooltipString = EtitDispSel(I,PS.IAxisDim[1]);
                if (PS.ITabular != 0) tooltipString = tooltipString + ": " + Str_vData(I, IDataColI) + "; " + Str_vData(I, IDataColII);
                myArrayList[thisArrayIndex].Add(tooltipString);
                arrayCount[thisArrayIndex]++;

            }
            // ArrayList.Sort uses the default comparer, giving culture-aware string order within
            // each cell.
            for (G = 0; G < XB; G++)
                myArrayList[G].Sort();

            for (G = 0; G < PS.NCETHorzBreaks; G++)
                for (I = 0; I < PS.NCETVertBreaks; I++)
                {
                    int arrayIndex = G * PS.NCETVertBreaks + I;
                    WriteCETTab(myArrayList[arrayIndex], G, I);
                }
        }

        /// <summary>
        /// Lists a cell's strings from its top-left corner downward. When the next line would pass
        /// the cell bottom, writing starts a new column to the right, offset by the widest string
        /// so far. Once a line is within two heights of the bottom and 1.5 times that width would
        /// pass the right edge, "etc." is written and the rest dropped.
        /// </summary>
        public void WriteCETTab(System.Collections.ArrayList A, int ICellCol, int ICellRow)
        {
            int IYA, IYAI;
            int IXW, IXWI;
            int IYMaxWidthString = 0;
            // Row r's top is r + 1 increments above the zero line, since y grows downward; column
            // c starts c increments right of IZAxis2.
            IYA = IZAxis - (ICellRow + 1) * GetUnitValue(ScalIncr, ValuPerUnit);
            IYAI = IYA;
            IXW = IZAxis2 + ICellCol * GetUnitValue(ScalIncr2, ValuPerUnit2);
            IXWI = IXW;

            foreach (String B in A)
            {
                MLabl(B, IXWI, IYA, 0, PS.fntTabular);
                IYA += PS.fntTabular.Height;
                IYMaxWidthString = Math.Max(IYMaxWidthString, (int)PS.PlotObj.MeasureString(B, PS.fntTabular.font).Width);
                if (IYA + 2 * PS.fntTabular.Height > IYAI + GetUnitValue(ScalIncr, ValuPerUnit) && IXWI + IYMaxWidthString * 1.5 > IXW + GetUnitValue(ScalIncr2, ValuPerUnit2))
                {
                    MLabl("etc.", IXWI, IYA, 0, PS.fntTabular);
                    return;
                }
                if (IYA + PS.fntTabular.Height > IYAI + GetUnitValue(ScalIncr, ValuPerUnit))
                {
                    IYA = IYAI;
                    IXWI = IXWI + IYMaxWidthString;
                    IYMaxWidthString = 0;
                }
            }
        }
        /// <summary>
        /// After SetStrEndUnits, converts every group value to pixels on its element's scale.
        /// Values pass through ClipZeroExcluded when zero is not forced into that scale or the
        /// scale is user-set.
        /// </summary>
        public override void SetPlotPieceUnitValues()
        {
            double useValue;
            SetStrEndUnits();
            for (int G = 1; G <= NBGrps; G++)
            {
                for (int I = 1; I <= NBars; I++)
                {
                    useValue = vData[I, G];
                    IDataU[I, G] = 0;
                    if (IsScale2(I, G))
                    {
                        if (0 == PS.IncludeZero2 || PS.IUserSetScale2 == 1) ClipZeroExcluded(2, ref useValue, I);
                        IDataU[I, G] = GetUnitValue(useValue, ValuPerUnit2);
                    }
                    else
                    {
                        if (0 == PS.IncludeZero1 || PS.IUserSetScale1 == 1) ClipZeroExcluded(1, ref useValue, I);
                        IDataU[I, G] = GetUnitValue(useValue, ValuPerUnit);
                    }
                }
            }
        }
    }
}
