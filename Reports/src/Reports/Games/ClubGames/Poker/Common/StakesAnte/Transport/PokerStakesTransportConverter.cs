/*
 * Extension methods that map poker stakes both ways between the transport type TStakes and
 * PokerStakes. lowStake pairs with LowStake and highStake with HighStake. Create passes the low
 * value first and the high value second to the PokerStakes constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte.Transport
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal static class PokerStakesTransportConverter
	{
		public static PokerStakes Create(this TStakes transport)
		{
			return new PokerStakes(transport.lowStake.GetDecimal(), transport.highStake.GetDecimal());
		}

		public static TStakes ConvertToTransport(this PokerStakes pokerStakes)
		{
			return new TStakes
			{
				highStake = TLConverter.PrepareDecimal(pokerStakes.HighStake),
				lowStake = TLConverter.PrepareDecimal(pokerStakes.LowStake)
			};
		}
	}
}
