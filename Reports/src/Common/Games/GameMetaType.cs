namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// The kinds of games the server groups its games into.
    /// </summary>
    public enum GameMetaType
    {
        None,
        Casino,
        Poker,
        ChinesePoker,
        Club,
        Remote
    }
}
