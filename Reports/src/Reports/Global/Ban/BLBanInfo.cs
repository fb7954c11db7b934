using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// A ban or tournament kick of a player: when, for how long, its type and status.
    /// </summary>
    public class BLBanInfo
    {
        public BLBanInfo(TBanInfo transport)
        {
            BanDate = TLConverterBase.GetDateTime(transport.banDate);
            Minutes = transport.minutes;
            Nickname = transport.nickname;
            Status = TLConverterBase.GetBaseGUID(transport.status);
            Type = TLConverterBase.GetBaseGUID(transport.type);
        }

        public DateTime BanDate { get; }
        public int Minutes { get; }
        public string Nickname { get; }
        public BLBaseGUID Status { get; }
        public BLBaseGUID Type { get; }
    }
}
