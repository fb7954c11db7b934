using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The kinds of top players filters; the request form is handed them, and no file names
    /// their ids.
    /// </summary>
    public class BLTopPlayersFilterTypes
    {
        public BLTopPlayersFilterTypes(TTopPlayersFilterTypes transport)
        {
        }
    }
}
