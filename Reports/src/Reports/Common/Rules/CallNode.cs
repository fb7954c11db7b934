/*
 * Writes a rule that calls a method on a named object in the form obj.method(args) default
 * true|false. String arguments are encoded by the Tokenizer with double quotes. Formula arguments
 * are written by a FormulaNodeFormatter that appends to the same builder, so all output ends up in
 * one string.
 */
using System.Collections.Generic;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    /// <summary>
    ///     Node for expressing checking of rules on providing check sets
    /// </summary>
    internal class CallNode : IRuleNode
    {
        private readonly string obj;
        private readonly string method;
        private readonly List<ICallArgument> arguments;
        private readonly bool defaultValue;

        public CallNode(string obj, string method, List<ICallArgument> arguments, bool defaultValue)
        {
            this.obj = obj;
            this.method = method;
            this.arguments = arguments;
            this.defaultValue = defaultValue;
        }

        public string getObject()
        {
            return obj;
        }

        public string getMethod()
        {
            return method;
        }

        public List<ICallArgument> getArguments()
        {
            return arguments;
        }

        public void Accept(StringBuilder output)
        {
            output.Append(obj).Append('.').Append(method).Append('(');
            // A null or empty argument list produces empty parentheses.
            if (arguments != null && arguments.Count > 0)
            {
                for (var i = 0; i < arguments.Count; i++)
                {
                    // The comma is written before every argument except the first, so n arguments
                    // get n-1 separators.
                    if (i != 0)
                    {
                        output.Append(',');
                    }

                    var argument = arguments[i];
                    if (argument.IsString())
                    {
                        Tokenizer.encodeString(output, argument.GetString(), '\"');
                    }
                    else
                    {
                        // An argument that is neither a string nor a formula writes nothing,
                        // leaving only its separating comma.
                        if (argument.IsFormula())
                        {
                            var formula = argument.GetFormula();
                            var formater = new FormulaNodeFormatter(output);
                            formula.Accept(formater);
                        }
                    }
                }
            }

            // Example: object A, method m, one string argument x that needs no escaping, and
            // default false give A.m("x") default false.
            output.Append(") default ").Append(defaultValue ? "true" : "false");
        }
    }
}
