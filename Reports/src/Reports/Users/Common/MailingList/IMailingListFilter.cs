using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// The filter of a mailing list as its sending sees it: the kind of email template the mailing
    /// takes, the template chosen, and the transport filter that names the recipients.
    /// </summary>
    internal interface IMailingListFilter
    {
        BLBaseGUID TemplateId { get; set; }

        BLBaseGUID GetLinkedMailingListType();

        object CreateTransport();
    }
}
