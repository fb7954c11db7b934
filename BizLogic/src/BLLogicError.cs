using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Refusal of a call by the server's rules (not a failure of the connection): Code names the
    /// rule, the parameters carry its details.
    /// </summary>
    public class BLLogicError
    {
        public BLLogicError(string code, IReadOnlyList<BLLogicErrorParameter> parameters)
        {
            Code = code;
            Parameters = parameters ?? new BLLogicErrorParameter[0];
        }

        public string Code { get; }

        public IReadOnlyList<BLLogicErrorParameter> Parameters { get; }

        public override string ToString()
        {
            return Code;
        }
    }
}
