using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common
{
    /// <summary>
    /// A captcha asked of a player: when it started and its result.
    /// </summary>
    public class BLCaptcha
    {
        public BLCaptcha(TCaptcha transport)
        {
            Nickname = transport.nickname;
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            Status = TLConverterBase.GetBaseGUID(transport.status);
        }

        public string Nickname { get; }
        public DateTime StartDate { get; }
        public BLBaseGUID Status { get; }
    }
}
