/*
 * The selected row serves only as a key. The editable provider is fetched from the server by the
 * row's id, and that fetched object, not the row, goes to the base editing flow, which saves it
 * through UPDATE_SMS_PROVIDER.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    /// <summary>
    /// Loads the selected SMS provider, opens it for editing and saves it when the admin confirms;
    /// the list is then loaded again.
    /// </summary>
    internal class EditSmsProviderAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption() => "Edit SMS provider";

        protected override string Permission => "Edit SMS provider";

        protected override MethodId SaveMethodId => MethodIdCM.UPDATE_SMS_PROVIDER;

        protected override bool FullReloadAfterSave => true;

        /// <summary>
        /// Being async void, the method returns to its caller at the first await, so the caller
        /// cannot await it or catch anything it throws after that point.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_SMS_PROVIDER_FOR_EDIT, selectedObject.Server,
                new object[] { TLConverter.PrepareGuid(selectedObject.Guid) }, typeof(BLSmsProvider));
            // A failed call, or an answer without a BLSmsProvider, leaves provider null, and then
            // no editor opens.
            BLSmsProvider provider = args.IsLoaded ? args.Objects.OfType<BLSmsProvider>().FirstOrDefault() : null;
            if (provider != null)
                base.Execute(provider);
        }
    }
}
