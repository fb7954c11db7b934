/*
 * Field attribute that sets a currency selector to WalletAttributes.General, passing the
 * showUserPreferred flag through.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[System.AttributeUsage(AttributeTargets.Field)]
	internal class GeneralCurrencySelectorAttribute : CurrencySelectorAttribute
	{
		public GeneralCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.General, showUserPreferred)
		{
		}
	}
}
