/*
 * Server-tree menu action that opens the Jokerslot subgame form in create mode for the chosen
 * server, guarded by its permission, with the caption used as the form title.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    internal class CreateJokerslotSubgameAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create new Jokerslot subgame";
        }

        protected override string Permission
        {
            get
            {
                return "Create new Jokerslot subgame";
            }
        }

        protected override void Execute(IServer server)
        {
            new JokerslotSubgameActionLogic(server, GetCaption()).Call();
        }
    }
}
