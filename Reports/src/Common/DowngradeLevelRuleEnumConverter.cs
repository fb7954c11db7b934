/*
 * Maps each of the three DowngradeLevelRule values to its server-supplied GUID from the given id
 * set and hands the dictionary to the GuidEnumConverter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class DowngradeLevelRuleEnumConverter : GuidEnumConverter<DowngradeLevelRule>
    {
        public DowngradeLevelRuleEnumConverter(ServerConstants.DowngradeLevelRuleId ids)
            : base(new Dictionary<DowngradeLevelRule, BLBaseGUID>
                     {
                         [DowngradeLevelRule.ToDefaultLevel] = ids.ToDefaultLevel,
                         [DowngradeLevelRule.ToObtainedLevel] = ids.ToObtainedLevel,
                         [DowngradeLevelRule.ToPreviousLevel] = ids.ToPreviousLevel
                     })
        {
        }
    }
}
