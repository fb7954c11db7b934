/*
 * Turns the ten query filter type values of a TQueryFilterType transport into BLBaseGUID ids, each
 * built in the constructor with 0L as the first argument. The first seven are get-only, while
 * GamerLogin, GamerNickname and LoggedSessionPlayerLogin also have public setters and can be
 * replaced after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class QueryFilterTypeIds
    {
        public QueryFilterTypeIds(TQueryFilterType queryFilterType)
        {
            // Transport member names mix casing (email, player_Login, clanMemberLogin), so each
            // must be written exactly as the transport spells it.
            Email = new BLBaseGUID(0L, queryFilterType.email);
            Nickname = new BLBaseGUID(0L, queryFilterType.nickname);
            PlayerLogin = new BLBaseGUID(0L, queryFilterType.player_Login);
            ShortId = new BLBaseGUID(0L, queryFilterType.short_Id);
            ClanMemberLogin = new BLBaseGUID(0L, queryFilterType.clanMemberLogin);
            HistoryGamerLogin = new BLBaseGUID(0L, queryFilterType.historyGamerLogin);
            HistoryGamerNickname = new BLBaseGUID(0L, queryFilterType.historyGamerNickname);
            GamerLogin = new BLBaseGUID(0L, queryFilterType.gamerLogin);
            GamerNickname = new BLBaseGUID(0L, queryFilterType.gamerNickname);
            LoggedSessionPlayerLogin = new BLBaseGUID(0L, queryFilterType.loggedSessionPlayerLogin);
        }

        public BLBaseGUID Email { get; }
        
        public BLBaseGUID Nickname { get; }
        
        public BLBaseGUID PlayerLogin { get; }
        
        public BLBaseGUID ShortId { get; }
        
        public BLBaseGUID ClanMemberLogin { get; }
        
        public BLBaseGUID HistoryGamerLogin { get; }
        
        public BLBaseGUID HistoryGamerNickname { get; }
        
        /// <summary>
        /// From here on the ids are settable, so a caller can overwrite the value the constructor
        /// read from the transport.
        /// </summary>
        public BLBaseGUID GamerLogin { get; set; }
        
        public BLBaseGUID GamerNickname { get; set; }
        
        public BLBaseGUID LoggedSessionPlayerLogin { get; set; }
    }
}
