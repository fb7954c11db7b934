/*
 * Field attribute that sets a currency selector to WalletAttributes.All, passing the
 * showUserPreferred flag through.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[System.AttributeUsage(AttributeTargets.Field)]
	internal class AllCurrencySelectorAttribute : CurrencySelectorAttribute
	{
		public AllCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.All, showUserPreferred)
		{
		}
	}
}
