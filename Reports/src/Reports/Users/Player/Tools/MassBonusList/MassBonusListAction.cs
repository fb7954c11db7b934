using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    /// Gives the bonus of a promotional code to the players that the list's filter finds, and
    /// mails them.
    /// </summary>
    class MassBonusListAction : SendMailingListAction
    {
        public override string GetCaption()
        {
            return "Give bonus and send mail to players";
        }

        protected override string Permission
        {
            get { return "Mass bonus list"; }
        }
    }
}
