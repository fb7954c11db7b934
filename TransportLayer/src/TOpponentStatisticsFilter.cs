/*
 * Criteria for opponent statistics, adding a login, a nickname and a TDateRange period to
 * TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentStatisticsFilter : TBaseFilter
    {
        public TGamerLogin login;
        public TGamerNickname nickname;
        public TDateRange period;
    }
}
