/*
 * A mailing-list menu action that passes KindAll.UncheckAll to SelectionActionAll, which does the
 * work, and supplies only its caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    class UncheckAllSelectionAction : SelectionActionAll
    {
        public UncheckAllSelectionAction()
            : base(KindAll.UncheckAll)
        {
        }

        public override string GetCaption()
        {
            return "Uncheck all";
        }
    }
}
