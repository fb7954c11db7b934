/*
 * Shared currency state: CurrenciesActionLogic fills it, and CurrencyValuesControl reads it to
 * show a sum converted into other currencies.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
	internal class CurrenciesBean
	{
		public OperationType OperationType { get; set; }

		public Action<IReadOnlyList<CurrencyMoney>> OnLimitsChanged { get; set; }

		public IFormatProvider FormatProvider { get; set; }

		public IDictionary<BLBaseGUID, string> CurrencyCodes { get; set; }

        public IDictionary<BLBaseGUID, string> Currencies { get; set; }

		public BLBaseGUID DefaultCurrency { get; set; }

		/// <summary>
		/// Rates per currency, with the default currency at 1.
		/// </summary>
		public IDictionary<BLBaseGUID, decimal> ExchangesDictionary { get; set; }

		/// <summary>
		/// Looks up DefaultCurrency in CurrencyCodes, so both must be set before this is read.
		/// </summary>
		public string DefaultCurrencyCode => CurrencyCodes[DefaultCurrency];
	}
}
