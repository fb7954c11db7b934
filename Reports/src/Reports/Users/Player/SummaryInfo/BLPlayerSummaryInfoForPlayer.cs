using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	/// <summary>
	/// The player's summary as the Player Explorer shows it for its one player.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLPlayerSummaryInfoForPlayer : BLPlayerSummaryInfo
	{
		protected BLPlayerSummaryInfoForPlayer()
		{
		}

		protected BLPlayerSummaryInfoForPlayer(TPlayerSummaryInfo transport, IServer server)
			: base(transport, server)
		{
			PokerDpSettingId = TLConverterBase.GetBaseGUID(transport.pokerDpSettingId);
			ChineseDpSettingId = TLConverterBase.GetBaseGUID(transport.chineseDpSettingId);
		}

		public string Account => Player.Account;

		/// <summary>
		/// The player's own disconnection protection settings; null when the player has none.
		/// </summary>
		public BLBaseGUID PokerDpSettingId { get; }

		public BLBaseGUID ChineseDpSettingId { get; }
	}
}
