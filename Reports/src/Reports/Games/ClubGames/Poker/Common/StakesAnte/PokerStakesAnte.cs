namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.Games;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System;

	/// <summary>
	/// Stakes and ante of a poker table or hand, or the point score of a Chinese poker one. A Teen
	/// Patti table plays for a boot, shown in place of the ante; a Turkish poker table plays for an
	/// ante alone, with no stakes.
	/// </summary>
	internal class PokerStakesAnte : IComparable
	{
		public PokerStakesAnte(TMoney lowStake, TMoney highStake, TDecimal ante, BLBaseGame game, IServer server, TMoney boot)
		{
			Stakes = TLConverter.GetDecimalRange(lowStake, highStake);
			Ante = TLConverterBase.GetDecimal(ante);
			PointScore = Money.ZERO;
			IsTeenPatti = boot != null;
			if (IsTeenPatti)
			{
				Ante = TLConverter.GetMoney(boot).Value;
			}

			IsTurkishPoker = !IsTeenPatti && (Stakes.To ?? 0) == 0 && Ante != 0;
		}

		public PokerStakesAnte(TMoney lowStake, TMoney highStake, TMoney ante, BLBaseGame game, IServer server, TMoney boot)
			: this(lowStake, highStake, ante?.value, game, server, boot)
		{
		}

		public PokerStakesAnte(TMoney pointScore)
			: this(pointScore?.value)
		{
		}

		public PokerStakesAnte(TDecimal pointScore)
		{
			Stakes = new BLDecimalRange();
			PointScore = new Money(TLConverterBase.GetDecimal(pointScore));
		}

		public BLDecimalRange Stakes { get; }

		public decimal Ante { get; }

		public Money PointScore { get; }

		public bool IsTeenPatti { get; }

		public bool IsTurkishPoker { get; }

		/// <summary>
		/// Orders by point score, then by stakes, then by ante.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is PokerStakesAnte other))
			{
				return 1;
			}

			int result = PointScore.CompareTo(other.PointScore);
			if (result == 0)
			{
				result = Stakes.CompareTo(other.Stakes);
			}

			return result != 0 ? result : Ante.CompareTo(other.Ante);
		}
	}
}
