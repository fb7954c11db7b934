/*
 * Specializes the deposit limit row for the per-player view. It is built from a TDepositLimits
 * transport exactly as its base is, and only changes the column order so that the player comes
 * first. DepositLimitsActionLogic passes this type as the result type of the per-player save call.
 */
#region System

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    [ClassVersion("1.8")]
    class BLDepositLimitsForPlayer : BLDepositLimits
    {
        public BLDepositLimitsForPlayer(TDepositLimits transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLDepositLimitsForPlayer()
        {
        }

        public override string[] GetOrderProperties()
        {
            // The player column leads, then the payment system and currency keys, then the four
            // amount and count limits, then the period they apply over.
            return new[]
            {
                nameof(Player),
                nameof(PaymentSystemType),
                nameof(Currency),
                nameof(MinSingleDepositAmount),
                nameof(MaxSingleDepositAmount),
                nameof(DepositsNumberLimit),
                nameof(DepositsAmountLimit),
                nameof(LimitPeriod)
            };
        }
    }
}
