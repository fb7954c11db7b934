using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Base of the mailing list filters: the recipients the filter finds are those the mailing goes
    /// to, with the email template chosen when it is sent (templateId, sent as letterTemplate).
    /// </summary>
    [Serializable]
    internal abstract class BLMailingBaseFilter : BLReportBaseFilter, IMailingListFilter
    {
        protected BLBaseGUID templateId;

        protected BLMailingBaseFilter()
        {
        }

        protected BLMailingBaseFilter(IServer server)
            : base(server)
        {
        }

        protected BLMailingBaseFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLBaseGUID TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }

        /// <summary>
        /// The email template type of the mailing; only templates of this type are offered.
        /// </summary>
        public abstract BLBaseGUID GetLinkedMailingListType();

        public object CreateTransport()
        {
            return GetTransport();
        }
    }
}
