using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An action on the selected rows of type T that it can run on: enabled when there is one, it
    /// asks the admin to confirm and then runs on them.
    /// </summary>
    public abstract class SimpleReportAction<T> : MultiSelectionReportAction where T : BLBase
    {
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetExecutableObjects(selectedObjects.OfType<T>(), selectedObjects[0].Server).Count > 0;
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            IServer server = controller.CurrentServer;
            IReadOnlyList<T> objects = GetExecutableObjects(selectedObjects.OfType<T>(), server);
            if (objects.Count == 0)
                return;
            string message = objects.Count == 1 ? GetSingleMessage(objects[0]) : GetMultiMessage(objects);
            if (MessageHelper.ShowQuestionMessage(message) == DialogResult.Yes)
                Execute(objects, server);
        }

        protected virtual IReadOnlyList<T> GetExecutableObjects(IEnumerable<T> objects, IServer server)
        {
            return objects.ToList();
        }

        protected abstract string GetSingleMessage(T singleObject);

        protected abstract string GetMultiMessage(IReadOnlyList<T> objects);

        protected abstract void Execute(IReadOnlyList<T> objects, IServer server);
    }
}
