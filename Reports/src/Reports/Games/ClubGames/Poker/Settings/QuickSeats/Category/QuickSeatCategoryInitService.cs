/*
 * Builds the setup data a quick seat category editor starts from, using per-server session data,
 * server dictionaries and the feature manager, all fetched once in the constructor. For a given
 * category it reads that category's configuration, whose allowed block types narrow both the UI
 * type list and the named block types. It turns the status and type dictionaries into enum-keyed
 * maps through converters built from session constants. It also checks per server whether poker,
 * Chinese poker and rummy ring games are enabled as features.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    internal class QuickSeatCategoryInitService
    {
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        private readonly ServerDictionaries serverDictionaries;
        private readonly FeatureManager featureManager;

        public QuickSeatCategoryInitService(IServer server)
        {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            featureManager = FeatureManager.Instance;
        }

        public QuickSeatInitData GetQuickSeatInitData(BLBaseGUID categoryId)
        {
            // The category configuration comes from the cached session data, not from a fresh
            // server call.
            var quickSeatCategoryConfig = sessionData.QuickSeatCategories[categoryId];
            BLConstants constants = sessionData.Constants;
            // Allowed block types feed two outputs below, so the UI type list and the named block
            // types are limited to the same set. Link types, by contrast, are fixed to web,
            // tournament and tournament setting for every category.
            var allowedBlockTypes = quickSeatCategoryConfig.AllowedBlockTypes;
            return new QuickSeatInitData
            {
                ServerUrl = server.Url,
                Languages = sessionData.Languages.Values.ToList(),
                DefaultLanguageId = sessionData.Options.DefaultLanguageId,
                QuickSeatCategoryConfig = quickSeatCategoryConfig,
                Statuses = new QuickSeatBlockStatusEnumConverter(constants.QuickSeatBlockStatuses).ConvertDictionary(serverDictionaries.GetDictionary("DYID_QUICKSEAT_BLOCK_STATUS")),
                QuickSeatBlockUiTypes = QuickSeatBlockTypes.GetQuickSeatUiTypes(allowedBlockTypes),
                QuickSeatBlockTypes = new QuickSeatBlockTypeEnumConverter(constants.QuickSeatBlockTypes).ConvertDictionary(serverDictionaries.GetDictionary("DYID_QUICKSEAT_BLOCK_TYPE"), allowedBlockTypes),
                LinkTypes = new[] { InternalLinkType.Web, InternalLinkType.Tournament, InternalLinkType.TournamentSetting },
                PokerGamesAvailable = featureManager.HasFeature(new Feature(FeatureKeys.POKER_RING_GAMES), server),
                ChinesePokerGamesAvailable = featureManager.HasFeature(new Feature(FeatureKeys.CHINESE_POKER_RING_GAMES), server),
                RummyGamesAvailable = featureManager.HasFeature(new Feature(FeatureKeys.RUMMY_RING_GAMES), server),
            };
        }
    }
}
