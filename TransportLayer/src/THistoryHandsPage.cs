/*
 * One page of hands with offset and resultCount; hands is typed as the base class, so any
 * transport subclass fits in it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryHandsPage : TBaseTransportObject
    {
        public TBaseTransportObject[] hands;
        public long offset;
        public long resultCount;
    }
}
