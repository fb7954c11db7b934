/*
 * Enable action for boost pools. It passes true and true to BaseEnableDisablePokerAction and adds
 * only a caption and a permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    internal class EnablePokerPoolAction : BaseEnableDisablePokerAction
    {
        public EnablePokerPoolAction()
            : base(true, true)
        {
        }

        public override string GetCaption()
        {
            return "Enable boost pool";
        }

        protected override string Permission => "Enable boost pool";
    }
}
