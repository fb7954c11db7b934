using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
	/// <summary>
	/// The jackpot's payouts by tournament buy-in: for a buy-in cost, the percent of the jackpot
	/// paid; used only while enabled.
	/// </summary>
	internal interface IPayoutSettingsView
	{
		bool PayoutSettingsEnabled { get; set; }

		IReadOnlyList<(decimal Cost, decimal PayoutPercent)> Payouts { get; set; }
	}
}
