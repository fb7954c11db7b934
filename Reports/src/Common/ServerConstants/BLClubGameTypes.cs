namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of club game.
    /// </summary>
    public class BLClubGameTypes
    {
    }
}
