/*
 * Disable variant of the template state action: it passes false to the base and gives its menu
 * caption.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State
{
    internal class DisableEmailTemplateAction : EmailTemplateStateAction
    {
        public DisableEmailTemplateAction() : base(false)
        {
        }

        public override string GetCaption() => "Disable template";
    }
}
