/*
 * Runs the dialog for a transfer between an agent and one of the agents it referred. The
 * constructor points the delegates of a shared TransferBean at this object's private methods, and
 * Call fills that bean and shows a TransferToAgentForm on it. Picking a direction loads the
 * wallets of one side asynchronously. Picking a wallet loads both agents' balances for it.
 * Validate checks the amount against the balance of the side money leaves, and Save sends the
 * transfer, with results coming back through the bean's OnLoaded, OnBalanceLoaded and OnSave
 * callbacks.
 */
using System;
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
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents
{
	internal class CreateTransferBetweenAgentsActionLogic
	{
		/// <summary>
		/// The bean is the only link to the form: the form gets it in Call, and the delegate
		/// properties set in the constructor are how selection changes, validation and saving reach
		/// this class.
		/// </summary>
		private readonly TransferBean bean;
        /// <summary>
        /// Not readonly because TransferTypeChanged and Validate both reset it from the combo; Save
        /// sends whatever value it holds at that moment.
        /// </summary>
        private BLBaseGUID transferType;
        private readonly BLAgentReferredAgent refAgent;
        private readonly BLAgentSummaryInfo agentSummaryInfo;
        private readonly IServer server;

		public CreateTransferBetweenAgentsActionLogic(BLAgentReferredAgent refAgent, BLAgentSummaryInfo agentSummaryInfo)
		{
		    this.refAgent = refAgent;
		    this.agentSummaryInfo = agentSummaryInfo;

		    // The referred agent's server is used for every dictionary, cache and service call
		    // below.
		    server = refAgent.Server;
			bean = new TransferBean
			{
				TransferTypeChanged = TransferTypeChanged,
				WalletChanged = WalletChanged,
				Validate = Validate,
				Save = Save
			};
		}

		public void Call()
		{
		    bean.Referrer = agentSummaryInfo.AgentLogin;
		    bean.User = refAgent.ReferredAgentLogin.ToString();
			// Starting at zero means Validate rejects the form until a positive amount is entered.
			bean.TransferAmount = 0;
			bean.FormatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);

			// The direction combo items come from the server's transfer direction dictionary;
			// their keys are compared with the Incoming and Outgoing constants later.
			var dict = AllDictionaries.Instance.GetDictionary("DYID_TRANSFER_DIRECTION_TYPES", server);
			bean.TransferTypesItems = ComboHelper.CreateComboDictionaryItems(dict);

            var transferToAgentForm = new TransferToAgentForm(bean);
		    transferToAgentForm.Show();
		}

	    private BLBaseGUID AgentId
	    {
	        get { return agentSummaryInfo.Guid; }
	    }

        private BLBaseGUID ReferredAgentId
        {
            get { return refAgent.RefAgent.Guid; }
	    }

        /// <summary>
        /// Called on a direction change; it chooses whose wallets to offer and starts their async
        /// load.
        /// </summary>
        private void TransferTypeChanged()
	    {
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);
	        BLTransferDirectionTypes transferDirectionTypes = GetTransferDirectionTypes(server);

	        BLBaseGUID walletUserId;
            // Incoming draws on the referred agent, so its wallets are loaded; Outgoing draws on
            // the agent's own wallets; Validate uses the same split for balances.
            if (transferType.Equals(transferDirectionTypes.Incoming))
            {
                walletUserId = ReferredAgentId;
            }
            else if (transferType.Equals(transferDirectionTypes.Outgoing))
            {
                walletUserId = AgentId;
            }
            else
            {
                // Any dictionary key other than Incoming or Outgoing stops here before a request
                // is sent.
                throw new TorsatraException("Unsupported tranfer type: " + transferType);
            }

            // The reply arrives in UserWalletsLoadingCompleted, which fills the bean's wallet
            // list.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS, server, new object[] { walletUserId }, UserWalletsLoadingCompleted);
	    }

	    private static BLTransferDirectionTypes GetTransferDirectionTypes(IServer server)
	    {
            return SessionDataCache.Instance[server].Constants.TransferDirectionTypes;
	    }

	    private void WalletChanged()
	    {
	        // Requires a selected wallet; its currency code feeds the balance captions on the
	        // form.
	        bean.CurrencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(bean.SelectedWalletType.Guid);

	        // Both agents are queried in one request, and UserBalanceLoadingCompleted matches the
	        // replies back to them by Guid.
	        ICollection<BLBaseGUID> objectsIds = new[] {AgentId, ReferredAgentId};
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AGENTS_BALANCES, server, new object[] { bean.SelectedWalletType.Guid, TLConverter.PrepareGUIDArray(objectsIds) }, UserBalanceLoadingCompleted);
	    }

        private void UserWalletsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // On a failed load the bean keeps its old wallets, but OnLoaded is still raised with
            // false so the form can react.
            if (eventArgs.IsLoaded)
            {
                BLUserWallets bLUserWallets = CollectionUtils.GetFirstElement<BLUserWallets>(eventArgs.Objects);
                var sessionData = SessionDataCache.Instance[server];
                // The list is rebuilt, so switching direction replaces the previous side's wallets
                // instead of adding to them.
                bean.WalletTypes = new List<BLWalletType>(bLUserWallets.Wallets.Count);
                foreach (BLBaseGUID walletGuid in bLUserWallets.Wallets)
                {
                    bean.WalletTypes.Add(sessionData.GetWalletType(walletGuid));
                }
                // The preferred wallet becomes the default selection.
                bean.SelectedWalletType = sessionData.GetWalletType(bLUserWallets.PreferredWallet);
            }

            if (bean.OnLoaded != null)
            {
                bean.OnLoaded(eventArgs.IsLoaded);
            }
        }

		private void UserBalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
            if (eventArgs.IsLoaded)
            {
                IDictionary<BLBaseGUID, BLAgentBalance> dic = new Dictionary<BLBaseGUID, BLAgentBalance>(eventArgs.Objects.Count);
                foreach (BLAgentBalance balance in eventArgs.Objects)
                {
                    // Dictionary.Add throws if the reply holds the same Guid twice.
                    dic.Add(balance.Guid, balance);
                }
                // The indexer throws KeyNotFoundException if either agent is missing from the
                // reply.
                bean.ReferrerBalance = dic[new BLBaseGUID(AgentId)].Balance;
                bean.UserBalance = dic[new BLBaseGUID(ReferredAgentId)].Balance;
            }

            if (bean.OnBalanceLoaded != null)
            {
                bean.OnBalanceLoaded(eventArgs.IsLoaded);
            }
		}

	    private void Save()
	    {
            // Arguments are the referral record's Guid, the agent, the referred agent, the
            // direction, the amount as money in the selected wallet, and the comment.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_TRANSFER_BETWEEN_AGENTS, server, new object[] { refAgent.Guid, AgentId, ReferredAgentId, transferType, TLConverter.PrepareMoney(bean.TransferAmount, bean.SelectedWalletType.Guid), bean.Comment }, SavingCompleted);
	    }

        private bool Validate()
        {
            // The direction is re-read from the combo so that Save uses the current selection.
            transferType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.TransferTypesItems);
            decimal amount = bean.TransferAmount;
            // Zero and negative amounts are rejected; for example an amount of 0 shows
            // AMOUNT_MUST_BE_POSITIVE.
            if (amount <= 0)
            {
                MessageHelper.ShowErrorMessage(Resources.AMOUNT_MUST_BE_POSITIVE);
                return false;
            }

            BLTransferDirectionTypes transferDirectionTypes = GetTransferDirectionTypes(server);

            // Example: Incoming with a referred agent balance of 50 rejects 80 but accepts 50,
            // since only a strictly larger amount fails.
            if ((amount > bean.UserBalance.Value && transferType.Equals(transferDirectionTypes.Incoming)) || 
                (amount > bean.ReferrerBalance.Value && transferType.Equals(transferDirectionTypes.Outgoing)))
            {
                MessageHelper.ShowErrorMessage(Resources.NOT_ENOUGH_MONEY);
                return false;
            }

            return true;
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // OnSave is raised with the result first; any logic errors from the server are then
            // shown as messages.
            if (bean.OnSave != null)
            {
                bean.OnSave(eventArgs.IsLoaded);
            }

            if (eventArgs.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
            }
        }
	}
}
