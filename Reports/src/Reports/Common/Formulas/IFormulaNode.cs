namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    ///     Node of a formula, written out by a FormulaNodeFormatter
    /// </summary>
    internal interface IFormulaNode
    {
        void Accept(FormulaNodeFormatter formatter);
    }
}
