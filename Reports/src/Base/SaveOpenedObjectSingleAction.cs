using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Opens the selected object for editing and saves it with SaveMethodId when the admin
    /// confirms; the report then reloads the saved object, or everything (FullReloadAfterSave).
    /// </summary>
    public abstract class SaveOpenedObjectSingleAction : SingleSelectionAction, ISaver
    {
        private IReportContext reportContext;

        protected abstract MethodId SaveMethodId { get; }

        protected virtual bool FullReloadAfterSave => false;

        /// <summary>
        /// The types besides the object's own whose reports the save changes.
        /// </summary>
        protected virtual IReadOnlyList<Type> AdditionalTypes => new Type[0];

        /// <summary>
        /// The object to edit for the selected row; the row itself by default.
        /// </summary>
        protected virtual BLBase GetObject(BLBase selectedObject)
        {
            return selectedObject;
        }

        /// <summary>
        /// The arguments of the save method; the object itself (sent as its transport) by default.
        /// </summary>
        protected virtual object[] GetSaveParameters(BLBase obj)
        {
            return new object[] { obj };
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            reportContext = controller.CurrentReportContext;
            Execute(selectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLBase obj = GetObject(selectedObject);
            ActionManager.Instance.SaveAction.RegisterSaver(obj, this);
            OpenObjectManager.Instance.OpenObject(obj, true);
        }

        public async void Save(BLBase obj)
        {
            IReadOnlyList<Type> types = new[] { obj.GetType() }.Concat(AdditionalTypes).ToList();
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(SaveMethodId, obj.Server, GetSaveParameters(obj), types);
            if (args.IsLoaded && FullReloadAfterSave)
                reportContext?.ReloadReport();
        }
    }
}
