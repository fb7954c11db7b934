using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
	/// <summary>
	/// Creates a tournament jackpot in the jackpot form: offers the jackpot wallets grouped by
	/// kind, and sends the name, wallet, initial amount, chance to win, prizes and payouts by
	/// buy-in that the admin typed; the form closes once the server has the jackpot.
	/// </summary>
	internal class TournamentJackpotPresenter
	{
		private readonly TournamentJackpotForm view;
		private readonly IServer server;

		public TournamentJackpotPresenter( TournamentJackpotForm view, IServer server )
		{
			this.view = view;
			this.server = server;
		}

		public void Show()
		{
			BLSessionData sessionData = SessionDataCache.Instance[ this.server ];
			List<BLWalletType> wallets = sessionData.GetWalletTypes( WalletAttributes.Jackpot ).Values.ToList();
			this.view.SetWallets( wallets.GroupBy( wallet => wallet.WalletAttribute.ToString() )
			                             .ToDictionary( group => group.Key, group => ( IReadOnlyList<BLWalletType> )group.ToList() ),
			                      wallets.ToDictionary( wallet => wallet.Guid, wallet => sessionData.GetWalletCurrencyCode( wallet.Guid ) ) );
			this.view.Wallet = wallets.FirstOrDefault()?.Guid;
			// A new jackpot has no current amount: the server starts it from the initial one.
			this.view.HideCurrentAmount();
			this.view.SetPresenter( this );
			this.view.Show();
		}

		public void Save()
		{
			BLBaseGUID wallet = this.view.Wallet;
			var payouts = new Dictionary<BLBaseGUID, IReadOnlyList<(decimal Cost, decimal PayoutPercent)>>();
			if ( this.view.PayoutSettingsView.PayoutSettingsEnabled )
				payouts.Add( wallet, this.view.PayoutSettingsView.Payouts );
			var settings = new BLBountyJackpotSettings( this.view.ChanceToWin, this.view.PrizePoolDistributionView.Prizes, payouts );
			var jackpot = new TJackpot
			{
				name = this.view.JackpotName,
				moneyType = wallet.PrepareGuid(),
				initialAmount = TLConverter.PrepareMoney( new Money( this.view.InitialAmount, wallet ) ),
				settings = JackpotSettingsTransportConverter.PrepareJackpotSettings( settings )
			};
			SimplifiedServiceCall.AsyncCall( MethodIdCM.CREATE_TOURNAMENT_JACKPOT, this.server, new object[] { jackpot }, typeof( BLJackpotInfo ),
			                                 ( sender, e ) => this.view.OnSaveCompleted( e.IsLoaded ) );
		}

		public void OpenWebDocPage()
		{
			WebDocPages.DOCS_URL_TOURNAMENT_JACKPOT.Open( new WebDocPageUrl( this.server.Url ) );
		}
	}
}
