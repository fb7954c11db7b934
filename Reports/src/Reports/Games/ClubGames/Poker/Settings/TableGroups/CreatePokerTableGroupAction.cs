/*
 * Server-tree action that starts creating a poker table group. It needs only the chosen server and
 * no selected row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class CreatePokerTableGroupAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker table group";
        }

        protected override string Permission => "Create poker table group";

        protected override void Execute(IServer server)
        {
            new PokerTableGroupActionLogic(server).Create();
        }
    }
}
