/*
 * Variant of OpponentTournamentReport whose default explorer is the TournamentNameLink property.
 * Its constructors only forward to the base class, and one of them builds the report from a
 * TOpponentTournament transport and a server.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    [ClassVersion("1.0")]
    class PlayerOpponentTournamentReport : OpponentTournamentReport
    {
        public PlayerOpponentTournamentReport()
        { }

        public PlayerOpponentTournamentReport(IServer server)
            : base(server)
        { }

        public PlayerOpponentTournamentReport(TOpponentTournament transport, IServer server)
            : base(transport, server)
        { }

        public override string DefaultExplorer => nameof(TournamentNameLink);
    }
}
