/*
 * Sets the dialog caption and operation text for bonus-money adjustments. All other behaviour
 * comes from BaseUserAdjustmentViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	internal class PlayerBonusAdjustmentViewModel : BaseUserAdjustmentViewModel
	{
		public override string Caption => Resources.BM_ADJUSTMENT;

		public override string OperationCaption => "Adjust BM balance for";

		public PlayerBonusAdjustmentViewModel(PlayerBonusMoneyAdjustmentService playerBonusMoneyAdjustmentService)
			: base(playerBonusMoneyAdjustmentService)
		{
		}
	}
}
