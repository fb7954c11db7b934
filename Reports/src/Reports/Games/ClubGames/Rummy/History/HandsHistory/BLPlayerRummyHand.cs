using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// A rummy hand as one player played it, within one of the player's game sessions.
	/// </summary>
	[Serializable]
	internal class BLPlayerRummyHand : BLRummyHand
	{
		protected BLPlayerRummyHand(TPlayerHistoryHand player, IServer server)
			: base((TRummyHand)player.hand, server)
		{
			GameSessionId = TLConverterBase.GetBaseGUID(player.gameSessionId);
		}

		public BLPlayerRummyHand(BLPlayerRummyHand hand) : base(hand)
		{
			GameSessionId = hand.GameSessionId;
		}

		public BLBaseGUID GameSessionId { get; }
	}
}
