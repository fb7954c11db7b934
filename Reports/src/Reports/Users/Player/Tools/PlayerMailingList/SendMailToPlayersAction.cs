using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    /// <summary>
    /// Sends an email of a mass player template to the players that the list's filter finds.
    /// </summary>
    class SendMailToPlayersAction : SendMailingListAction
    {
        public override string GetCaption()
        {
            return "Send mail to players";
        }

        protected override string Permission
        {
            get { return "Player mailing list"; }
        }
    }
}
