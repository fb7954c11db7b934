using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes
{
    /// <summary>
    /// The prize given at once to a player who reaches a contest's target, with its limits; a
    /// null limit means no limit.
    /// </summary>
    internal class InstantPrize
    {
        public InstantPrize(BLBaseBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting;
        }

        public BLBaseBonusSetting BonusSetting { get; }

        public int? InstantPrizesCountPerPlayerLimit { get; set; }

        public int? InstantPrizesCountTotalLimit { get; set; }

        public bool CloseOnInstantPrizesLimitReached { get; set; }
    }
}
