using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    /// <summary>
    /// Sends an email of a mass affiliate template to the affiliates that the list's filter finds.
    /// </summary>
    internal class SendMailToAffiliatesAction : SendMailingListAction
    {
        public override string GetCaption()
        {
            return "Send mail to affiliates";
        }

        protected override string Permission
        {
            get { return "Affiliate mailing list"; }
        }
    }
}
