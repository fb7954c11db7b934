/*
 * Maps a poker history hand transport into a report row. The constructor looks up the game by name
 * to get its caption and wallet, and derives the currency from that wallet. It copies dates, table
 * data, counts and money, and turns the table attribute flags into PokerTableAttributes. It then
 * branches on the transport's runtime type. Regular poker hands add pot, jackpot fee, stakes,
 * board cards and the jackpot icon. Chinese poker hands get point-score stakes and a match number.
 * The typed constructors only upcast, so both kinds go through one path.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	[ClassVersion("1.20")]
	internal class BLPokerHand : BaseHistoryHandReport
	{
		/// <summary>
		/// Null when the transport has no captchas, otherwise one BLCaptcha per entry. The player
		/// row searches it by nickname.
		/// </summary>
		protected readonly System.Collections.Generic.List<BLCaptcha> captchas;

		#region Instantiation

		protected BLPokerHand()
		{
		}

		protected BLPokerHand(THistoryHand transport, IServer server)
			: base(transport, server)
		{
			// Dictionary indexer, so a gameName missing from the games config throws
			// KeyNotFoundException.
			BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
			GameCaption = game.Caption;
			WalletId = game.Wallet;
			// Must follow the WalletId assignment, since the currency lookup reads it.
			Currency = SessionData.GetWalletType(WalletId).ShortName;

			StartDate = transport.startDate.GetDateTime();
			FinishDate = transport.endDate.GetDateTime();
			TableName = transport.name;
			Seats = transport.seats;
			// The converter turns the transport's raw attribute values into an enum list. That
			// list is combined with the game's meta type below.
			var tourneyAttribute = new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes);
			var speedAttribute = tourneyAttribute.CreateEnumList(transport.tableAttributes);
			Attributes = new PokerTableAttributes(speedAttribute, game.GameMetaType);

			HandNumber = transport.number;
			Players = transport.playersCount;
			PlayerRake = transport.rake.GetMoney();
			CompPoints = transport.compPoints.GetMoney();
			TableId = transport.tableId.GetBaseGUID();
			// The null-conditional keeps null rather than an empty list when the transport has
			// none.
			captchas = transport.captchas?.Select(captcha => new BLCaptcha(captcha)).ToList();
			// Must be built before the type branch, because IconHandNumber reads Bans, Captchas
			// and PlayerThirdPartySofts from it.
			HistoryHand = HistoryHand.Create(transport, server);
			if (transport is TPokerHand pokerHand)
			{
				Pot = pokerHand.pot.GetMoney();
				JackpotFee = pokerHand.jackpotFee.GetMoney(true);
				Stakes = new PokerStakesAnte(pokerHand.lowStake, pokerHand.highStake, pokerHand.ante, game, server, pokerHand.boot);
				BoardCards = pokerHand.boardCards;
				// The jackpot icon shows only for a payout strictly above zero. For example, 0
				// gives false and 5 gives true.
				bool hasJackpot = pokerHand.jackpotPayout.GetDecimal() > 0m;
				IconHandNumber = new HandPlayerAttributesValue(HandNumber, HistoryHand.Bans, HistoryHand.Captchas, HistoryHand.PlayerThirdPartySofts, null, hasJackpot);
			}
			else if (transport is TChinesePokerHand chinesePokerHand)
			{
				IconHandNumber = new HandPlayerAttributesValue(HandNumber, HistoryHand.Bans, HistoryHand.Captchas, HistoryHand.PlayerThirdPartySofts, null, false);
				Stakes = new PokerStakesAnte(chinesePokerHand.pointScore);
				// A match number of zero or less becomes null, so the column stays blank. For
				// example, 0 gives null and 17 gives 17.
				MatchNumber = chinesePokerHand.matchNumber > 0 ? chinesePokerHand.matchNumber : (long?)null;
			}
		}

		/// <summary>
		/// The cast picks the THistoryHand constructor, not this one again, so both typed entries
		/// share the same mapping.
		/// </summary>
		protected BLPokerHand(TPokerHand pokerHand, IServer server)
			: this((THistoryHand)pokerHand, server)
		{
		}

		protected BLPokerHand(TChinesePokerHand chinesePokerHand, IServer server)
			: this((THistoryHand)chinesePokerHand, server)
		{
		}

		#endregion Instantiation

		#region Properties

		[MatchCategory, DisplayText("#"), AllowMerge, DisplayFormatString("#########")]
		public long? MatchNumber { get; set; }

		[HandCategory, DisplayText("#"), FarAlignment]
		public HandPlayerAttributesValue IconHandNumber { get; private set; }

		/// <summary>
		/// This and the next two properties show the base money values again under hand-category
		/// display attributes.
		/// </summary>
		[HandCategory, DisplayText("Rake")]
		public Money Rake
		{
			get
			{
				return PlayerRake;
			}
		}

		[HandCategory, DisplayText("JP fee")]
		public Money HandJackpotFee
		{
			get
			{
				return JackpotFee;
			}
		}

		[HandCategory, DisplayText("CP"), Feature(FeatureKeys.COMP_POINTS)]
		public Money HandCompPoints
		{
			get
			{
				return CompPoints;
			}
		}

		public HistoryHand HistoryHand { get; protected set; }

		#endregion Properties

		public override string GetCaption()
		{
			// For example, HandNumber 12345 gives "Hand # 12345".
			return "Hand # " + HandNumber;
		}

		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"StartDate",
				"FinishDate",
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
				"Rake",
				"HandJackpotFee",
				"HandCompPoints"
			};
		}
	}
}
