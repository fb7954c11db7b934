/*
 * Immutable holder for a referred player's last revenue: the deposit amount, that deposit's GUID
 * and an optional revenue date, all set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    public class LastRevenueDetails
    {
        public LastRevenueDetails(Money depositAmount, BLBaseGUID depositId, DateTime? lastRevenueDate)
        {
            DepositAmount = depositAmount;
            DepositId = depositId;
            LastRevenueDate = lastRevenueDate;
        }

        public Money DepositAmount { get; }
        public BLBaseGUID DepositId { get; }
        public DateTime? LastRevenueDate { get; }
    }
}
