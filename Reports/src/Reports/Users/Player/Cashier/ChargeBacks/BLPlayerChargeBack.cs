/*
 * Player-scoped chargeback row on top of BLChargeBack. Both constructors only forward to the base,
 * so all field conversion from the TChargeback record happens there. The class changes just two
 * things: which property opens by default and the order of the displayed columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks
{
    [ClassVersion("1.9")]
    internal class BLPlayerChargeBack : BLChargeBack
    {
        protected BLPlayerChargeBack(TChargeback chargeback, IServer server)
            : base(chargeback, server)
        {
        }

        protected BLPlayerChargeBack()
        {
        }

        /// <summary>
        /// Passes a lambda that selects InitiatorLogin to PropertyName, so the default explorer
        /// follows that property rather than a typed string.
        /// </summary>
        public override string DefaultExplorer => PropertyName(() => InitiatorLogin);

        /// <summary>
        /// Twelve columns, from PlayerLogin to Bonuses.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                PropertyName(() => PlayerLogin),
                PropertyName(() => FinishDate),
                PropertyName(() => ChargedAmount),
                PropertyName(() => ChargedPlayerFee),
                PropertyName(() => OrderAmount),
                PropertyName(() => PaymentSystemType),
                PropertyName(() => PaymentMeansNumber),
                PropertyName(() => InternalId),
                PropertyName(() => DepositStartDate),
                PropertyName(() => DepositIdLink),
                PropertyName(() => InitiatorLogin),
                PropertyName(() => Bonuses),
            };
        }
    }
}
