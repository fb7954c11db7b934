/*
 * Defines the single-selection action that approves a cashout request from a player or an agent.
 * CheckState gates the action: the request must be in the Opened status, and the current user must
 * hold the approve permission that matches the requester's user type. Execute wraps the selected
 * request in a player or agent request object. It then hands that object, together with the
 * payment-means permission name, to the matching approve logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
	internal class CashoutApproveAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Cashout approve";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo(new string[] { "Approve player cashout (Server Explorer)", "Approve agent cashout (Server Explorer)" });
		}

		/// <summary>
		/// Declared virtual so derived actions can supply a different permission name. The logic
		/// classes check this permission to decide whether viewing payment means is enabled.
		/// </summary>
		protected virtual string ViewPaymentMeansPermission => "View payment means (Server Explorer)";

		/// <summary>
		/// Status is checked first, so a request that is not open is disabled without any
		/// permission lookup. A user type that is neither Player nor Agent throws instead of
		/// returning false.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			BLPlayerCashoutRequest cashoutRequest = (BLPlayerCashoutRequest)selectedObject;
			BLConstants constants = GetConstants(cashoutRequest.Server);
			BLBaseGUID openedStateId = constants.CashoutStatus.Opened;
			bool isCashoutOpen = Equals(cashoutRequest.Status.Selected, openedStateId);
			if (!isCashoutOpen)
			{
				return false;
			}

			BLUserTypes userTypes = constants.UserTypes;
			BLBaseGUID userGuid = cashoutRequest.User.UserType;
			IServer server = cashoutRequest.Server;

			if (Equals(userGuid, userTypes.Player))
			{
				return PermissionsUtils.Check("Approve player cashout (Server Explorer)", server);
			}
			if (Equals(userGuid, userTypes.Agent))
			{
				return PermissionsUtils.Check("Approve agent cashout (Server Explorer)", server);
			}
			throw new LogicException("Unsupported user type: " + cashoutRequest.User.UserType);
		}

		private static BLConstants GetConstants(IServer server)
		{
			return SessionDataCache.Instance[server].Constants;
		}

		/// <summary>
		/// Repeats the user-type dispatch of CheckState. The selected object is cast to
		/// BLPlayerCashoutRequest for agent users as well.
		/// </summary>
		protected override void Execute(BLBase selectedObject)
		{
			BLPlayerCashoutRequest cashoutRequest = (BLPlayerCashoutRequest)selectedObject;
			BLUserTypes userTypes = GetConstants(cashoutRequest.Server).UserTypes;
			BLBaseGUID userGuid = cashoutRequest.User.UserType;
			IServer server = cashoutRequest.Server;

			if (Equals(userGuid, userTypes.Player))
			{
				BLNewPlayerCashoutRequest cashout = new BLNewPlayerCashoutRequest(cashoutRequest);
				CashoutApproveActionLogic logic = new CashoutApproveActionLogic(cashout, ViewPaymentMeansPermission, server);
				logic.Call();
			}
			else if (Equals(userGuid, userTypes.Agent))
			{
				BLNewAgentCashoutRequest cashout = new BLNewAgentCashoutRequest(cashoutRequest);
				AgentCashoutApproveActionLogic logic = new AgentCashoutApproveActionLogic(cashout, ViewPaymentMeansPermission, server);
				logic.Call();
			}
			else
			{
				throw new LogicException("Unsupported user type: " + cashoutRequest.User.UserType);
			}
		}
	}
}
