/*
 * Row data for one player in an opponent tournament. It carries client, operating-system and
 * status text, a read-only list of IPs, a read-only list of places, public player info, and money
 * amounts for contribution, fee, prize and net. All members are plain settable properties with no
 * logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentPlayer : Entity
    {
        public string Clients { get; set; }
        public Money Contribution { get; set; }
        public Money Fee { get; set; }
        public IReadOnlyList<OpponentIp> Ips { get; set; }
        public Money Net { get; set; }
        public string OperatingSystems { get; set; }
        public IReadOnlyList<int> Places { get; set; }
        public BLPublicPlayerInfo Info { get; set; }
        public Money Prize { get; set; }
        public string Statuses { get; set; }
    }
}
