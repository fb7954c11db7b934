/*
 * One banner's header, description, internal link and URL, with its language as a TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBanner : TBaseTransportObject
    {
        public string description;
        public string header;
        public TInternalLink internalLink;
        public TGuid language;
        public string url;
    }
}
