/*
 * Turns product properties into report text. Only the ClcProductGeneralProperties kind is handled:
 * it is shown as its amount followed by the currency code of the session's wallet type that has
 * the Clans attribute. Any other kind raises a TorsatraException.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
	internal static class ProductGeneralPropertiesExtension
	{
		public static string GetDescription(
			this ProductGeneralProperties props,
			BLSessionData sessionData)
		{
			switch (props)
			{
				case ClcProductGeneralProperties clcProductProperties:
				{
					// Single() throws unless the session has exactly one wallet type with the
					// Clans attribute.
					var walletType = sessionData.GetWalletTypes(WalletAttribute.Clans).Single();
					string currencyCode = sessionData.GetWalletCurrencyCode(walletType.Key);

					// N0 adds group separators and rounds away the decimals, so under an en-US
					// culture an amount of 12345.6 prints as "12,346" followed by the code.
					return $"{clcProductProperties.Amount:N0} {currencyCode}";
				}

				default:
					{
						throw new TorsatraException($"Unknown product properties type: {props.GetType()}");
					}
			}
		}
	}
}
