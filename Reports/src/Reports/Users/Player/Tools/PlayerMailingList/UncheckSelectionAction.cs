/*
 * A mailing-list menu action that passes Kind.Uncheck to SelectionAction, which does the work, and
 * supplies only its caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    class UncheckSelectionAction : SelectionAction
    {
        public UncheckSelectionAction()
            : base(Kind.Uncheck)
        {
        }

        public override string GetCaption()
        {
            return "Uncheck selection";
        }
    }
}
