/*
 * Wraps a poker windfall history record for display in a report. The constructor that takes a
 * tournament info object chains to the history constructor and then sets StatusState from
 * objState. The history constructor converts the prize pool, total fee and the jackpot and bounty
 * jackpot buy-in fees to Money in the wallet pocket. It bundles the two fees with the inherited
 * buy-in parts into BuyInCostDetails. Most other properties republish inherited values under
 * windfall captions.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	[ClassVersion("1.65")]
	internal class BLPokerWindfallHistory : BLBaseTournamentHistory
	{
		/// <summary>
		/// This path reads the history record and also sets the object state.
		/// </summary>
		public BLPokerWindfallHistory(TPokerTournamentInfo transport, IServer server) :
            this(transport.history, server)
		{
			// Runs only after the chained constructor has filled the history fields; objState is
			// cast straight to ObjectStatus.
			StatusState = (ObjectStatus)transport.objState;
		}

		public BLPokerWindfallHistory(TPokerTournamentHistory transport, IServer server) :	base(transport, server)
		{
			var pocket = Constants.WalletPocket;
			this.PrizePool = TLConverter.GetMoney(transport.prizePool, pocket, false);
			this.TotalFee = TLConverter.GetMoney(transport.totalFee, pocket, false);
			var buyInJackpot = TLConverter.GetMoney(transport.buyInJackpotFee, Constants.WalletPocket, false);
			var buyInBountyJp = TLConverter.GetMoney(transport.buyInBountyJpFee, Constants.WalletPocket, false);
			// BuyInCost, BuyInPrizeFee and BuyInFee are inherited values that the base constructor
			// has already set by this point.
			this.BuyInCostDetails = new WindfallBuyInCostDetails(BuyInCost, BuyInPrizeFee, BuyInFee, buyInJackpot, buyInBountyJp);
			this.TournamentJackpot = transport.jackpotNameForTournament;
		}

		protected BLPokerWindfallHistory()
		{
		}

		[CommonCategory]
		[DisplayText("Windfall ID")]
		public string WindfallId => Id;
		
		[CommonCategory]
		[DisplayText("Name")]
		[ShowLinkButton(false)]
		public ExplorerLink WindfallNameLink => this.nameLink;
		
		[CommonCategory]
		[DisplayText("Windfall setting ID")]
		public string WindfallSettingId => this.SettingIdString;
		
		[CommonCategory]
		[DisplayText("Players")]
		public int Players => this.RegisteredPlayers;
		
		[CommonCategory]
		[DisplayText("Buy-in cost")]
		public WindfallBuyInCostDetails BuyInCostDetails { get; }
		
		[CommonCategory]
		[DisplayText("Prize pool")]
		public Money PrizePool { get; }
		
		[CommonCategory]
		[DisplayText("Total buy-ins")]
		public Money WindfallTotalBuyIn => this.TotalBuyIn;
		
		[CommonCategory]
		[DisplayText("Total fee")]
		public Money TotalFee { get; }
		
		[CommonCategory]
		[DisplayText("Tournament jackpot")]
		public string TournamentJackpot { get;  }

		/// <summary>
		/// Names the WindfallNameLink property by string, so it must match that property's name.
		/// </summary>
		public override string DefaultExplorer => "WindfallNameLink";

		public override string GetCaption()
		{
			return "Poker Windfall History";
		}

		/// <summary>
		/// Column order by property name; several names, such as CreationDate and StatusName, refer
		/// to inherited properties.
		/// </summary>
		public override string[] GetOrderProperties() => new []
				{
					"WindfallSettingId",
					"CreationDate",
					"StartDate",
					"FinishDate",
					"WindfallNameLink",
					"BountyJpName",
					"CurrencyCode",
					"Game",
					"Attributes",
					"Tags",
					"BuyInCostDetails",
					"Players",
					"PrizePool",
					"WindfallTotalBuyIn",
					"BountyJackpotWin",
					"TotalFee",
					"BountyJpFees",
					"Comppoints",
					"Seats",
					"StatusName",
					"TournamentJackpot",
					"RuleName"
				};
	}
}
