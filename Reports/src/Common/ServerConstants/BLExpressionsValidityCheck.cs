using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's validity rules of the values an admin types, by edit mask key.
    /// </summary>
    public class BLExpressionsValidityCheck
    {
        private readonly IReadOnlyDictionary<string, ValidityData> rules;

        public BLExpressionsValidityCheck(TExpressionsValidityCheck transport)
        {
            rules = (transport?.rules ?? new TExpressionValidityRule[0])
                .ToDictionary(rule => rule.key, rule => new ValidityData(rule.regExpMask, rule.length));
        }

        /// <summary>
        /// The server's rule of the users' passwords; the local password rule when it sets none.
        /// </summary>
        public ValidityData UserPassword => rules.TryGetValue("UserPassword", out ValidityData data) ? data : LocalValidityMasks.Password;

        /// <summary>
        /// The rule of the key; null (no mask) when the server sets none.
        /// </summary>
        public static ValidityData GetValidityData(EditMaskKeys key, BLExpressionsValidityCheck check)
        {
            return check != null && check.rules.TryGetValue(key.ToString(), out ValidityData data) ? data : null;
        }
    }
}
