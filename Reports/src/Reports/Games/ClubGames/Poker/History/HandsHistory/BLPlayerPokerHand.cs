/*
 * Turns one player's record of a poker hand into a report row. The base constructor fills the
 * hand-level fields from playerHistoryHand.hand. This constructor then resolves the gamer and
 * copies that player's money, position and cards from the player record. GetOrderProperties sets
 * the column order, putting the player columns among the hand columns.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	[ClassVersion("1.21")]
	internal class BLPlayerPokerHand : BLPokerHand, IPlayerPokerHand
	{
		/// <summary>
		/// Set only by the transport constructor. GamerID returns null when it is null, while Gamer
		/// calls into it directly.
		/// </summary>
		private readonly BLGamer gamer;

		#region Instantiation

		protected BLPlayerPokerHand(TPlayerHistoryHand playerHistoryHand, IServer server)
			: base(playerHistoryHand.hand, server)
		{
			// Has to run before the link and nickname lines below, since both read this gamer.
			gamer = playerHistoryHand.gamer.GetGamer(server);
			Guid = server.GetGUID(playerHistoryHand.guid);

			PlayerLoginLink = new GamerExplorerLink(gamer);
			PlayerNickname = gamer.GetNickName();
			Bet = playerHistoryHand.bet.GetMoney();
			Win = playerHistoryHand.win.GetMoney();
			GameSessionId = playerHistoryHand.gameSessionId.GetBaseGUID();
			PlayerPosition = "DYID_PLAYER_POSITION".GetTypesSelector(server, playerHistoryHand.playerPosition);
			AllInCashout = playerHistoryHand.allInCashout.GetMoney();
			Net = playerHistoryHand.net.GetMoney();
			InitialStack = playerHistoryHand.initialStack.GetMoney();
			PocketCards = playerHistoryHand.pocketCards;
			// Combinations are optional in the player record. When they are null, CombinationCards
			// keeps its default value.
			if (playerHistoryHand.combinations != null)
			{
				CombinationCards = new CardsCombinationsList(playerHistoryHand.combinations);
			}

			// Relies on captchas from the base constructor and on PlayerNickname set above. It
			// uses exact string equality and gives false when the hand has no captcha list.
			HasCaptcha = captchas != null && captchas.Any(captcha => captcha.Nickname == PlayerNickname);
			// Replaces the HistoryHand that the base built from the hand alone with one built from
			// the player record. IconHandNumber was already computed in the base constructor from
			// the earlier object.
			HistoryHand = HistoryHand.Create(playerHistoryHand, server);
		}

		protected BLPlayerPokerHand()
		{
		}

		#endregion Instantiation

		#region Properties

		public BLBaseGUID GameSessionId { get; }

		public string Gamer
		{
			get
			{
				return gamer.GetLogin();
			}
		}

		public BLGUID GamerID
		{
			get
			{
				return gamer?.UserId;
			}
		}

		public bool HasCaptcha { get; }

		#endregion Properties

		/// <summary>
		/// Unlike the base order, this drops Rake, HandJackpotFee and HandCompPoints and lists
		/// PlayerRake, JackpotFee and CompPoints among the player columns.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate",
				"FinishDate",
				"PlayerLoginLink",
				"PlayerNickname",
				"GameCaption",
				"Stakes",
				"TableName",
				"Currency",
				"Seats",
				"Attributes",
				"MatchNumber",
				"IconHandNumber",
				"Players",
				"Pot",
				"BoardCards",
				"PlayerPosition",
				"InitialStack",
				"Net",
				"PocketCards",
				"CombinationCards",
				"Bet",
				"Win",
				"AllInCashout",
				"PlayerRake",
				"JackpotFee",
				"CompPoints",
			};
		}
	}
}
