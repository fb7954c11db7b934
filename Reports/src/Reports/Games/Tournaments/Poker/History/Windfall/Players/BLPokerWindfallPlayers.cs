/*
 * Represents one player row in a windfall players report. The base constructor fills the shared
 * player fields first. This constructor then converts contribution and total fees to Money in the
 * wallet pocket and resolves the registrator to a gamer, keeping only its login as text.
 * WindfallName and BuyInVisible republish the inherited Name and BuyIn under windfall captions.
 * GetOrderProperties fixes the column order by property name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
	[ClassVersion("1.16")]
	internal class BLPokerWindfallPlayers : BLBaseTournamentPlayers
	{
		protected BLPokerWindfallPlayers(TTournamentPlayer obj, IServer server) : base(obj, server)
		{
			var pocket = Constants.WalletPocket;
			this.Contribution = TLConverter.GetMoney(obj.contribution, pocket, false);
			this.TotalFee = TLConverter.GetMoney(obj.totalFees, pocket, false);
			// The gamer object is not kept; Registrator holds only the login taken from it at
			// construction.
			BLGamer registratorObj = TLConverter.GetGamer(obj.registrator, server);
			this.Registrator = UserHelper.GetLogin(registratorObj);
		}

		protected BLPokerWindfallPlayers()
		{
		}

		#region Properties

		[CommonCategory]
		[DisplayText("Windfall name")]
		public string WindfallName => this.Name;

		[CommonCategory]
		[DisplayText("Contribution")]
		[DefaultHidden]
		public Money Contribution { get; }

		[CommonCategory]
		[DisplayText("Total fee")]
		public Money TotalFee { get; }
		
		[CommonCategory]
		[DisplayText("Registrator")]
		public string Registrator { get; }
		
		[CommonCategory]
		[DisplayText("Buy-in")]
		[MemoString]
		public string BuyInVisible => BuyIn;
		#endregion Properties

		public override string[] GetOrderProperties() => new string[]{
				"WindfallName",
				"Face",
				"ShortId",
				"Login",
				"NicknameValue",
				"Status",
				"Contribution",
				"BuyInVisible",
				"TotalFee",
				"Place",
				"Prize",
				"PrizeType",
				"BountyJackpotWin",
				"Comppoints",
				"StartingStack",
				"FinishingStack",
				"Registrator",
				"IpAddresses",
				"LoginDeviceId",
				"Clients",
				"OperatingSystems"
		};
	}
}
