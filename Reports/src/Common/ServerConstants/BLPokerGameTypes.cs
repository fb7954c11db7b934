namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of poker game.
    /// </summary>
    public class BLPokerGameTypes
    {
    }
}
