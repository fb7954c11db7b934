namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits
{
    /// <summary>
    /// Which per-currency limit of a bonus the limits form edits.
    /// </summary>
    internal enum BonusDepositLimitType
    {
        MinDeposit,
        MaxDeposit,
        MaxBonus,
        MinBet
    }
}
