/*
 * A named block with status, type and access rule as TGuid values, plus its banners and a nested
 * TQuickSeatBlockFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlock : TIdentifiableTransportObject
    {
        public TGuid accessRule;
        public TQuickSeatBanner[] banners;
        public TQuickSeatBlockFilter filter;
        public string name;
        public TGuid status;
        public TGuid type;
    }
}
