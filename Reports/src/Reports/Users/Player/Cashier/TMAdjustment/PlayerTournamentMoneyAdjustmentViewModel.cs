/*
 * View model for the tournament money adjustment dialog: it wraps the tournament money service and
 * overrides only the caption from resources and the operation line, leaving all other texts to the
 * base.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.TMAdjustment
{
    internal class PlayerTournamentMoneyAdjustmentViewModel : BaseUserAdjustmentViewModel
    {
        public PlayerTournamentMoneyAdjustmentViewModel(PlayerTournamentMoneyAdjustmentService playerAdjustmentService) : base(playerAdjustmentService)
        {
        }

        #region Overrides of BaseAjustmentViewModel

        public override string Caption => Properties.Resources.TM_ADJUSTMENT;

        public override string OperationCaption => "Adjust TM balance for";
        #endregion
    }
}
