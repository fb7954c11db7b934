/*
 * Splits the selected templates by whether they use faces and builds one server call for each
 * group. It then runs the calls in order in a single serial call. Templates without faces get the
 * enabled flag. Templates that use faces get either every face of the server or none. Subclasses
 * only choose the direction, through the constructor flag.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State
{
    /// <summary>
    /// Enables or disables the selected templates in one serial call: templates enabled per face
    /// get every face of the server or none, the others their enabled flag.
    /// </summary>
    internal abstract class EmailTemplateStateAction : MultiSelectionReportAction
    {
        /// <summary>
        /// True for enable and false for disable. Each subclass fixes it for good.
        /// </summary>
        private readonly bool enable;

        protected EmailTemplateStateAction(bool enable)
        {
            this.enable = enable;
        }

        protected override string Permission => "Edit email template";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            List<BLTemplate> templates = selectedObjects.Cast<BLTemplate>().ToList();
            var repository = new EmailTemplateRepository(server);
            var calls = new List<MethodCallInfo>();
            // Templates with UseFaces false are switched only by their flag.
            ICollection<BLBaseGUID> flagged = templates.Where(template => !template.UseFaces).Select(template => (BLBaseGUID)template.Guid).ToList();
            if (flagged.Any())
            {
                // A call is added only when its group is not empty, so a selection of one kind
                // sends a single call.
                calls.Add(repository.SetEnabledMailTemplates(new BLSetEnabledEmailTemplatesArgs(flagged, enable)));
            }
            ICollection<BLBaseGUID> perFace = templates.Where(template => template.UseFaces).Select(template => (BLBaseGUID)template.Guid).ToList();
            if (perFace.Any())
            {
                // Enabling gives the per-face templates every face in the session data of the
                // first selected template. Disabling sends an empty face list.
                IEnumerable<string> faces = enable ? templates[0].SessionData.FacesDictionary.Keys : Enumerable.Empty<string>();
                calls.Add(repository.SetMailTemplateFaces(new BLSetMailTemplateFacesArgs(perFace, faces)));
            }
            // The calls run in the order they were added: the flag call first, then the faces
            // call.
            new MethodsSerialCall(server, null, calls.ToArray()).Call();
        }
    }
}
