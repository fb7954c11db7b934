using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	/// <summary>
	/// Marks the deposit of the selected row as a fraud payment: a deposit row itself, or the
	/// deposit that a deposit transaction names by its internal id. The admin chooses whether the
	/// player is told.
	/// </summary>
	internal class MarkAsFraudPaymentAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Mark as fraud payment";
		}

		protected override string Permission
		{
			get
			{
				return "Mark as fraud payment (Server Explorer)";
			}
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			return GetDepositId(selectedObject) != null;
		}

		protected override void Execute(BLBase selectedObject)
		{
			DialogResult answer = MessageBox.Show("Mark the deposit as a fraud payment and tell the player?\n"
				+ "Yes: mark and tell the player; No: mark only.", "Fraud payment", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Cancel)
				return;
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_FRAUD_PAYMENT_FOR_PLAYER, selectedObject.Server,
				new object[] { GetDepositId(selectedObject), answer == DialogResult.Yes }, selectedObject.GetType());
		}

		/// <summary>
		/// The id of the deposit that is not yet marked as fraud; null for anything else.
		/// </summary>
		internal static BLBaseGUID GetDepositId(BLBase selectedObject)
		{
			if (selectedObject is BLDeposit deposit)
				return deposit.IsFraud ? null : deposit.Guid;
			if (selectedObject is BLTransaction transaction && !transaction.IsFraudDeposit && transaction.InternalId.ShowButton)
			{
				var deposits = SessionDataCache.Instance[transaction.Server].Constants.TransactionOperations.Deposit;
				return transaction.OperationsSelector.Selected.Equals(deposits) ? transaction.InternalId.Value as BLBaseGUID : null;
			}
			return null;
		}
	}
}
