/*
 * Archives the selected news items: once the base list action has asked its question, the ids of
 * all selected rows go to the server in one archive call, and the list is reloaded when that call
 * succeeds.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    internal class ArchiveNewsAction : BaseNewsListAction
    {
        public override string GetCaption() => "Archive news";

        protected override string Permission => "Archive news";

        protected override string Question => "Move the selected news to the archive?";

        protected override MethodId MethodId => MethodIdCM.ARCHIVE_NEWS;

        protected override object[] GetParameters(IReadOnlyList<BLBase> selectedObjects)
        {
            // The only parameter is one array holding the id of every selected row, so selecting
            // two rows still makes one call, not two.
            return new object[] { TLConverter.PrepareGUIDArray(selectedObjects) };
        }
    }
}
