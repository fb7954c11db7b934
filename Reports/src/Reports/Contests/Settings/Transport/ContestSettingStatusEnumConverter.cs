using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
    /// <summary>
    /// Maps the statuses of a contest setting to the ids of the server's constants, both ways.
    /// </summary>
    internal class ContestSettingStatusEnumConverter : GuidEnumConverter<ContestSettingStatus>
    {
        public ContestSettingStatusEnumConverter(ContestSettingsStatusIds ids)
            : base(new Dictionary<ContestSettingStatus, BLBaseGUID>
            {
                [ContestSettingStatus.Active] = ids.Active,
                [ContestSettingStatus.Disabled] = ids.Disabled,
            })
        {
        }
    }
}
