/*
 * A server tree action captioned "Create boost pool" and guarded by the "Create poker boost pool"
 * permission, which runs the poker table group creation logic for the chosen server in boost mode.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools
{
    internal class CreatePokerBoostPoolAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create boost pool";
        }

        protected override string Permission => "Create poker boost pool";

        protected override void Execute(IServer server)
        {
            new PokerTableGroupActionLogic(server).Create(isBoostMode: true);
        }
    }
}
