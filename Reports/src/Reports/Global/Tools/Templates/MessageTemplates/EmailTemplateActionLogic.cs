/*
 * Opens one email template for viewing or for editing. Call builds the template request through
 * EmailTemplateRepository, runs it as a serial call, and opens the first editable template
 * returned. Only when editing does it first register itself as the template's saver, so that Save
 * can later send the changed object through the set-mail-template method.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    /// <summary>
    /// Opens one email template, named by its id, with its texts in every language: read-only, or
    /// for editing, saved when the admin confirms.
    /// </summary>
    internal class EmailTemplateActionLogic : ISaver
    {
        private readonly BLBaseGUID templateId;
        private readonly bool readOnly;
        private readonly IServer server;

        public EmailTemplateActionLogic(BLBaseGUID templateId, bool readOnly, IServer server)
        {
            this.templateId = templateId;
            this.readOnly = readOnly;
            this.server = server;
        }

        public async Task Call()
        {
            MethodCallInfo call = new EmailTemplateRepository(server).GetMailTemplateForEdit(templateId);
            AsyncCallEventArgs args = await new MethodsSerialCall(server, null, call).CallAsync();
            // A failed call, or a result with no BLEmailTemplateEditable in it, opens nothing.
            BLEmailTemplateEditable template = args.IsLoaded ? args.Objects.OfType<BLEmailTemplateEditable>().FirstOrDefault() : null;
            if (template == null)
                return;
            // Registration comes before opening, so the saver is in place by the time the editor
            // can save.
            if (!readOnly)
                ActionManager.Instance.SaveAction.RegisterSaver(template, this);
            OpenObjectManager.Instance.OpenObject(template, !readOnly);
        }

        public async void Save(BLBase obj)
        {
            // The edited object is sent as the only parameter, with its own type given as the
            // result type; the answer is not checked here.
            await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_MAIL_TEMPLATE, server, new object[] { obj }, obj.GetType());
        }
    }
}
