using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    ///     Writes formula nodes as text into the given output
    /// </summary>
    internal class FormulaNodeFormatter
    {
        public FormulaNodeFormatter(StringBuilder output)
        {
            Output = output;
        }

        public StringBuilder Output { get; private set; }
    }
}
