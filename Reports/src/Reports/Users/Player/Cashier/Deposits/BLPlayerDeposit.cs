/*
 * Player-scoped deposit row on top of BLDeposit, built from a TDeposit record. The base does all
 * the conversion. The class sets its own caption, default explorer property and column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
    [ClassVersion("1.25")]
    internal class BLPlayerDeposit : BLDeposit
    {
        protected BLPlayerDeposit(TDeposit info, IServer server) : base(info, server)
        {
        }

        protected BLPlayerDeposit()
        {
        }

        /// <summary>
        /// Fixed caption for this row type.
        /// </summary>
        public override string GetCaption() => "Player Deposit";
        /// <summary>
        /// The default explorer uses Initiator. The chargeback and credit back rows use
        /// InitiatorLogin instead.
        /// </summary>
        public override string DefaultExplorer => PropertyName(() => Initiator);

        /// <summary>
        /// Nineteen columns, from PlayerAccount to PromoUsages. The First flag and DepositDetails
        /// sit between the external IDs and the comment.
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
                PropertyName(() => TopUpAmount),
                PropertyName(() => TopUpPlayerFee),
                PropertyName(() => OrderAmount),
                PropertyName(() => OrderPlayerFee),
                PropertyName(() => PaymentSystemType),
                PropertyName(() => PaymentMeansNumber),
                PropertyName(() => InternalId),
                PropertyName(() => ExternalId1),
                PropertyName(() => ExternalId2),
                PropertyName(() => First),
                PropertyName(() => DepositDetails),
                PropertyName(() => Comment),
                PropertyName(() => Initiator),
                PropertyName(() => PromoUsages)
            };
        }
    }
}
