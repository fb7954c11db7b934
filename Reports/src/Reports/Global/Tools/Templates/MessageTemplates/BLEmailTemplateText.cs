/*
 * One language's version of an email template: sender, recipient, subject and body. It is built
 * either blank for a language, with every text field null, or from a transport object.
 * ConverToTransport copies each field back under its transport name. BLEmailTemplateEditable keys
 * these objects by LanguageId.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    internal class BLEmailTemplateText : BLBaseLogicTransportable<TEmailTemplateText>
    {
        /// <summary>
        /// Read-only because it is the key under which BLEmailTemplateEditable stores this text.
        /// </summary>
        private readonly BLBaseGUID languageId;
        private string text;
        private string fromName;
        private string fromMail;
        private string toName;
        private string toEmail;
        private string subject;

        public BLEmailTemplateText(BLBaseGUID languageId)
        {
            this.languageId = languageId;
        }

        public BLEmailTemplateText(TEmailTemplateText text)
            : base(text)
        {
            // Line endings in the body are normalized on the way in, and ConverToTransport sends
            // the body back as currently stored.
            this.text = StringUtils.ReplaceEndsOfLines(text.text);
            languageId = TLConverterBase.GetBaseGUID(text.language);
            subject = text.subject;
            fromName = text.fromName;
            // The transport field fromEmail is held here as fromMail. ConverToTransport maps it
            // back to fromEmail.
            fromMail = text.fromEmail;
            toName = text.toName;
            toEmail = text.toEmail;
        }

        public string FromName
        {
            get { return fromName; }
            set { fromName = value; }
        }

        public string FromMail
        {
            get { return fromMail; }
            set { fromMail = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string ToName
        {
            get { return toName; }
            set { toName = value; }
        }

        public string ToEmail
        {
            get { return toEmail; }
            set { toEmail = value; }
        }

        public BLBaseGUID LanguageId
        {
            get { return languageId; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        protected override TEmailTemplateText ConverToTransport()
        {
            TEmailTemplateText templateText = new TEmailTemplateText 
            { 
                language = TLConverter.PrepareGuid(languageId),
                text = text,
                subject = subject,
                fromEmail = fromMail,
                fromName = fromName,
                toName = toName,
                toEmail = toEmail
            };
            return templateText;
        }
    }
}
