/*
 * Shared base for rule nodes that join several children with an operator. Derived classes supply
 * the operator text. ProcessOperationNodes writes each child followed by that text except after
 * the last, so three children give "a op b op c".
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal abstract class OperationNode
    {
        private readonly ICollection<IRuleNode> nodes;
        protected abstract string Operation { get; }

        protected OperationNode(params IRuleNode[] nodes)
        {
            this.nodes = nodes;
        }

        protected OperationNode(ICollection<IRuleNode> nodes)
        {
            this.nodes = nodes;
        }

        public ICollection<IRuleNode> Nodes
        {
            get
            {
                return nodes;
            }
        }

        protected void ProcessOperationNodes(StringBuilder output)
        {
            var count = 0;
            foreach (var node in nodes)
            {
                node.Accept(output);

                // Compares against the collection's Count, so no trailing operator is written, and
                // an empty collection writes nothing.
                if (++count != nodes.Count)
                {
                    output.Append(Operation);
                }
            }
        }
    }
}
