/*
 * Edits one news item. Execute fetches the full item by the selected row's id, passes it to the
 * Prepare hook, then hands it to the base save-and-open flow. That flow saves through the set-news
 * method and fully reloads afterwards.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// Loads the selected news item, opens it for editing and saves it when the admin confirms;
    /// the list is then loaded again.
    /// </summary>
    internal class EditNewsAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption() => "Edit news";

        protected override string Permission => "Edit news";

        protected override MethodId SaveMethodId => MethodIdCM.SET_NEWS;

        protected override bool FullReloadAfterSave => true;

        /// <summary>
        /// Runs on the loaded item before it is opened; it is empty here, so a subclass can change
        /// the item first.
        /// </summary>
        protected virtual void Prepare(BLNews news)
        {
        }

        protected override async void Execute(BLBase selectedObject)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_NEWS, selectedObject.Server,
                new object[] { TLConverter.PrepareGuid(selectedObject.Guid) }, typeof(BLNews));
            // Nothing is opened when the call fails or returns no BLNews; when there are several,
            // the first match is used.
            BLNews news = args.IsLoaded ? args.Objects.OfType<BLNews>().FirstOrDefault() : null;
            if (news != null)
            {
                Prepare(news);
                base.Execute(news);
            }
        }
    }
}
