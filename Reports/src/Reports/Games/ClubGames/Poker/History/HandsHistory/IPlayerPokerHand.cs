using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	/// <summary>
	/// A hand row of one player: the game session it was played in and whether a captcha was
	/// asked of the player in it.
	/// </summary>
	internal interface IPlayerPokerHand
	{
		BLBaseGUID GameSessionId { get; }

		bool HasCaptcha { get; }
	}
}
