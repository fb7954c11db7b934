/*
 * Reads six feature flags for one server from the FeatureManager singleton in the constructor and
 * exposes them as read-only properties. Every value is therefore fixed for the lifetime of the
 * instance. PokerTableGroupService takes its access rules flag from here.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class TableGroupFeatureManagerService
    {
        public TableGroupFeatureManagerService(IServer server)
        {
            FeatureManager featureManager = FeatureManager.Instance;
            AccessRulesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ACCESS_RULES), server);
            BadBeatJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BAD_BEAT_JACKPOT), server);
            TagsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TAGS), server);
            // Scoring and royalties are queried through FeatureNot with their keys, while the
            // other four flags use Feature.
            ScoringFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_SCORING_2_4), server);
            RoyaltiesFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_ROYALTY_RUSSIAN), server);
            AllInCashoutFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ALL_IN_CASHOUT), server);
        }
        
        public bool RoyaltiesFeatureEnabled { get; }
        public bool ScoringFeatureEnabled { get; }
        public bool BadBeatJackpotFeatureEnabled { get; }
        public bool AccessRulesFeatureEnabled { get; }
        public bool TagsFeatureEnabled { get; }
        public bool AllInCashoutFeatureEnabled { get; }
    }
}
