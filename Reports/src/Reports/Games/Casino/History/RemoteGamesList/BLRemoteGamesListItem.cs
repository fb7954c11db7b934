using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
	/// <summary>
	/// List item for remote games dictionary.
	/// </summary>
	[ClassVersion("1.4")]
	class BLRemoteGamesListItem : BLReportBase
	{

		/// <summary>
		/// Make new instance of the class from server transport object object.
		/// </summary>
		/// <param name="transport">The transport object from server.</param>
		/// <param name="server">The server object.</param>
		protected BLRemoteGamesListItem(TRemoteGamesListItem transport, IServer server)
			: base(transport, server)
		{
			// All money totals are read the same way, each with the flag false, so they stay
			// consistent with one another.
			BetSum = TLConverter.GetMoney(transport.betSum, false);
			BuyInSum = TLConverter.GetMoney(transport.buyInSum, false);
			WinSum = TLConverter.GetMoney(transport.winSum, false);
			HouseRevenueSum = TLConverter.GetMoney(transport.houseRevenueSum, false);
			Name = transport.name;
			PayoutSum = TLConverter.GetMoney(transport.payoutSum, false);
			RemoteSystemGuid = TLConverterBase.GetBaseGUID(transport.remoteSystemGuid);
			RemoteSystemName = transport.remoteSystemName;
			SessionsCount = transport.sessionsCount;
			// The dictionary indexer throws if the game's Guid is missing from the session's games
			// config, so each listed game must already be loaded there.
			var remoteGame = SessionData.GamesConfig.RemoteGamesDictionary[new BLBaseGUID(Guid)];
			Wallet = remoteGame.Wallet;
			// The currency comes from the game's wallet, which is why the wallet lookup must come
			// first.
			CurrencyCode = SessionData.GetWalletCurrencyCode(Wallet);
			Enabled = transport.enabled;
		}

		/// <summary>
		/// Parameterless constructor, kept apart from the transport one that fills the properties.
		/// </summary>
		protected BLRemoteGamesListItem()
		{
		}

		/// <summary>
		/// Total buy-ins.
		/// </summary>
		[CommonCategory]
		[DisplayText("Buy-in")]
		[EditMaskString(EditMaskKeys.MoneyDecimalSeparator)]
		[FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
		public Money BuyInSum { get; }

		/// <summary>
		/// Total house revenues.
		/// </summary>
		[CommonCategory]
		[DisplayText("House revenue")]
		[EditMaskString(EditMaskKeys.MoneyDecimalSeparator)]
		public Money HouseRevenueSum { get; }
		/// <summary>
		/// Name of the remote game.
		/// </summary>
		[CommonCategory]
		[DisplayText("Game")]
		public string Name { get; }
		/// <summary>
		/// Total payouts.
		/// </summary>
		[CommonCategory]
		[DisplayText("Payout")]
		[EditMaskString(EditMaskKeys.MoneyDecimalSeparator)]
		[FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
		public Money PayoutSum { get; }
		/// <summary>
		/// Remote system the remote game belongs to.
		/// </summary>
		[CommonCategory]
		[DisplayText("Remote system")]
		public string RemoteSystemName { get; }
		/// <summary>
		/// Total game sessions.
		/// </summary>
		[CommonCategory]
		[DisplayText("Sessions")]
		[Summary(SummaryType.SUM)]
		[ShowLinkButton("REMOTE_GAME_SESSIONS_LINK")]
		public int SessionsCount { get; }
		/// <summary>
		/// Total bets.
		/// </summary>
		[CommonCategory]
		[DisplayText("Bets")]
		[EditMaskString(EditMaskKeys.MoneyDecimalSeparator)]
		public Money BetSum { get; }
		/// <summary>
		/// Total wins.
		/// </summary>
		[CommonCategory]
		[DisplayText("Wins")]
		[EditMaskString(EditMaskKeys.MoneyDecimalSeparator)]
		public Money WinSum { get; }
		/// <summary>
		/// Currency.
		/// </summary>
		[CommonCategory]
		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public string CurrencyCode { get; }
		/// <summary>
		/// Game enabled/disabled.
		/// </summary>
		[CommonCategory]
		[DisplayText("Status")]
		public bool Enabled { get; }
		/// <summary>
		/// Remote system guid.
		/// This value is not in the grid data.
		/// </summary>
		public BLBaseGUID RemoteSystemGuid { get; }
		/// <summary>
		/// Game wallet.
		/// This value is not in the grid data.
		/// </summary>
		public BLBaseGUID Wallet { get; }
		public override string GetCaption()
		{
			return "Remote Games";
		}

		/// <summary>
		/// Sets the column order; a new grid property must be added here to appear in order.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					nameof(RemoteSystemName),
					nameof(Name),
					nameof(CurrencyCode),
					nameof(Enabled),
					nameof(SessionsCount),
					nameof(BuyInSum),
					nameof(BetSum),
					nameof(WinSum),
					nameof(PayoutSum),
					nameof(HouseRevenueSum)
				};
		}
	}
}
