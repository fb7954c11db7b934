/*
 * Starts a mailing for the users that a mailing list filter finds. Call loads the enabled email
 * templates of the filter's mailing list type and lets the admin pick one in a
 * MailingListChoiceForm. It stores the choice in the filter's TemplateId and then calls Send.
 * Subclasses implement Send, and SendCompleted reports success when it is used as the completion
 * handler.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Sends a mailing to the users of one type that a mailing list filter finds: the admin picks
    /// one of the enabled email templates of the filter's mailing type, and Send makes the call with
    /// the filter, which then names that template.
    /// </summary>
    internal abstract class BaseUserMailingListActionLogic
    {
        protected readonly IMailingListFilter filter;
        /// <summary>
        /// Stored for subclasses; this class does not read it.
        /// </summary>
        protected readonly BLBaseGUID userType;
        protected readonly IServer server;

        protected BaseUserMailingListActionLogic(IMailingListFilter filter, BLBaseGUID userType, IServer server)
        {
            this.filter = filter;
            this.userType = userType;
            this.server = server;
        }

        /// <summary>
        /// Declared async void, so the caller gets nothing back and Call returns at the first
        /// await. Exceptions raised after that point are not caught here.
        /// </summary>
        public async void Call()
        {
            var templatesFilter = new TMailTemplatesFilter
            {
                templateTypes = TLConverter.PrepareGUIDArray(this.filter.GetLinkedMailingListType()),
                returnEnabled = true
            };
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_MAIL_TEMPLATES, this.server,
                new object[] { templatesFilter }, typeof(BLTemplate));
            if (!args.IsLoaded)
                return;
            // ToDictionary throws ArgumentException if the server returns the same template GUID
            // twice.
            var templates = args.Objects.OfType<BLTemplate>().ToDictionary(template => (BLBaseGUID)template.Guid, template => template.Name);
            if (templates.Count == 0)
            {
                MessageHelper.ShowWarningMessage("There is no enabled email template for this mailing.");
                return;
            }
            // Single selection with no text line. OK stays disabled until an item is picked, so
            // after OK, SelectedIds holds exactly one GUID.
            using (var form = new MailingListChoiceForm("Choose email template", templates, false, null))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                this.filter.TemplateId = form.SelectedIds[0];
            }
            Send();
        }

        protected abstract void Send();

        protected void SendCompleted(object sender, AsyncCallEventArgs args)
        {
            if (args.IsLoaded)
                MessageHelper.ShowInformationMessage("The mailing has been sent.");
        }
    }
}
