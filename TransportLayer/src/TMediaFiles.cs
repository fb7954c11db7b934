/*
 * Wraps an array of TMediaFile. TJokerslotSubgameConfig.teasers holds groups of this type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMediaFiles : TBaseTransportObject
    {
        public TMediaFile[] files;
    }
}
