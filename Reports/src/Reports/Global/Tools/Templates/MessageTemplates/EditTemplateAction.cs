using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    /// <summary>
    /// Loads the selected template with its texts in every language, opens it for editing and
    /// saves it when the admin confirms; the list is then loaded again.
    /// </summary>
    internal class EditTemplateAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption() => "Edit template";

        protected override string Permission => "Edit email template";

        protected override MethodId SaveMethodId => MethodIdCM.SET_MAIL_TEMPLATE;

        protected override bool FullReloadAfterSave => true;

        protected override async void Execute(BLBase selectedObject)
        {
            MethodCallInfo call = new EmailTemplateRepository(selectedObject.Server).GetMailTemplateForEdit(selectedObject.Guid);
            AsyncCallEventArgs args = await new MethodsSerialCall(selectedObject.Server, null, call).CallAsync();
            BLEmailTemplateEditable template = args.IsLoaded ? args.Objects.OfType<BLEmailTemplateEditable>().FirstOrDefault() : null;
            if (template != null)
            {
                base.Execute(template);
            }
        }
    }
}
