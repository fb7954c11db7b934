/*
 * Describes the currency exchange rates report: BLCurrencyExchangeRateRow rows loaded through the
 * rates report method id, with no filtering input. Besides the fixed title and permission name, it
 * supplies an action list and names which of those actions is the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of currency exchange rates.
    /// </summary>
    public class CurrencyExchangeRateDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Currency exchange rates"; }
        }

        /// <summary>
        /// Returns false for every instance, paired with BLEmptyFilter as the filter type below.
        /// </summary>
        public override bool VisibleFilter => false;

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_REPORT; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLCurrencyExchangeRateRow); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLEmptyFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Currency exchange rates"); }
        }

        /// <summary>
        /// A fresh array is built on each read, so changes made by a caller are gone at the next
        /// read. Being an array, the returned IList has a fixed size, and Add or Remove throws
        /// NotSupportedException. ActionSeparator sits between the edit action and the history
        /// view.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditCurrencyExchangeRateAction(),
            new ActionSeparator(),
            new ViewCurrencyExchangeRatesHistory()
        };

        /// <summary>
        /// Names the same type as the first ActionTree entry.
        /// </summary>
        public override Type DefaultActionType => typeof(EditCurrencyExchangeRateAction);
    }
}
