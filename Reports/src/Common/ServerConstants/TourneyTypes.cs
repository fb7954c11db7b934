namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The tournament kinds of BLTourneyTypes.
    /// </summary>
    public enum TourneyTypes
    {
        Regular,
        SitAndGo,
        Windfall,
        Live
    }
}
