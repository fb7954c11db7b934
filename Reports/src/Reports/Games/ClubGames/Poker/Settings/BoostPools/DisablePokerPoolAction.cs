/*
 * Disable action for boost pools. It passes false and true to BaseEnableDisablePokerAction and
 * adds only a caption and a permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    internal class DisablePokerPoolAction : BaseEnableDisablePokerAction
    {
        public DisablePokerPoolAction()
            : base(false, true)
        {
        }

        public override string GetCaption()
        {
            return "Disable boost pool";
        }

        protected override string Permission => "Disable boost pool";
    }
}
