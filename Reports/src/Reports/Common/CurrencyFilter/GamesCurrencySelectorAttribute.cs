/*
 * Field attribute that sets a currency selector to WalletAttributes.Games, passing the
 * showUserPreferred flag through.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	[System.AttributeUsage(AttributeTargets.Field)]
	internal class GamesCurrencySelectorAttribute : CurrencySelectorAttribute
	{
		public GamesCurrencySelectorAttribute(bool showUserPreferred = false) : base(WalletAttributes.Games, showUserPreferred)
		{
		}
	}
}
