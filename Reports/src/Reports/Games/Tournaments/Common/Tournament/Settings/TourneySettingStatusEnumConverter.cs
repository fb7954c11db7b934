using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// Maps the tournament setting statuses to the ids of the server's constants, both ways.
    /// </summary>
    internal class TourneySettingStatusEnumConverter : GuidEnumConverter<TourneySettingStatus>
    {
        public TourneySettingStatusEnumConverter(BLTourneySettingsStatuses statuses)
            : base(new Dictionary<TourneySettingStatus, BLBaseGUID>
            {
                [TourneySettingStatus.Virgin] = statuses.Virgin,
                [TourneySettingStatus.Closed] = statuses.Closed,
            })
        {
        }
    }
}
