namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's level expiration types, which the levels editor is handed; no file names
    /// their ids.
    /// </summary>
    public class BLLevelExpirationType
    {
    }
}
