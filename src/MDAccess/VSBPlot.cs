/*
 * Draws a stacked vertical bar chart in which each group is one column built from its pieces,
 * negatives stacked down from the base row and positives up. DrawPieces first calls
 * SetPlotPieceUnitValuesStacked, which clips values around a scale that excludes zero and converts
 * them to integer units in IDataU. It can then trim each stack to a user-set scale through
 * UserScaleTrim2 and UserScaleTrimStack before drawing pieces and recording hit boxes.
 * StatLinesByScale builds average, standard-deviation and trend lines from whole-column totals,
 * kept apart for the two scales.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using ChartItDB;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace MDAccess
{
    //ordered by stack
    public class VSBPlot: BasePlot
    {
        /// <summary>
        /// Sets the plot model to the VSB type and marks it as not a series type.
        /// </summary>
        public VSBPlot(frmMain fMainI, frmPlot fPlotI)
            : base(fMainI, fPlotI)
        {
            PM.IPTy = PlotTypeCode.VSB;
            PM.bPlotTypeSeries = false;
        }

        /// <summary>
        /// A column belongs to scale 2 when its first piece does (IsScale2(1, J)), and its total is
        /// the sum of all its pieces.
        /// </summary>
        public override void StatLinesByScale()
        {
            double SumOfValuesS1 = 0.00;		//Sum of values for scale 1
            double SumOfSquaresS1 = 0.00;	//Sum of squared deviations for scale 1
            double SumOfValuesS2 = 0.00;		//Sum of values for scale 2
            double SumOfSquaresS2 = 0.00;	//Sum of squared deviations for scale 2
            int N1V = 0;			//Group count for scale 1
            int N2V = 0;			//Group count for scale 2
            int N1S = 0;
            int N2S = 0;

            //begin data statistics section of code

            double SumOfValues;
            double SumOfSquares;
            // Every line drawn here starts from a pen in the frame outline color.
            mPen = new Pen(PS.FrameBox.boxOutlineColor);
            // Totals are gathered whenever any line kind is on, because the std-dev and trend
            // passes below reuse these scale sums and counts.
            if (PS.bAverageLines || PS.bStdDevLines || PS.bTrendLines)
            {
                for (int J = 1; J <= NBGrps; J++)
                {
                    SumOfValues = 0.00;
                    for (int I = 1; I <= NBars; I++)
                    {
                        SumOfValues = SumOfValues + vData[I, J];
                    }
                    if (IsScale2(1, J))
                    {
                        SumOfValuesS2 = SumOfValuesS2 + SumOfValues;
                        N2V = N2V + 1;
                    }
                    else
                    {
                        SumOfValuesS1 = SumOfValuesS1 + SumOfValues;
                        N1V = N1V + 1;
                    }
                }
                // SumOfValuesS1/S2 and N1S/N2S are passed by ref, so AverageLine can update them.
                // The std-dev pass subtracts SumOfValuesS1/S2 from each column total, and the
                // trend pass subtracts N1S/N2S from the unit totals. Scale 1 gets a name only when
                // a scale 2 exists.
                if (N1V > 0) AverageLine(ref SumOfValuesS1, ref N1S, N1V, N2V, 1, IZAxis, (N2V > 0 ? "Scale 1" : ""));
                if (N2V > 0) AverageLine(ref SumOfValuesS2, ref N2S, N2V, N2V, 2, IZAxis2, "Scale 2");
            }
            if (PS.bStdDevLines)
            {
                // Recomputes each column total and adds its squared difference from the scale's
                // SumOfValues value, keeping one sum per scale.
                for (int J = 1; J <= NBGrps; J++)
                {
                    SumOfValues = 0.00;
                    for (int I = 1; I <= NBars; I++)
                    {
                        SumOfValues = SumOfValues + vData[I, J];
                    }
                    if (IsScale2(1, J))
                    {
                        SumOfSquaresS2 = SumOfSquaresS2 + ((SumOfValues - SumOfValuesS2) * (SumOfValues - SumOfValuesS2));
                    }
                    else
                    {
                        SumOfSquaresS1 = SumOfSquaresS1 + ((SumOfValues - SumOfValuesS1) * (SumOfValues - SumOfValuesS1));
                    }
                }
                if (N1V > 0) StdDevLine(1, N2V, SumOfSquaresS1, N1V, SumOfValuesS1, (N2V > 0 ? "Scale 1" : ""));
                if (N2V > 0) StdDevLine(2, N2V, SumOfSquaresS2, N2V, SumOfValuesS2, "Scale 2");
            }
            // Trend lines use a solid pen whatever dash style the earlier lines left.
            mPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            if (PS.bTrendLines)
            {
                double SumOfValuesVT1 = 0.00;
                double SumOfSquaresST1 = 0.00;
                double SumOfValuesVT2 = 0.00;
                double SumOfSquaresST2 = 0.00;
                double SumOfCrossProductVT1 = 0.00;
                double SumOfCrossProductVT2 = 0.00;
                double MeanXS1 = 0.00;
                double MeanXS2 = 0.00;
                int NS1 = 0;
                int NS2 = 0;

                int StError;
                // StError is the first column's position minus one group width, measured from the
                // frame edge (top for the horizontal types HPB and HSB, left otherwise). Adding
                // IBGrpW before use therefore gives column 1. Example: plot left 50, frame left
                // 10, IBGrpW 40, IBGrpSpc 10 gives StError = 40 + 15 - 40 = 15, so XS is 55 for
                // column 1 and 95 for column 2.
                if (PM.IPTy == PlotTypeCode.HPB || PM.IPTy == PlotTypeCode.HSB)
                    StError = PS.PlotAreaBox.ITop - PS.FrameBox.ITop + (IBGrpW - IBGrpSpc) / 2 - IBGrpW;
                else
                    StError = PS.PlotAreaBox.ILeft - PS.FrameBox.ILeft + (IBGrpW - IBGrpSpc) / 2 - IBGrpW;

                int XS;

                XS = StError;
                for (int J = 1; J <= NBGrps; J++)
                {
                    XS = XS + IBGrpW;
                    if (IsScale2(1, J))
                    {
                        MeanXS2 = MeanXS2 + XS;
                        NS2 = NS2 + 1;
                    }
                    else
                    {
                        MeanXS1 = MeanXS1 + XS;
                        NS1 = NS1 + 1;
                    }
                }
                // Mean column position per scale; a scale with no columns keeps 0.
                if (NS1 > 0) MeanXS1 = MeanXS1 / NS1;
                if (NS2 > 0) MeanXS2 = MeanXS2 / NS2;

                XS = StError;
                for (int J = 1; J <= NBGrps; J++)
                {
                    XS = XS + IBGrpW;
                    // SumOfValues now totals unit values from IDataU, while IUVal totals raw
                    // values from vData. Each is centered and multiplied by the column's offset
                    // from the mean position.
                    SumOfValues = 0.00;
                    double IUVal = 0.00;
                    for (int I = 1; I <= NBars; I++)
                    {
                        SumOfValues = SumOfValues + IDataU[I, J];
                        IUVal = IUVal + vData[I, J];
                    }

                    if (IsScale2(1, J))
                    {
                        SumOfValuesVT2 = SumOfValuesVT2 + (XS - MeanXS2) * (SumOfValues - N2S);
                        SumOfCrossProductVT2 = SumOfCrossProductVT2 + (XS - MeanXS2) * (IUVal - SumOfValuesS2);
                        SumOfSquaresST2 = SumOfSquaresST2 + (XS - MeanXS2) * (XS - MeanXS2);
                    }
                    else
                    {
                        SumOfValuesVT1 = SumOfValuesVT1 + (XS - MeanXS1) * (SumOfValues - N1S);
                        SumOfCrossProductVT1 = SumOfCrossProductVT1 + (XS - MeanXS1) * (IUVal - SumOfValuesS1);
                        SumOfSquaresST1 = SumOfSquaresST1 + (XS - MeanXS1) * (XS - MeanXS1);
                    }
                }
                // The scale 1 line is requested even when scale 1 has no columns; XS here is the
                // last column's position. Scale 2 is drawn only when it has columns.
                TrendLine(SumOfValuesVT1, SumOfCrossProductVT1, SumOfSquaresST1, SumOfValuesS1, N1S, MeanXS1, IZAxis, XS, ValuPerUnit, 1, N2V, (N2V > 0 ? "Scale 1" : ""));
                if (N2V > 0) TrendLine(SumOfValuesVT2, SumOfCrossProductVT2, SumOfSquaresST2, SumOfValuesS2, N2S, MeanXS2, IZAxis2, XS, ValuPerUnit2, 2, N2V, "Scale 2");
            }
        }





        public override void DrawPieces()
        /*
            Draws columns or bars on front panel for:
                Vertical Series Bar Charts
                Vertical Bar Chart
        */
        {
            int J;
            int SYDC = 0;

            // Fills IDataU first; all drawing below works in those integer units.
            SetPlotPieceUnitValuesStacked();
            for (int k = 1; k <= NBGrps; k++)
            {
                int IZ;
                bool bScale2 = IsScale2(1, k);
                // IZ is the row both halves of the stack grow from, taken from the column's scale
                // as set by its first piece.
                IZ = (bScale2 ? IZAxis2 : IZAxis);

                // Trimming runs when either scale is user set; UserScaleTrim2 then uses the limits
                // of this column's scale.
                if (PS.IUserSetScale1 == 1 || PS.IUserSetScale2 == 1)
                {//trim bottom if scale is user defined
                    UserScaleTrim2(0, k, bScale2);
                }
                // SYDC is the negative sum of the negative unit values, which is the depth of the
                // stack below IZ.
                SYDC = 0;
                for (J = 1; J <= NBars; J++)
                {
                    if (IDataU[J, k] < 0)
                    {
                        SYDC = SYDC + IDataU[J, k];
                    }
                }
                // Negatives are drawn from last to first, starting at the bottom of the negative
                // part. Both loops give PlotPieceBar a piece's lower edge and a negative length.
                // Example: units -10 (piece 1) and -20 (piece 2) give SYDC = -30; piece 2 spans IZ
                // + 30 up to IZ + 10, and piece 1 spans IZ + 10 up to IZ.
                int MYTC = 0;

                for(J = NBars; J >= 1; J--){
                    if(vData[J,k] < 0){
                        // Columns start at the slot's left edge, with IBarW as their width.
                        int YS = PS.PlotAreaBox.ILeft + (k-1) * IBGrpW;
                        if(PS.bUseFillTypes) mBrush = new System.Drawing.Drawing2D.HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J-1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), System.Drawing.Color.White);
                        PlotPieceBar(YS, IZ - (SYDC + MYTC), IBarW,
                                     IDataU[J, k], PS.IDepthUp, PS.IDepthRight, 1, PS.I3D, PS.IShadeFront,
                                     PS.PlotPieceShadeToColor, true, PS.OutlinePen, J);
                        MYTC = MYTC - IDataU[J, k];
                        PS.PlotPieceBoxes[J, k].SetLocation(YS, IZ - (SYDC + MYTC), -IDataU[J, k], IBarW);
                    }
                }

                PS.PlotGroupTitleBoxes[k].SetLocation(
                        PS.PlotAreaBox.ILeft + (k - 1) * IBGrpW,
                        PS.XAxisBox.ITop,
                        PS.XAxisBox.IHeight,
                        IBGrpW - IBGrpSpc
                        );

                // Positives stack upward from IZ in piece order. After each piece, MYTC is the
                // stack height so far and the hit box top is IZ - MYTC.
                MYTC = 0;

                for (J = 1; J <= NBars; J++)
                {
                    if (vData[J, k] >= 0) {
                        int YS = PS.PlotAreaBox.ILeft + (k - 1) * IBGrpW;
                        if (PS.bUseFillTypes) mBrush = new System.Drawing.Drawing2D.HatchBrush(frmMain.FillStyles[PS.FillTypeOrd[(J - 1) % frmMain.MaxFillTypes], PS.IFillStyleGroup], GetColor(IGetColorNumber(J)), System.Drawing.Color.White);
                        PlotPieceBar(YS, IZ - MYTC, IBarW,
                                     -IDataU[J, k], PS.IDepthUp, PS.IDepthRight, 1, PS.I3D, PS.IShadeFront,
                                     PS.PlotPieceShadeToColor, true, PS.OutlinePen, J);
                        MYTC = MYTC + IDataU[J, k];
                        PS.PlotPieceBoxes[J, k].SetLocation(YS, IZ - MYTC, IDataU[J, k], IBarW);
                    }
                }
            }   
        }


        public void UserScaleTrim2(int J, int I, bool bScale2)
        //trim user scales to true limits
        {

            double IMax, IMin;

            if (bScale2)
            {
                IMin = ScalStrUnits2;
                IMax = ScalEndUnits2;
            }
            else
            {
                IMin = ScalStrUnits;
                IMax = ScalEndUnits;
            }
            UserScaleTrimStack(I, IMin, IMax);
        }

        /// <summary>
        /// Clamps each piece so the running stack stays within ScalStrUnits..ScalEndUnits:
        /// negatives first, then positives, each with its own running total SYDC starting at zero.
        /// The parameters hide the fields of the same name, and the (int) casts drop any fraction
        /// of the limits toward zero. Example: positives with end 100 and pieces 60, 70, 30 become
        /// 60, 40, 0, and the running total stops at 100.
        /// </summary>
        public virtual void UserScaleTrimStack(int I, double ScalStrUnits, double ScalEndUnits)
        {
            int SYDC = 0;
            int J;
            int ITemp;

            for (J = 1; J <= NBars; J++)
            {
                if (IDataU[J, I] < 0)
                {
                    ITemp = IDataU[J, I];
                    // A negative piece that would push the stack below the start is cut to reach
                    // exactly the start. Example: start -50 with pieces -30 and -40 gives -30 and
                    // -20.
                    if (IDataU[J, I] + SYDC < ScalStrUnits)
                    {
                        IDataU[J, I] = (int)ScalStrUnits - SYDC;
                        SYDC = SYDC + IDataU[J, I];
                    }
                    else if (IDataU[J, I] + SYDC > ScalEndUnits)
                    {
                        IDataU[J, I] = (int)ScalEndUnits - SYDC;
                        SYDC = SYDC + ITemp;
                    }
                    else
                        SYDC = SYDC + ITemp;
                }
            }
            SYDC = 0;
            for (J = 1; J <= NBars; J++)
            {
                if (IDataU[J, I] >= 0)
                {
                    ITemp = IDataU[J, I];
                    if (IDataU[J, I] + SYDC < ScalStrUnits)
                    {
                        IDataU[J, I] = (int)ScalStrUnits - SYDC;
                        SYDC = SYDC + ITemp;
                    }
                    else if (IDataU[J, I] + SYDC > ScalEndUnits)
                    {
                        IDataU[J, I] = (int)ScalEndUnits - SYDC;
                        SYDC = SYDC + IDataU[J, I];
                    }
                    else
                        SYDC = SYDC + ITemp;
                }
            }
        }


        /// <summary>
        /// Each piece is converted with its own scale (IsScale2(J, I)), while the stat lines pick a
        /// column's scale from its first piece. Clipping runs first when zero is excluded or the
        /// scale is user set.
        /// </summary>
        public virtual void SetPlotPieceUnitValuesStacked()
        //_IDataU, like the _vData array, gets value based on actual unit of measure for given dataset
        //this works in a similar manner as the SetPlotPieceUnitValues - 2d situation, but has to mind the
        //scale settings (must remember that this graph type is scale actual TO MAXIMUM y)
        {
            SetStrEndUnits();
            //We have to set the _ScalStrUnits and _ScalEndUnits for the group sums
            for (int I = 1; I <= NBGrps; I++)
            {
                for (int J = 1; J <= NBars; J++)
                {
                    // A local copy, so vData keeps the raw value that later pieces' clipping and
                    // the stat lines read.
                    double nData = vData[J, I]; ;
                    if (IsScale2(J, I))
                    {
                        if (PS.IncludeZero2 == 0 || PS.IUserSetScale2 == 1)
                        {
                            ClipZeroExcludedStacked(2, ScalStr2, ScalEnd2, ref nData, J, I);
                        }
                        IDataU[J, I] = GetUnitValue(nData, ValuPerUnit2);
                    }
                    else
                    {
                        if (PS.IncludeZero1 == 0 || PS.IUserSetScale1 == 1)
                        {
                            ClipZeroExcludedStacked(1, ScalStr, ScalEnd, ref nData, J, I);
                        }
                        IDataU[J, I] = GetUnitValue(nData, ValuPerUnit); //to convert _vData value to units placed in an integer array
                    }
                }
            }
        }


        /// <summary>
        /// Clips only the first piece, or any piece on a user-set scale. Portion2 and Portion1
        /// total the raw positive and negative values of the pieces below J_PP. A scale ending
        /// below zero is handled the same way downward, using Portion1 and ScalEnd.
        /// </summary>
        public virtual void ClipZeroExcludedStacked(int intScale, double ScalStr, double ScalEnd, ref double Value, int J_PP, int I_Stack)
        {
            int i;
            double Portion1 = 0.0, Portion2 = 0.0;
            if (J_PP == 1 || (PS.IUserSetScale1 == 1 && intScale == 1) || (PS.IUserSetScale2 == 1 && intScale == 2))
            {
                //this is the first column, THEREFORE append 0 to the options to set a new set of limits
                for (i = 1; i < J_PP; i++)
                {//loop through columns at this intStack value (sum piece heights below given column)
                    if (vData[i, I_Stack] >= 0)
                    {
                        Portion2 = Portion2 + vData[i, I_Stack];
                    }
                    else
                    {
                        Portion1 = Portion1 + vData[i, I_Stack];
                    }
                }
                // If the scale starts above zero and the positives below have not reached it, the
                // piece loses the part below the start, or becomes 0 if it does not reach the
                // start at all. Example: ScalStr 100 with Portion2 80 turns Value 50 into 30 and
                // Value 10 into 0.
                if (ScalStr > 0 && Portion2 < ScalStr)
                {
                    if ((Portion2 + Value) > ScalStr)
                    {
                        Value = Value - (ScalStr - Portion2);
                    }
                    else
                    {
                        Value = 0;
                    }
                }
                else if (ScalEnd < 0 && Portion1 > ScalEnd)
                {
                    if ((Portion1 + Value) < ScalEnd)
                    {
                        Value = Value - (ScalEnd - Portion1);
                    }
                    else
                    {
                        Value = 0;
                    }
                }
            }
        }
    }
}
