/*
 * Lets a user close a remote game session that is not yet finished by editing its totals in a
 * form. The action checks the status, wraps the selected row in an editable object and hands it to
 * CloseRemoteGameSessionActionLogic. That class fills a RemoteGameSessionBean from the session and
 * its game's wallet, then shows the form. The form reaches back through the PayoutChanged and Save
 * delegates stored on the bean. Save writes the edited values back, verifies them and sends the
 * close request asynchronously.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class CloseRemoteGameSessionAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Close remote game session";
        }

        protected override string Permission
        {
            get
            {
                return "Close remote game session (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast requires each selected object to be a BLRemoteGameSession; the action is
            // enabled only while the status differs from the server's Finished constant.
            BLRemoteGameSession remoteGameSession = (BLRemoteGameSession)selectedObject;
            return remoteGameSession.Status.Selected
                .Equals(SessionDataCache.Instance[remoteGameSession.Server].Constants.RemoteGameSessionStatus.Finished)
                   == false;
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLRemoteGameSession remoteGameSession = (BLRemoteGameSession)selectedObject;
            // Edits are made on a BLRemoteGameSessionEditable built from the row, and the save
            // request is sent with that object.
            BLRemoteGameSessionEditable editableRemoteGameSession = new BLRemoteGameSessionEditable(remoteGameSession);

            new CloseRemoteGameSessionActionLogic(editableRemoteGameSession, remoteGameSession.Server).Call();
        }
    }

    internal class CloseRemoteGameSessionActionLogic
    {
        private readonly BLRemoteGameSessionEditable remoteGameSession;
        private readonly IServer server;
        private readonly RemoteGameSessionBean bean;

        public CloseRemoteGameSessionActionLogic(BLRemoteGameSessionEditable remoteGameSession, IServer server)
        {
            this.remoteGameSession = remoteGameSession;
            this.server = server;
            // The bean carries delegates bound to this instance, so PayoutChanged and Save run
            // against this object's session, server and bean.
            bean = new RemoteGameSessionBean
            {
                SeamlessWalletFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.SEAMLESS_WALLET), server, null),
                PayoutChanged = PayoutChanged,
                Save = Save
            };
        }

        public void Call()
        {
            bean.PlayerNickname = remoteGameSession.PlayerInfo;
            bean.StartDate = remoteGameSession.StartDate;
            bean.BuyIn = remoteGameSession.BuyIn;
            bean.BonusBuyIn = remoteGameSession.BonusBuyIn;
            bean.GameBonusBuyIn = remoteGameSession.GameBonusBuyIn;
            // Amounts are copied as raw values out of the Money objects; Save rebuilds Money from
            // them using the game wallet's GUID.
            bean.Bet = remoteGameSession.Bet.Value;
            bean.BonusBet = remoteGameSession.BonusBet.Value;
            bean.GameBonusBet = remoteGameSession.GameBonusBet.Value;
            bean.Win = remoteGameSession.Win.Value;
            bean.HouseRevenue = remoteGameSession.HouseRevenue.Value;
            bean.Comment = remoteGameSession.Comment;
            bean.RemoteSystem = remoteGameSession.RemoteSystemName;
            bean.Game = remoteGameSession.GameName;

            BLSessionData sessionData = SessionDataCache.Instance[server];
            // The wallet and the casino flag come from the remote game's configuration, looked up
            // by the session's game GUID, not from the session itself.
            BLRemoteGame remoteGame = sessionData.GamesConfig.RemoteGamesDictionary[remoteGameSession.GameGuid];
            bean.IsCasinoGame = remoteGame.Casino;

            BLBaseGUID selectedWalletId = remoteGame.Wallet;
            bean.SelectedWalletType = sessionData.GetWalletType(selectedWalletId);
            bean.CurrencyCode = sessionData.GetWalletCurrencyCode(selectedWalletId);

            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

            SetPayout();

            Form f = new CloseRemoteGameSessionForm(bean);
            f.Text = Resources.CLOSE_REMOTE_GAME_SESSION;
            // Show is non-modal, so Call returns at once; saving happens later through the Save
            // delegate.
            f.Show();
        }

        private void SetPayout()
        {
            var walletGuid = bean.SelectedWalletType.Guid;
            // Payout is BuyIn plus Win minus Bet, so buy-in 100, win 30 and bet 50 give 80; bonus
            // amounts play no part.
            bean.Payout = bean.BuyIn + new Money(bean.Win, walletGuid, false) - new Money(bean.Bet, walletGuid, false);
        }

        /// <summary>
        /// Reached through the bean's PayoutChanged delegate; it recomputes the payout from the
        /// bean's current values.
        /// </summary>
        private void PayoutChanged()
        {
            SetPayout();
        }

        private bool Save()
        {
            var walletGuid = bean.SelectedWalletType.Guid;

            remoteGameSession.Bet = new Money(bean.Bet, walletGuid, false);
            remoteGameSession.BonusBet = new Money(bean.BonusBet, walletGuid, false);
            remoteGameSession.GameBonusBet = new Money(bean.GameBonusBet, walletGuid, false);
            remoteGameSession.Win = new Money(bean.Win, walletGuid, false);
            remoteGameSession.HouseRevenue = new Money(bean.HouseRevenue, walletGuid, false);
            remoteGameSession.Comment = bean.Comment;

            // Verify runs only after all edits are written back, so it checks the values taken
            // from the form.
            var error = remoteGameSession.Verify();

            if (CollectionUtils.IsEmpty(error) == false)
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(error));
                // False reports the failed save to whoever invoked the delegate, and nothing is
                // sent to the server.
                return false;
            }

            CasinoServiceMethodCall methodCall = new CasinoServiceMethodCall(MethodIdCM.CLOSE_REMOTE_GAME_SESSION, new object[] { remoteGameSession }, server);
            // The close request runs asynchronously, and true is returned without waiting for the
            // server's answer.
            methodCall.StartAsync();

            return true;
        }

    }
}
