using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;

/// <summary>
/// A hero or winner of a suspicious session, against the other of the two, with the date the
/// gamer registered.
/// </summary>
internal class SuspiciousPokerGameSessionGamerInfo : SuspiciousPokerGamerInfo
{
    public SuspiciousPokerGameSessionGamerInfo(TSuspiciousPokerGameSessionGamerInfo tPlayerInfo, TSuspiciousPokerGameSessionGamerInfo tOpponentInfo, IServer server)
        : base(tPlayerInfo, tOpponentInfo, server)
    {
        RegistrationDate = TLConverterBase.GetDateTime(tPlayerInfo.registrationDate);
    }

    public DateTime RegistrationDate { get; }
}
