/*
 * Shared "View payment means" action for a single selected report row. Subclasses only say how to
 * read the payment means key and payment system key from their row type. CheckState enables the
 * action only when the row has a payment means key. Execute finds the payment means type for the
 * row's payment system in the session cache. It then opens the payment means, read-only unless the
 * user holds the edit permission.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
	using Com.Torsatra.ServiceManager.ReportsBase;
	using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

	internal abstract class ViewAgentPaymentMeansBaseAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "View payment means";
		}

		public override PermissionsInfo GetPermissions()
		{
			// Either permission is listed for the action. Edit rights are checked again in Execute
			// to decide read-only mode.
			return new PermissionsInfo(new[] { "Edit payment means (Agent Explorer)", "View payment means (Agent Explorer)" });
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			return this.IsPaymentMeansIdCorrect(selectedObject);
		}

		protected override void Execute(BLBase selectedObject)
		{
			IServer server = selectedObject.Server;
			BLBaseGUID paymentSystemId = this.GetPaymentSystemId(selectedObject);
			BLBaseGUID paymentMeansId = this.GetPaymentMeansId(selectedObject);

			// The type is looked up by payment system key in the per-server session cache, so the
			// row's payment system must be present there.
			BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[paymentSystemId].PaymentMeansType;
			PaymentMeansRepository repository = new PaymentMeansRepository(server);
			// A viewer without edit permission still opens the payment means, but read-only.
			bool isReadOnly = !PermissionsUtils.Check("Edit payment means (Agent Explorer)", server);
			new OpenPaymentMeansActionLogic(repository, paymentMeansType, paymentMeansId, isReadOnly, server).Call();
		}

		protected abstract bool IsPaymentMeansIdCorrect(BLBase selectedObject);

		protected abstract BLBaseGUID GetPaymentMeansId(BLBase selectedObject);
		
		protected abstract BLBaseGUID GetPaymentSystemId(BLBase selectedObject);
	}
}
