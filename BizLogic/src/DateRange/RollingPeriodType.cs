namespace Com.Torsatra.ServiceManager.BizLogic.DateRange
{
    /// <summary>
    /// Period that ends today and is counted back from it.
    /// </summary>
    public enum RollingPeriodType
    {
        Today,
        LastWeek,
        LastMonth,
        Last90Days
    }
}
