/*
 * Tournament table row built on the sit'n'go table row with the same transport. It adds
 * TournamentName, which also returns Caption, puts it first in the column order in place of
 * SitNGoName, and changes the caption.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
    [ClassVersion("1.2")]
    internal class BLPokerTournamentTable : BLPokerSitNGoTable
    {
        protected BLPokerTournamentTable(TPokerTournamentTable transport, IServer server) : base(transport, server) { }

        public override string GetCaption()
        {
            return "Tournament Tables";
        }

        [CommonCategory]
        [DisplayText("Tournament")]
        public string TournamentName
        {
            get { return Caption; }
        }

        public override string[] GetOrderProperties()
        {
            // SitNGoName is still inherited but is left out of this order, so TournamentName is
            // the only name column listed.
            return new[] {"TournamentName", "TableName", "Hands", "StartDate", "FinishDate"};
        }

        protected BLPokerTournamentTable() { }
    }
}
