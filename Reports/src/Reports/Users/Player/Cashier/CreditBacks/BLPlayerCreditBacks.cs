/*
 * Player-scoped credit back row on top of BLCreditBack, built from a TWithdrawal transport record.
 * Both constructors only forward to the base, which does all the conversion. The class changes
 * only the default explorer property and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks
{
    [ClassVersion("1.17")]
    internal class BLPlayerCreditBacks : BLCreditBack
    {
        protected BLPlayerCreditBacks(TWithdrawal withdrawal, IServer server): base(withdrawal, server)
        {
        }

        protected BLPlayerCreditBacks()
        {
        }

        /// <summary>
        /// Points the default explorer at InitiatorLogin by passing a lambda to PropertyName.
        /// </summary>
        public override string DefaultExplorer => PropertyName(() => InitiatorLogin);

        /// <summary>
        /// Eighteen columns, from PlayerAccount to InitiatorLogin. CashoutId and the IDs come after
        /// the payment fields.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                PropertyName(() => PlayerAccount),
                PropertyName(() => StartDate),
                PropertyName(() => FinishDate),
                PropertyName(() => Status),
                PropertyName(() => PlayerAttributes),
                PropertyName(() => WithdrawAmount),
                PropertyName(() => WithdrawPlayerFee),
                PropertyName(() => OrderAmount),
                PropertyName(() => OrderPlayerFee),
                PropertyName(() => PaymentSystemType),
                PropertyName(() => PaymentMeansNumber),
                PropertyName(() => CashoutId),
                PropertyName(() => InternalId),
                PropertyName(() => ExternalId1),
                PropertyName(() => WithdrawalDetails),
                PropertyName(() => CommentToUser),
                PropertyName(() => Comment),
                PropertyName(() => InitiatorLogin)
            };
        }
    }
}
