namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// The kinds of contest (leaderboard) that the server runs; the server names each by an id of
    /// its constants.
    /// </summary>
    internal enum ContestType
    {
        CashDrop,
        CashDropV2,
        Hhb,
        Lottery,
        MissionBased,
    }
}
