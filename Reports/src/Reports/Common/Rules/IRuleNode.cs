using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    ///     Node of a rule expression that writes itself as rule text
    /// </summary>
    internal interface IRuleNode
    {
        void Accept(StringBuilder output);
    }
}
