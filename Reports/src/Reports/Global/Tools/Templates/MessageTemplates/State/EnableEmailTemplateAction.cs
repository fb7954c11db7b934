/*
 * Enable variant of the template state action: it passes true to the base and gives its menu
 * caption.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State
{
    internal class EnableEmailTemplateAction : EmailTemplateStateAction
    {
        public EnableEmailTemplateAction() : base(true)
        {
        }

        public override string GetCaption() => "Enable template";
    }
}
