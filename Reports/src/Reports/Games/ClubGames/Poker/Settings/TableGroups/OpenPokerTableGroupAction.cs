/*
 * Open action for a table group. It passes the base its view and edit permission names, in that
 * order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class OpenPokerTableGroupAction : BaseOpenPokerAction
    {
        public OpenPokerTableGroupAction()
            : base("View poker table group", "Edit poker table group")
        {
        }

        public override string GetCaption()
        {
            return "Open table group settings";
        }
    }
}
