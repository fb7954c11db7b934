using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// A rummy hand as listed in the detailed hand history window.
	/// </summary>
	internal class BLHandName : HistoryHand
	{
		public BLHandName(TRummyHand hand, IServer server) : base(hand, null, server)
		{
		}
	}
}
