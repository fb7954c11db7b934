/*
 * Chat history criteria: one player identified by TGuid, and a TDateRange.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerChatHistoryFilter : TBaseFilter
    {
        public TDateRange dateRange;
        public TGuid playerId;
    }
}
