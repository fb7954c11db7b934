using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;

/// <summary>
/// Filter of the suspicious sessions report: its transport names no field of its own, so it sends
/// only what every filter sends.
/// </summary>
[Serializable]
internal class SuspiciousPokerGameSessionReportFilter : BLReportBaseFilter
{
    protected SuspiciousPokerGameSessionReportFilter(IServer server)
        : base(server)
    {
    }

    protected SuspiciousPokerGameSessionReportFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    public override object GetTransport()
    {
        return InitFilter(new TSuspiciousPokerGameSessionFilter());
    }
}
