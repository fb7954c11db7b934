/*
 * Maps one TOpponentTournamentPlayer transport to an OpponentTournamentPlayer, which is one
 * player's side of an opponents' tournament row. Ids and money are converted with the transport
 * converters. Status, client and operating-system codes become multi-line texts through the named
 * server dictionaries, and null arrays become empty collections.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments.Transport
{
    /// <summary>
    /// Builds one side of an opponents' tournament row from its transport.
    /// </summary>
    static class OpponentTournamentPlayerTransportConverter
    {
        public static OpponentTournamentPlayer Create(TOpponentTournamentPlayer transport, IServer server)
        {
            // A null places array becomes an empty int array, and null ips become an empty list.
            // Each remaining IP keeps only its address string. The statuses, clients and operating
            // systems are each resolved against their own dictionary key.
            return new OpponentTournamentPlayer
            {
                Id = TLConverterBase.GetBaseGUID(transport.guid),
                Info = new BLPublicPlayerInfo(transport.player, server),
                Places = transport.places ?? new int[0],
                Contribution = transport.contribution.GetMoney(),
                Prize = transport.prize.GetMoney(),
                Net = transport.net.GetMoney(),
                Fee = transport.fee.GetMoney(),
                Statuses = DictionaryUtils.GetMultiLineString("DYID_TOURNAMENT_PLAYER_STATUS", server, transport.statuses),
                Ips = (transport.ips ?? new TOpponentIp[0]).Select(ip => new OpponentIp { Ip = ip.ip }).ToList(),
                Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, transport.clients),
                OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, transport.operatingSystems),
            };
        }
    }
}
