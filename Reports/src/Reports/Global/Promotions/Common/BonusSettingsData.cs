/*
 * Maps each bonus setting type id from the server constants to the transport class that carries
 * it, and uses that table both ways. TypeOf finds the id from a setting's transport class. Create
 * builds the transport for an id and wraps it through BonusSettingsTransportConverter. Missing
 * type names or level names become empty dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// What bonus settings are shown and made with: the server's bonus setting types, their names,
    /// and the names of the comp points levels that a level upgrade names.
    /// </summary>
    internal class BonusSettingsData
    {
        private readonly IReadOnlyList<KeyValuePair<BLBaseGUID, Type>> transportTypes;

        public BonusSettingsData(BLBonusSettingTypes types, IDictionary<BLBaseGUID, string> typeNames, IReadOnlyDictionary<BLBaseGUID, string> levelNames)
        {
            TypeNames = typeNames ?? new Dictionary<BLBaseGUID, string>();
            LevelNames = levelNames ?? new Dictionary<BLBaseGUID, string>();
            // This is a list of pairs rather than a dictionary, so each lookup scans it in order
            // and the first match wins.
            transportTypes = new[]
            {
                Pair(types.FlatAmount, typeof(TFlatAmountBonusSetting)),
                Pair(types.PercentOfDeposit, typeof(TPercentOfDepositBonusSetting)),
                Pair(types.TicketToSettings, typeof(TTicketBonusSetting)),
                Pair(types.TicketToTournament, typeof(TSpecificTicketBonusSetting)),
                Pair(types.UpgradeCpLevel, typeof(TUpgradeCpLevelBonusSetting)),
                Pair(types.FlatAmountProportionalToLbp, typeof(TPartOfLbpBonusSetting)),
                Pair(types.OfflinePrize, typeof(TOfflinePrizeBonusSetting)),
                Pair(types.PrizePoolEqually, typeof(TPrizePoolEquallyBonusSetting)),
                Pair(types.PrizePoolProportionalToLbp, typeof(TPrizePoolProportionalToLbpBonusSetting)),
                Pair(types.ExcludeFromGroup, typeof(TExcludeFromGroupBonusSetting)),
                Pair(types.IncludeToGroup, typeof(TIncludeToGroupBonusSetting)),
                Pair(types.RandomPrize, typeof(TRandomPrizeBonusSetting))
            };
        }

        public IDictionary<BLBaseGUID, string> TypeNames { get; }

        public IReadOnlyDictionary<BLBaseGUID, string> LevelNames { get; }

        private static KeyValuePair<BLBaseGUID, Type> Pair(BLBaseGUID type, Type transport) => new KeyValuePair<BLBaseGUID, Type>(type, transport);

        /// <summary>
        /// The type id of a setting, from the kind of its transport.
        /// </summary>
        public BLBaseGUID TypeOf(BLBaseBonusSetting setting)
        {
            Type transport = setting.CreateTransport()?.GetType();
            // The match is on the exact runtime class. A null transport, or a class not in the
            // table, gives the key of the default pair.
            return transportTypes.FirstOrDefault(pair => pair.Value == transport).Key;
        }

        /// <summary>
        /// A new setting of the type; a level upgrade moves to the given level.
        /// </summary>
        public BLBaseBonusSetting Create(BLBaseGUID type, BLBaseGUID level, bool changeForcibly)
        {
            // An id that is not in the table makes First throw. Activator needs the transport
            // class to have a public parameterless constructor.
            var transport = (TAbstractBonusSetting)Activator.CreateInstance(transportTypes.First(pair => pair.Key.Equals(type)).Value);
            if (transport is TUpgradeCpLevelBonusSetting upgrade)
            {
                // A null level leaves the upgrade target null.
                upgrade.upgradeCpLevel = level?.CreateTransport();
                upgrade.changeForcibly = changeForcibly;
            }
            // No server is given here, so the converter passes null to whichever model it builds.
            return BonusSettingsTransportConverter.GetSetting(transport, null);
        }
    }
}
