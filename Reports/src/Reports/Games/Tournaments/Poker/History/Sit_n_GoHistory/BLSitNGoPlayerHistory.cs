/*
 * One player's poker sit'n'go history row. The base class parses the transport, and this class
 * only adds the setting-id column, the caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
	/// <summary>
	/// One player's entry in a poker sit'n'go run.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLSitNGoPlayerHistory : BLBasePlayerSitNGoHistory
	{
		protected BLSitNGoPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server)
			: base(obj, server)
		{
		}

		protected BLSitNGoPlayerHistory()
		{
		}

		[CommonCategory]
		[DisplayText("Sit'n'go setting ID")]
		public string SitNGoSettingId => SettingIdString;

		/// <summary>
		/// Returns the same caption as the run-level history report.
		/// </summary>
		public override string GetCaption()
		{
			return "Poker Sit'n'Go History";
		}

		/// <summary>
		/// The player's account and nickname come first, then the run's dates and setting. The
		/// run's details, the player's result, and the connection data follow. Each entry must
		/// match a property name.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"PlayerAccount", "NicknameValue", "CreationDate", "RegistrationDate", "StartDate", "FinishDate", "SitNGoSettingId",
				"NameLink", "Game", "InitialBalance", "BuyIn", "Seats", "TotalPlayers", "TotalEntries", "StatusName",
				"PlayerPlace", "PlayerPrize", "PrizeType", "BountyJackpotWin", "PlayerComppoints", "ClosingBalance",
				"TournamentPlayerStatus", "IpAddresses", "LoginDeviceId", "Clients", "OperatingSystems", "UserAgents"
			};
		}
	}
}
