/*
 * Builds per-gamer data for suspicious poker session reports from a transport record for the
 * player and, optionally, one for the opponent. The constructor resolves the gamer and wraps both
 * sides' notes in a PlayerNotes. It attaches those notes to a nickname link and builds group
 * membership info. PlayerNoteIconValue and NickName share the same PlayerNotes instance.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.Common
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal class SuspiciousPokerGamerInfo
	{
		protected SuspiciousPokerGamerInfo(TSuspiciousPokerGameSessionGamerInfo tPlayerInfo, TSuspiciousPokerGameSessionGamerInfo tOpponentInfo, IServer server)
		{
			Server = server;
			Gamer = tPlayerInfo.gamer.GetGamer(server);
			var notes = GetNotes(tPlayerInfo.notes);
			// Without an opponent record, the opponent note and login are null, so only the
			// player's own note can appear.
			if (tOpponentInfo != null)
			{
				PlayerNoteIconValue = new PlayerNotes(notes, GetNotes(tOpponentInfo.notes), tOpponentInfo.gamer.login);
			}
			else
			{
				PlayerNoteIconValue = new PlayerNotes(notes, null, null);
			}

			// Gamer is assigned earlier because the link uses its nickname as the displayed value.
			NickName = new PlayerNotesGamerExplorerLink(Gamer, Gamer.Nickname, PlayerNoteIconValue);
			PlayerGroups = new BLPlayerGroupsInfo(tPlayerInfo.simplyIncludedInGroups, tPlayerInfo.permanentlyIncludedInGroups, tPlayerInfo.permanentlyExcludedFromGroups, server);
		}

		/// <summary>
		/// A null transport note stays null, which the notes formatters treat as no note.
		/// </summary>
		private static BLPlayerNotes GetNotes(TPlayerNotes tNotes)
		{
			if (tNotes == null)
			{
				return null;
			}

			return new BLPlayerNotes(tNotes);
		}

		public PlayerNotes PlayerNoteIconValue { get; }
		public PlayerNotesGamerExplorerLink NickName { get; }
		public BLGamer Gamer { get; }

		public BLPlayerGroupsInfo PlayerGroups { get; }

		/// <summary>
		/// Adds the total winner count for shared wins. For example, nickname "nick" with 3 winners
		/// gives "nick +3", while 1 or fewer leaves the nickname unchanged.
		/// </summary>
		public string GetWinnerNickname(int winnersCount)
		{
			var result = Gamer.Nickname;
			if (winnersCount > 1)
			{
				result = $"{result} +{winnersCount}";
			}

			return result;
		}

		public IServer Server { get; }
	}
}
