/*
 * Joins child rule nodes with " or " and wraps the result in parentheses. The group therefore
 * keeps its meaning when placed among and-joined nodes. An empty node writes "()".
 */
using System.Collections.Generic;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    ///     Node for "or" operation
    /// </summary>
    class OrNode : OperationNode, IRuleNode
    {
        protected override string Operation
        {
             get
            {
                return " or ";
            }
        }

        public OrNode(params IRuleNode[] nodes) : base(nodes)
        {
        }

        public OrNode(ICollection<IRuleNode> nodes) : base(nodes)
        {
        }

        public void Accept(StringBuilder output)
        {
            output.Append("(");

            ProcessOperationNodes(output);

            output.Append(")");
        }
    }
}
