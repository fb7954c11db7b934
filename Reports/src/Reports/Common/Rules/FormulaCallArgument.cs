/*
 * Wraps a formula node as a call argument. It always reports itself as a formula, so the call node
 * reads it through GetFormula and never through GetString, which throws.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class FormulaCallArgument : ICallArgument
    {
        private readonly IFormulaNode formula;

        public FormulaCallArgument(IFormulaNode formula)
        {
            this.formula = formula;
        }

        public bool IsString()
        {
            return false;
        }

        public string GetString()
        {
            throw new System.NotImplementedException("GetString");
        }

        public bool IsFormula()
        {
            return true;
        }

        public IFormulaNode GetFormula()
        {
            return formula;
        }
    }
}
