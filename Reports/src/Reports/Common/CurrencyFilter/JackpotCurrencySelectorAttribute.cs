/*
 * Field attribute that sets a currency selector to WalletAttributes.Jackpot, with the
 * user-preferred option always off.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[System.AttributeUsage(AttributeTargets.Field)]
	internal class JackpotCurrencySelectorAttribute : CurrencySelectorAttribute
	{
		public JackpotCurrencySelectorAttribute() : base(WalletAttributes.Jackpot, false)
		{
		}
	}
}
