using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    ///     Argument of a rule call: a string or a formula
    /// </summary>
    internal interface ICallArgument
    {
        bool IsString();

        string GetString();

        bool IsFormula();

        IFormulaNode GetFormula();
    }
}
