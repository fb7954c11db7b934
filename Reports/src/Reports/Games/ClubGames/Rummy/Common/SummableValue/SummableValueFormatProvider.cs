/*
 * Formats values for display with the server's number formats, handing itself out as the custom
 * formatter so that every argument formatted through it passes through Format. Lists of summable
 * values are formatted item by item and joined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common.SummableValue
{
	/// <summary>
	/// Formats amounts with the server's formats; a list of summable values is shown as its
	/// items joined by commas, money outside the cash pocket marked with its pocket.
	/// </summary>
	internal class SummableValueFormatProvider : IFormatProvider, ICustomFormatter
	{
		private readonly IFormatProvider serverFormatProvider;
		private readonly BLWalletPocket walletPocket;

		public SummableValueFormatProvider(IFormatProvider serverFormatProvider, BLWalletPocket walletPocket)
		{
			this.serverFormatProvider = serverFormatProvider;
			this.walletPocket = walletPocket;
		}

		public object GetFormat(Type formatType)
		{
			// string.Format asks the provider for ICustomFormatter; answering with this class
			// routes each argument to Format, while other format types still come from the server
			// provider.
			return formatType == typeof(ICustomFormatter) ? this : serverFormatProvider.GetFormat(formatType);
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			switch (arg)
			{
				case IEnumerable<ISummableValue> values:
					// Each item is formatted with the same format string by a recursive call, so
					// two cash amounts become "10.00, 5.00".
					return string.Join(", ", values.Select(value => Format(format, value, formatProvider)));
				case Money money:
					var text = money.ToString(format, serverFormatProvider);
					// The pocket is appended only when a wallet pocket was given to the
					// constructor and the money has a pocket other than cash.
					return walletPocket == null || money.Pocket == null || money.Pocket == PocketType.Cash ? text : $"{text} ({money.Pocket})";
				case IFormattable formattable:
					return formattable.ToString(format, serverFormatProvider);
				default:
					// A null argument becomes an empty string.
					return arg?.ToString() ?? string.Empty;
			}
		}
	}
}
