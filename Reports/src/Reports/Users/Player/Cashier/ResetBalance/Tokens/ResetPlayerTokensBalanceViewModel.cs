/*
 * Dialog view model for the cash balance reset. Over the base adjustment view model it sets the
 * caption from resources, plus fixed texts for the operation line, amount label, save button and
 * error message. The comment setting is left to the base.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Properties = Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    internal class ResetPlayerTokensBalanceViewModel : BaseUserAdjustmentViewModel
    {
        #region Constructors

        public ResetPlayerTokensBalanceViewModel(ResetPlayerTokensBalanceService resetPlayerTokensBalanceService)
            : base(resetPlayerTokensBalanceService)
        {

        }

        #endregion


        public override string Caption
        {
            get { return Properties.Resources.RESET_CASH_BALANCE; }
        }

        public override string OperationCaption
        {
            get { return "Reset cash balance for"; }
        }

        /// <summary>
        /// The getter returns this message unconditionally; it carries no state of its own about
        /// whether wallets were actually found.
        /// </summary>
        public override string Error
        {
            get { return "No wallets available to reset cash balance"; }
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
    }
}
