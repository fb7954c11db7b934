/*
 * Shared flow for news actions on many selected rows. A subclass supplies the question, the server
 * method and the parameters. Execute asks the question, sends one call for the whole selection and
 * reloads the current report when the call loads.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// An action on the selected news items: asks, sends them all in one call, then loads the list
    /// again.
    /// </summary>
    internal abstract class BaseNewsListAction : MultiSelectionReportAction
    {
        protected abstract string Question { get; }

        protected abstract MethodId MethodId { get; }

        protected abstract object[] GetParameters(IReadOnlyList<BLBase> selectedObjects);

        protected override async void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            // Any answer but Yes ends here, before the server is contacted.
            if (MessageHelper.ShowQuestionMessageYesNo(Question) != DialogResult.Yes)
                return;
            // Read before the await, so the reload targets the report that was current when the
            // action began.
            IReportContext report = controller.CurrentReportContext;
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodId, controller.CurrentServer, GetParameters(selectedObjects), typeof(BLNewsListItem));
            // The report reloads only on success, and a null context skips the reload.
            if (args.IsLoaded)
                report?.ReloadReport();
        }
    }
}
