/*
 * Sets the dialog caption and operation text for cash adjustments. All other behaviour comes from
 * BaseUserAdjustmentViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class PlayerCashAdjustmentViewModel : BaseUserAdjustmentViewModel
	{
		public override string Caption => Resources.CASH_ADJUSTMENT;

		public override string OperationCaption => "Adjust cash balance for";

		public PlayerCashAdjustmentViewModel(PlayerCashAdjustmentService playerAdjustmentService)
			: base(playerAdjustmentService)
		{
		}
	}
}
