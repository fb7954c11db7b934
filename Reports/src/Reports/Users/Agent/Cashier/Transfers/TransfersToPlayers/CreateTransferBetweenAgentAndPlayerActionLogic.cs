/*
 * Owns a TransferBean for one agent and one referred player, opens a TransferForm on it and
 * answers the form's requests with asynchronous server calls. The steps run in order: direction,
 * then the paying side's wallets, then both balances in the chosen wallet, then validation, then
 * the transfer call. Each step reports back through OnLoaded, OnBalanceLoaded or OnSave. The
 * direction is stored in transferType, and Save sends the value that Validate read last.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    /// <summary>
    /// Drives the transfer dialog between an agent and one referred player: the paying side's
    /// wallets, both balances in the wallet chosen, the checks of the amount and the transfer.
    /// </summary>
    internal class CreateTransferBetweenAgentAndPlayerActionLogic
    {
        private readonly TransferBean bean;
        private readonly BLAgentReferredPlayer referredPlayer;
        private readonly BLAgentSummaryInfo agentSummaryInfo;
        private readonly IServer server;
        /// <summary>
        /// Set on each direction change and again in Validate. Save reads it without re-reading the
        /// combo.
        /// </summary>
        private BLBaseGUID transferType;

        public CreateTransferBetweenAgentAndPlayerActionLogic(BLAgentReferredPlayer referredPlayer, BLAgentSummaryInfo agentSummaryInfo)
        {
            this.referredPlayer = referredPlayer;
            this.agentSummaryInfo = agentSummaryInfo;
            server = referredPlayer.Server;
            // The bean's request delegates point at this object's methods. The form attaches its
            // own callbacks to the same bean.
            bean = new TransferBean
            {
                TransferTypeChanged = TransferTypeChanged,
                WalletChanged = WalletChanged,
                Validate = Validate,
                Save = Save
            };
        }

        private BLBaseGUID AgentId => agentSummaryInfo.Guid;

        private BLBaseGUID PlayerId => referredPlayer.Player.Guid;

        /// <summary>
        /// Read from the session cache on every use. It supplies the Incoming and Outgoing values
        /// that the direction is compared with.
        /// </summary>
        private BLTransferDirectionTypes Directions => SessionDataCache.Instance[server].Constants.TransferDirectionTypes;

        public void Call()
        {
            bean.Referrer = agentSummaryInfo.AgentLogin;
            bean.User = referredPlayer.Player.Account;
            // Starts at zero. The form writes the parsed amount before it calls Validate.
            bean.TransferAmount = 0;
            bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            bean.TransferTypesItems = ComboHelper.CreateComboDictionaryItems(AllDictionaries.Instance.GetDictionary("DYID_TRANSFER_DIRECTION_TYPES", server));
            // The form is shown modeless and is driven entirely through the bean. Nothing here
            // waits for it.
            new TransferForm(bean).Show();
        }

        /// <summary>
        /// The wallets of the side the money leaves: the player's for Incoming, the agent's for
        /// Outgoing.
        /// </summary>
        private async void TransferTypeChanged()
        {
            // Reads the direction that the form has just marked as selected in the bean's items.
            transferType = ComboHelper.GetComboDictionaryItemKey(bean.TransferTypesItems);
            MethodId wallets;
            BLBaseGUID userId;
            // Incoming takes money from the player, so the player's visible external wallets are
            // listed. Outgoing takes it from the agent, so the agent's visible cash wallets are
            // listed. Any other direction throws.
            if (transferType.Equals(Directions.Incoming))
            {
                wallets = MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS;
                userId = PlayerId;
            }
            else if (transferType.Equals(Directions.Outgoing))
            {
                wallets = MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS;
                userId = AgentId;
            }
            else
            {
                throw new TorsatraException("Unsupported tranfer type: " + transferType);
            }

            // If the call fails or returns no BLUserWallets, the bean keeps its old wallet list
            // and OnLoaded gets false.
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(wallets, server, new object[] { userId }, typeof(BLUserWallets));
            BLUserWallets userWallets = eventArgs.IsLoaded ? eventArgs.Objects.OfType<BLUserWallets>().FirstOrDefault() : null;
            if (userWallets != null)
            {
                BLSessionData sessionData = SessionDataCache.Instance[server];
                bean.WalletTypes = userWallets.Wallets.Select(sessionData.GetWalletType).ToList();
                // The preferred wallet becomes the selection that the form looks for after it
                // refills the combo.
                bean.SelectedWalletType = sessionData.GetWalletType(userWallets.PreferredWallet);
            }
            bean.OnLoaded?.Invoke(userWallets != null);
        }

        private async void WalletChanged()
        {
            // Needs a selected wallet. The form sets it just before it calls this method.
            BLBaseGUID wallet = bean.SelectedWalletType.Guid;
            // The currency code is set before any await, so the form can caption the balances even
            // when loading fails.
            bean.CurrencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(wallet);
            // The two balance requests run one after the other. Each asks for a single-id list in
            // the chosen wallet.
            AsyncCallEventArgs agentBalance = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AGENTS_BALANCES, server,
                new object[] { wallet, TLConverter.PrepareGUIDArray(new List<BLBaseGUID> { AgentId }) }, typeof(BLAgentBalance));
            AsyncCallEventArgs playerBalance = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYERS_BALANCES, server,
                new object[] { wallet, TLConverter.PrepareGUIDArray(new List<BLBaseGUID> { PlayerId }) }, typeof(BLPlayerBalance));
            // Both calls must succeed and each must return at least one balance object. Otherwise
            // the bean keeps its previous balances and the form shows none.
            bool loaded = agentBalance.IsLoaded && playerBalance.IsLoaded
                && agentBalance.Objects.OfType<BLAgentBalance>().Any() && playerBalance.Objects.OfType<BLPlayerBalance>().Any();
            if (loaded)
            {
                bean.ReferrerBalance = agentBalance.Objects.OfType<BLAgentBalance>().First().Balance;
                // The player's figure is the Cash field, while the agent's figure is the Balance
                // field.
                bean.UserBalance = playerBalance.Objects.OfType<BLPlayerBalance>().First().Cash;
            }
            bean.OnBalanceLoaded?.Invoke(loaded);
        }

        /// <summary>
        /// The amount must be positive and within the paying side's balance.
        /// </summary>
        private bool Validate()
        {
            // Re-reads the direction so that the check matches the combo as it is when OK is
            // clicked.
            transferType = ComboHelper.GetComboDictionaryItemKey(bean.TransferTypesItems);
            decimal amount = bean.TransferAmount;
            if (amount <= 0)
            {
                MessageHelper.ShowErrorMessage(Resources.AMOUNT_MUST_BE_POSITIVE);
                return false;
            }
            // Only the paying side is checked. For example, on Incoming with a player balance of
            // 50, an amount of 60 is rejected even if the agent holds 100.
            if ((amount > bean.UserBalance.Value && transferType.Equals(Directions.Incoming)) ||
                (amount > bean.ReferrerBalance.Value && transferType.Equals(Directions.Outgoing)))
            {
                MessageHelper.ShowErrorMessage(Resources.NOT_ENOUGH_MONEY);
                return false;
            }
            return true;
        }

        private async void Save()
        {
            // Sends the referral's id, the agent and player ids, the direction, the amount as
            // money in the selected wallet, and the comment.
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_TRANSFER_BETWEEN_AGENT_AND_PLAYER, server,
                new object[] { referredPlayer.Guid, AgentId, PlayerId, transferType, TLConverter.PrepareMoney(bean.TransferAmount, bean.SelectedWalletType.Guid), bean.Comment });
            // OnSave receives IsLoaded, so the form closes on success or re-enables OK on failure.
            // Any logic errors are shown after that.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
            if (eventArgs.LogicErrors.Any())
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
        }
    }
}
