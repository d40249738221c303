namespace MDA
{
    /// <summary>
    /// Kinds of calculated element (clsCalculation.IType). Components are element IDs (see
    /// clsEleTab.FindCalcIDPos).
    /// </summary>
    public enum CalcType
    {
        Summation = 1,      // sum of List less sum of List2
        Difference = 2,     // first of List less the rest of List
        ToItemCode = 3,     // the value of the one element in List
        ToItemCodeList = 4  // sum of the elements in List3
    }
}
