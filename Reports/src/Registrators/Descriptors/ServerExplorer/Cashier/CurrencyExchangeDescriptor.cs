/*
 * Describes the currency exchange history report to the report framework by overriding
 * ReportDescriptor members with fixed values. These are a title, the method id used for loading,
 * the row type BLCurrencyExchange and the filter type BLCurrencyExchangeFilter. It declares no
 * actions, so those members keep whatever the base class supplies.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of currency exchanges.
    /// </summary>
    public class CurrencyExchangeDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Wallets exchanges"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CURRENCY_EXCHANGES; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLCurrencyExchange); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLCurrencyExchangeFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // A new PermissionsInfo is built on every read. Its name adds a Server Explorer suffix
            // to a text other than Title.
            get { return new PermissionsInfo("Wallets exchanges (Server Explorer)"); }
        }
    }
}
