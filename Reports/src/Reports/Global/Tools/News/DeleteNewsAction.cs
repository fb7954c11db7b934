/*
 * Deletes the selected news items after the shared question, sending all their ids in one delete
 * call and reloading the list when the call succeeds.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    internal class DeleteNewsAction : BaseNewsListAction
    {
        public override string GetCaption() => "Delete news";

        protected override string Permission => "Delete news";

        protected override string Question => "Delete the selected news?";

        protected override MethodId MethodId => MethodIdCM.DELETE_NEWS;

        protected override object[] GetParameters(IReadOnlyList<BLBase> selectedObjects)
        {
            // The whole selection becomes one id array, which is the call's only parameter.
            return new object[] { TLConverter.PrepareGUIDArray(selectedObjects) };
        }
    }
}
