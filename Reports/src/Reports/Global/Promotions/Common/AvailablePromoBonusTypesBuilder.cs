/*
 * Filters bonus setting type ids by the server's features. A type that is listed with a required
 * feature stays only if FeatureManager reports that feature for this server; every other type
 * passes through unchanged. The ids of the guarded types come from the session cache's server
 * constants.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Leaves out the kinds of bonus whose part of the platform the server lacks: tickets without
    /// the tickets feature, level upgrades without player comp points levels.
    /// </summary>
    internal class AvailablePromoBonusTypesBuilder
    {
        private readonly IServer server;

        public AvailablePromoBonusTypesBuilder(IServer server)
        {
            this.server = server;
        }

        public IReadOnlyList<BLBaseGUID> FilterPromoBonusTypesByFeatures(IEnumerable<BLBaseGUID> types)
        {
            var bonusSettingTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;
            var required = new Dictionary<BLBaseGUID, FeatureKeys>
            {
                { bonusSettingTypes.TicketToSettings, FeatureKeys.TICKETS },
                { bonusSettingTypes.TicketToTournament, FeatureKeys.TICKETS },
                { bonusSettingTypes.UpgradeCpLevel, FeatureKeys.PLAYER_CP_LEVEL }
            };
            // For example, with tickets off and comp points levels on, both ticket types drop out
            // and UpgradeCpLevel stays. The input order is kept, and so are any duplicates.
            return types.Where(type => !required.TryGetValue(type, out FeatureKeys feature)
                                       || FeatureManager.Instance.HasFeature(new Feature(feature), server)).ToList();
        }
    }
}
