/*
 * Dialog view model for the play money reset: it passes the service to the base adjustment view
 * model and overrides only the caption, operation and amount labels, save button text and comment
 * visibility.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    internal class ResetPlayerPlayMoneyBalanceViewModel : BaseUserAdjustmentViewModel
    {
        #region Constructors

        public ResetPlayerPlayMoneyBalanceViewModel(ResetPlayerPlayMoneyBalanceService resetPlayerPlayMoneyBalanceService)
            : base(resetPlayerPlayMoneyBalanceService)
        {

        }

        #endregion


        public override string Caption
        {
            get { return "Reset play money balance"; }
        }

        public override string OperationCaption
        {
            get { return "Reset Play Money balance for"; }
        }

        public override string AmountCaption
        {
            get
            {
                return "Reset to:";
            }
        }

        public override string SaveButtonCaption
        {
            get
            {
                return "Reset";
            }
        }

        /// <summary>
        /// Hides the comment input; the tokens reset view model does not override this and keeps
        /// the base behaviour.
        /// </summary>
        public override bool ShowComment
        {
            get { return false; }
        }
    }
}
