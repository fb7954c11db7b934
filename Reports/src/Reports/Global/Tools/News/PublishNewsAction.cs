/*
 * Publishes the selected news items at once, passing their ids together with a publication date in
 * a single argument object.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    internal class PublishNewsAction : BaseNewsListAction
    {
        public override string GetCaption() => "Publish news";

        protected override string Permission => "Publish news";

        protected override string Question => "Publish the selected news now?";

        protected override MethodId MethodId => MethodIdCM.PUBLISH_NEWS;

        protected override object[] GetParameters(IReadOnlyList<BLBase> selectedObjects)
        {
            // The date is the local clock at the moment the parameters are built. Because the base
            // asks first, that moment comes after the admin answers Yes.
            return new object[] { new TPublishNewsArgs { ids = TLConverter.PrepareGUIDArray(selectedObjects), publicationDate = DateTime.Now } };
        }
    }
}
