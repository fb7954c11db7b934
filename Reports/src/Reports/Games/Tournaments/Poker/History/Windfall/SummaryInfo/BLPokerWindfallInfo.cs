/*
 * Builds the summary view of one windfall tournament run from either a poker or a Chinese poker
 * tournament info record. The two protected constructors each wrap the record's history in a
 * BLPokerWindfallHistory and pass it to the shared private constructor. The base constructor runs
 * first, and then this class derives the display values. Most other properties read from the
 * wrapped history or from base members, and GetOrderProperties fixes the order in which they are
 * shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.TransportLayer;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo
{
	[ClassVersion("1.7")]
	internal class BLPokerWindfallInfo : BLBaseTournamentInfo<BLPokerWindfallHistory>
	{
		protected BLPokerWindfallInfo(TPokerTournamentInfo transport, IServer server)
			:this(new BLPokerWindfallHistory(transport.history, server), transport, server)
		{
		}

		/// <summary>
		/// The cast to TPokerTournamentHistory throws InvalidCastException when the Chinese
		/// record's history is of another type.
		/// </summary>
		protected BLPokerWindfallInfo(TChinesePokerTournamentInfo transport, IServer server)
			: this(new BLPokerWindfallHistory((TPokerTournamentHistory)transport.history, server), transport, server)
		{
		}

		/// <summary>
		/// Callers must pass a transport that is one of the two handled info types, because any
		/// other type throws.
		/// </summary>
		private BLPokerWindfallInfo(BLPokerWindfallHistory tournamentHistory, TAbstractTournamentInfo transport, IServer server)
			: base(tournamentHistory, transport, server)
		{
			var pocket = Constants.WalletPocket;
			// This runs after the base constructor, so the three cost values are already set from
			// the transport. If they print as 11, 10 and 1, the text becomes "11 (10 + 1)",
			// formatted with the server's provider.
			this.TotalCostString = string.Format(this.ServerFormatProvider, "{0} ({1} + {2})", this.BuyInCost, this.BuyInPrizeFee, this.BuyInFee);

			// Both branches do the same work. The type pattern is needed only because each
			// transport type has its own typed history field.
			switch (transport)
			{
				case TPokerTournamentInfo t:
					var windfallJpFee = TLConverter.GetMoney(t.history.buyInJackpotFee, Constants.WalletPocket);
					var bountyJpFee = TLConverter.GetMoney(t.history.buyInBountyJpFee, Constants.WalletPocket);
					// The breakdown combines the three base cost parts with the windfall jackpot
					// fee and the bounty jackpot fee taken from the history.
					this.BuyInCostDetails = new WindfallBuyInCostDetails(this.BuyInCost, this.BuyInPrizeFee, this.BuyInFee, windfallJpFee, bountyJpFee);

					this.PrizePool = TLConverter.GetMoney(t.history.prizePool, pocket);
					break;
				case TChinesePokerTournamentInfo t:
					var windfallJpFeeChinese = TLConverter.GetMoney(t.history.buyInJackpotFee, Constants.WalletPocket);
					var bountyJpFeeChinese = TLConverter.GetMoney(t.history.buyInBountyJpFee, Constants.WalletPocket);
					this.BuyInCostDetails = new WindfallBuyInCostDetails(this.BuyInCost, this.BuyInPrizeFee, this.BuyInFee, windfallJpFeeChinese, bountyJpFeeChinese);

					this.PrizePool = TLConverter.GetMoney(t.history.prizePool, pocket);
					break;
				default:
					throw new TorsatraException($"Unsupported type: {transport.GetType()}");
			}
		}

		/// <summary>
		/// Leaves the cost text, the breakdown and the prize pool unset.
		/// </summary>
		protected BLPokerWindfallInfo()
		{
		}

		/// <summary>
		/// The windfall setting that the run was started from.
		/// </summary>
		public BLBaseGUID SettingsId => this.TournamentHistory.SettingsId;

		[CommonCategory]
		[DisplayText("Windfall name")]
		public string WindfallName
			=> this.Name;

		[CommonCategory]
		[DisplayText("Players")]
		public int Players
			=> this.RegisteredPlayers;

		[CommonCategory]
		[DisplayText("Cost (Buy-in + Fee)")]
		public string TotalCostString { get; }

		[CommonCategory]
		[DisplayText("Total buy-ins")]
		public Money WindfallTotalBuyIn => this.TournamentHistory.WindfallTotalBuyIn;

		[CommonCategory]
		[DisplayText("Total fee")]
		public Money WindfallTotalBuyInFee => this.TournamentHistory.TotalFee;

		[CommonCategory]
		[DisplayText("Buy-in cost")]
		public WindfallBuyInCostDetails BuyInCostDetails { get; }

		[CommonCategory]
		[DisplayText("Prize pool")]
		public Money PrizePool { get; }

		public override string GetCaption() => "Windfall " + this.Name;

		/// <summary>
		/// Properties are listed by name in display order. Names not declared in this class, such
		/// as BountyJackpotWin, come from the base.
		/// </summary>
		public override string[] GetOrderProperties() =>
			new[]{
				"RegistrationStart",
				"TournamentStartDate",
				"TournamentEnd",
				"WindfallName",
				"Game",
				"CurrencyCode",
				"BuyInCostDetails",
				"PrizePool",
				"WindfallTotalBuyIn",
				"BountyJackpotWin",
				"WindfallTotalBuyInFee",
				"BountyJpFees",
				"Comppoints",
				"LevelLength",
				"Seats",
				"Players",
				"Visibility",
				"StatusName",
				"RemainingPlayers",
				"CurrentLevelString",
				"RuleName",
			};
	}
}
