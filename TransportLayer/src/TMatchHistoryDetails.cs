/*
 * Holds a match's detail and summary as TTable objects, and its last hand history as a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMatchHistoryDetails : TIdentifiableTransportObject
    {
        public TTable detailedInfo;
        public string lastHandHistory;
        public TTable summary;
    }
}
