/*
 * Report action that clones the selected poker table group through PokerTableGroupActionLogic on
 * that row's server, under its own permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class ClonePokerTableGroupAction : ReportsBase.SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone table group";
        }

        protected override string Permission => "Clone poker table group";

        protected override void Execute(BLBase selectedObject)
        {
            // The selected row's Guid names the group to copy.
            new PokerTableGroupActionLogic(selectedObject.Server).Clone(selectedObject.Guid);
        }
    }
}
