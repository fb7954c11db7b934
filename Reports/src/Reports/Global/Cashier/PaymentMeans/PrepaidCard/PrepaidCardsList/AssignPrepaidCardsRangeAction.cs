/*
 * Defines a server tree action whose caption and required permission are the same text, and whose
 * execution creates an AssignPrepaidCardsActionLogic for the given server and runs its Call.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.ReportsBase;

	internal class AssignPrepaidCardsRangeAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return "Assign prepaid cards";
		}

		protected override string Permission
		{
			get
			{
				return "Assign prepaid cards";
			}
		}

		protected override void Execute(IServer server)
		{
			// A new logic object is built on each execution, so nothing carries over between runs
			// of the action.
			new AssignPrepaidCardsActionLogic(server).Call();
		}
	}
}
