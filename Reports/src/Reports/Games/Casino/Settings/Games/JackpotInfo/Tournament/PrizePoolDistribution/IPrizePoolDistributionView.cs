using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
	/// <summary>
	/// The prizes that a won jackpot may give a tournament's prize pool: each a percent of the
	/// jackpot with the probability (percent) of its being the one drawn.
	/// </summary>
	internal interface IPrizePoolDistributionView
	{
		IReadOnlyList<(decimal Percent, decimal Probability)> Prizes { get; set; }
	}
}
