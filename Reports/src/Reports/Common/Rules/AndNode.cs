/*
 * Joins its child rule nodes into text with " and " between them, without adding surrounding
 * parentheses.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    ///     Node for "and" operation
    /// </summary>
    internal class AndNode : OperationNode, IRuleNode
    {
        protected override string Operation
        {
            get
            {
                return " and ";
            }
        }


        public AndNode(params IRuleNode[] nodes) : base (nodes) 
        {
        }

        public AndNode(ICollection<IRuleNode> nodes) : base(nodes)
        {
        }

        /// <summary>
        /// With no children nothing is written, and a single child is written alone.
        /// </summary>
        public void Accept(System.Text.StringBuilder output)
        {
            ProcessOperationNodes(output);
        }
    }
}
