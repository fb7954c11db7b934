/*
 * A mailing-list menu action that passes Kind.UncheckPage to SelectionAction, which does the work,
 * and supplies only its caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    class UncheckPageSelectionAction : SelectionAction
    {
        public UncheckPageSelectionAction()
            : base(Kind.UncheckPage)
        {
        }

        public override string GetCaption()
        {
            return "Uncheck page";
        }
    }
}
