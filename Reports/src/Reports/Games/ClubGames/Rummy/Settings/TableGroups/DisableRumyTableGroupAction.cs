/*
 * Disable variant of the shared enable/disable action: it passes false as the target Active state
 * plus the disable confirmation question, and sets its own caption and permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class DisableRumyTableGroupAction : EnableDisableRumyTableGroupAction
    {
        public DisableRumyTableGroupAction()
            : base(false, Resources.QUESTION_DISABLE_TABLE_GROUP)
        {
        }

        public override string GetCaption()
        {
            return "Disable table group";
        }

        protected override string Permission => "Disable Rummy table group";
    }
}
