namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte
{
	/// <summary>
	/// Low and high stake of a poker table.
	/// </summary>
	internal class PokerStakes
	{
		public PokerStakes(decimal lowStake, decimal highStake)
		{
			LowStake = lowStake;
			HighStake = highStake;
		}

		public decimal LowStake { get; }

		public decimal HighStake { get; }
	}
}
