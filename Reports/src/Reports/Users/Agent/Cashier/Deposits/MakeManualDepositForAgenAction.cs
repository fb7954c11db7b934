/*
 * Opens the manual deposit dialog for the agent selected in the agent summary. It recreates a user
 * from the agent's transport. It builds a BLNewDeposit whose flags come from the payment means
 * feature and from separate Agent Explorer permissions. Then it runs DepositActionLogic with the
 * action caption.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Registrators;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

	internal class MakeManualDepositForAgenAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Manual deposit";
		}

		public override PermissionsInfo GetPermissions()
		{
			// Either deposit permission is listed. Each one separately switches on its own deposit
			// mode below.
			return new PermissionsInfo(new[] { "Make manual deposit by cash (Agent Explorer)", "Make manual deposit by payment system (Agent Explorer)" });
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The selection must be a BLAgentSummaryInfo, or the cast throws InvalidCastException.
			BLAgentSummaryInfo agent = (BLAgentSummaryInfo)selectedObject;
			IServer server = agent.Server;
			BLNewDeposit deposit = new BLNewDeposit(new BLUser(agent.AgentInfo.CreateTransport(), server))
			{
				// Cash deposits depend on the cash permission, and payment-system deposits on the
				// payment system permission. Payment means are read-only without the edit
				// permission.
				HasPaymentMeansFeature = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.PAYMENT_MEANS), server),
				EnableFinanceControl = PermissionsUtils.Check("Make manual deposit by cash (Agent Explorer)", server),
				EnablePaymentsControl = PermissionsUtils.Check("Make manual deposit by payment system (Agent Explorer)", server),
				HasViewPaymentMeansPermission = PermissionsUtils.Check("View payment means (Agent Explorer)", server),
				HasCreatePaymentMeansPermission = PermissionsUtils.Check("Create payment means (Agent Explorer)", server),
				IsReadOnly = !PermissionsUtils.Check("Edit payment means (Agent Explorer)", server)
			};

			// The caption "Manual deposit" is passed on as well.
			new DepositActionLogic(deposit, this.GetCaption(), server).Call();
		}
	}
}
