using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Opens an object's properties in a window. An object opened for editing, or one with a
    /// saver, is saved by its saver when the admin confirms the window.
    /// </summary>
    public class OpenObjectManager
    {
        public static OpenObjectManager Instance { get; } = new OpenObjectManager();

        public void OpenObject(BLBase obj, bool editable = false)
        {
            SaveAction saveAction = ActionManager.Instance.SaveAction;
            var form = new ObjectPropertiesForm(obj, editable || saveAction.HasSaver(obj));
            form.FormClosed += (sender, args) =>
            {
                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                    saveAction.Save(obj);
                else
                    saveAction.Unregister(obj);
            };
            form.Show();
        }
    }
}
