/*
 * Negates one rule node by writing "not (" before the child's own output and ")" after it. The
 * child must not be null, because Accept calls it directly.
 */
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal class NotNode : IRuleNode
    {
        private readonly IRuleNode node;

        public NotNode(IRuleNode node)
        {
            this.node = node;
        }

        public IRuleNode getNode()
        {
            return node;
        }

        public void Accept(StringBuilder output)
        {
            output.Append("not (");
            node.Accept(output);
            output.Append(")");
        }
    }
}
