/*
 * Builds one row of the tournament hands-history report from a poker or Chinese poker hand
 * transport. Both public constructors cast their transport to THistoryHand and chain to a private
 * constructor. That constructor fills the fields every hand shares, then branches on the
 * transport's runtime type. The poker branch sets blinds, pot, board cards and hand icons. The
 * Chinese poker branch sets point score, match number and hand icons, including
 * disconnection-protected players. GetOrderProperties lists the column order by property name.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLCaptcha = Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.BLCaptcha;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region BLBasePokerTournamentHand

	/// <summary>
	/// Every displayed property here is get-only and is assigned only in the private constructor.
	/// </summary>
	[ClassVersionAttribute("1.1")]
	internal class BLBasePokerTournamentHand : global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport
	{
		[global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport.HandCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("#")]
		[global::Com.Torsatra.ServiceManager.BaseUI.FarAlignmentAttribute]
		public HandPlayerAttributesValue IconHandNumber { get; }

		[global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport.TableCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Blinds/Score")]
		[FeatureNot(FeatureKeys.RUMMY_TOURNAMENTS)]
		public PokerStakesAnte BlindsOrPointScore { get; }

		[global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport.TableCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Level")]
		public int Level { get; }

		[global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport.TableCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Match #")]
		[global::Com.Torsatra.ServiceManager.BaseUI.AllowMergeAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayFormatStringAttribute("#########")]
		public long? MatchNumber { get; }

		[global::Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.BaseHistoryHandReport.TableCategoryAttribute]
		[global::Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute("Round")]
		[Feature(FeatureKeys.SHOOTOUT_TOURNAMENTS)]
		public int? RoundNumber { get; }
		/// <summary>
		/// TournamentId and HistoryHand carry no display attributes and are not among the ordered
		/// columns.
		/// </summary>
		public BLBaseGUID TournamentId { get; }
		public HistoryHand HistoryHand { get; }

		protected BLBasePokerTournamentHand()
		{
		}

		/// <summary>
		/// Each typed constructor exists only to reach the private constructor. The private
		/// constructor recovers the concrete type with pattern matching.
		/// </summary>
		protected BLBasePokerTournamentHand(TPokerHand transport, global::Com.Torsatra.ServiceManager.BizLogic.IServer server)
			: this((THistoryHand)transport, server)
		{
		}

		protected BLBasePokerTournamentHand(TChinesePokerHand transport, global::Com.Torsatra.ServiceManager.BizLogic.IServer server)
			: this((THistoryHand)transport, server)
		{
		}

		/// <summary>
		/// The private constructor is reached only through the two typed constructors. This means
		/// the transport is a TPokerHand or a TChinesePokerHand.
		/// </summary>
		private BLBasePokerTournamentHand(THistoryHand transport, global::Com.Torsatra.ServiceManager.BizLogic.IServer server)
			: base(transport, server)
		{
			HistoryHand = HistoryHand.Create(transport, server);
			StartDate = TLConverterBase.GetDateTime(transport.startDate);
			FinishDate = TLConverterBase.GetDateTime(transport.endDate);
			HandNumber = transport.number;
			TableName = transport.name;
			Players = transport.playersCount;
			// The game entry is looked up by the transport's game name. It supplies the caption,
			// the wallet and the game used to format poker stakes.
			var game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
			GameCaption = game.Caption;
			// The null-conditional operator leaves bLBanInfos and captchas null when the transport
			// lists are null. Those nulls are passed on to HandPlayerAttributesValue.
			var bLBanInfos = transport.bans?.Select(ban => new BLBanInfo(ban)).ToList();
			var captchas = transport.captchas?.Select(captcha => new BLCaptcha(captcha)).ToList();

			// A missing level becomes 0, so Level always holds a number.
			Level = transport.level ?? 0;
			TournamentId = new BLBaseGUID(transport.tournamentId);
			WalletId = game.Wallet;
			// RoundNumber stays null unless the transport value is positive. For example, a
			// roundNumber of 0 leaves the column empty.
			if (transport.roundNumber > 0)
			{
				RoundNumber = transport.roundNumber;
			}

			// Only poker hands set Pot and BoardCards. For Chinese poker hands those base
			// properties keep their defaults.
			if (transport is TPokerHand pokerTransport)
			{
				BlindsOrPointScore = new PokerStakesAnte(pokerTransport.smallBlind, pokerTransport.bigBlind, pokerTransport.ante, game, server, null);
				Pot = TLConverter.GetMoney(pokerTransport.pot);
				BoardCards = pokerTransport.boardCards;
				IconHandNumber = new HandPlayerAttributesValue(HandNumber, bLBanInfos, captchas, PlayerThirdPartySoftTransportConverter.Create(transport.thirdPartySoft, server));
			}
			else if (transport is TChinesePokerHand chinesePokerTransport)
			{
				BlindsOrPointScore = new PokerStakesAnte(chinesePokerTransport.pointScore);
				// A match number of 0 or less becomes null, so no value is shown. For example, 0
				// becomes null and 17 stays 17.
				MatchNumber = chinesePokerTransport.matchNumber > 0 ? chinesePokerTransport.matchNumber : (long?)null;
				IconHandNumber = new HandPlayerAttributesValue(HandNumber, bLBanInfos, captchas, PlayerThirdPartySoftTransportConverter.Create(transport.thirdPartySoft, server), chinesePokerTransport.disconnectionProtectedPlayers);
			}
		}


		public override string GetCaption()
		{
			return "Hands History";
		}

		/// <summary>
		/// The strings must match property names exactly, including the ones inherited from the
		/// base report such as StartDate, Pot and BoardCards. Their order sets the column order.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"StartDate",
				"FinishDate",
				"GameCaption",
				"RoundNumber",
				"Level",
				"BlindsOrPointScore",
				"MatchNumber",
				"TableName",
				"IconHandNumber",
				"Players",
				"Pot",
				"BoardCards"
			};
		}
	}
	#endregion
}
