namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Kind of total that SummaryAttribute asks of the grid.
    /// </summary>
    public enum SummaryType
    {
        Sum,
        SUM = Sum
    }
}
