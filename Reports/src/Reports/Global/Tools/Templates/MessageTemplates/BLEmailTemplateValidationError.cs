/*
 * One validation finding, with its description and the span it covers, given by Position and
 * Length. All three values are copied unchanged from the transport error and cannot be changed
 * afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    internal class BLEmailTemplateValidationError
    {
        private readonly string description;
        private readonly int length;
        private readonly int position;

        public BLEmailTemplateValidationError(TEmailTemplateValidationError emailTemplateValidationError)
        {
            description = emailTemplateValidationError.description;
            length = emailTemplateValidationError.length;
            position = emailTemplateValidationError.position;
        }

        public string Description
        {
            get { return description; }
        }

        public int Length
        {
            get { return length; }
        }

        public int Position
        {
            get { return position; }
        }
    }
}
