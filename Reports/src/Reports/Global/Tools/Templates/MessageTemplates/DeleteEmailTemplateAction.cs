/*
 * Report action that deletes the selected message templates after the user confirms. Templates
 * flagged as SystemNotification are filtered out both when deciding whether the action is
 * available and when building the delete request, so they are never sent for deletion. The
 * remaining template guids go to EmailTemplateRepository.DeleteMailTemplates, and the returned
 * call info is run through MethodsSerialCall against the given server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    class DeleteEmailTemplateAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Delete template";
        }

        protected override string Permission => "Delete email template";

        /// <summary>
        /// The action is enabled only when at least one selected template is not a system
        /// notification.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetCreatableTemplates(selectedObjects).Any();
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Any answer other than Yes cancels before any request is built.
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_DELETE_RECORDS) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            ICollection<BLBaseGUID> guidsToDelete = GetCreatableTemplates(selectedObjects)
                    .Select(template => template.Guid)
                    .Cast<BLBaseGUID>()
                    .ToList();

            EmailTemplateRepository repository = new EmailTemplateRepository(server);
            MethodCallInfo callInfo = repository.DeleteMailTemplates(guidsToDelete);

            MethodsSerialCall call = new MethodsSerialCall(server, null, callInfo);
            call.Call();
        }

        /// <summary>
        /// Every selected object must be a BLTemplate, since Cast throws InvalidCastException
        /// otherwise. For a selection of two user templates and one system notification, two
        /// templates are returned.
        /// </summary>
        private static ICollection<BLTemplate> GetCreatableTemplates(ICollection<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<BLTemplate>().Where(template => !template.SystemNotification).ToList();
        }
    }
}
