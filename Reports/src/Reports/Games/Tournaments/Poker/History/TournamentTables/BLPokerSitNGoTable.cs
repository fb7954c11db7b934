/*
 * Poker sit'n'go table row for tournament history reports. It adds a SitNGoName column that
 * returns the base Caption, and it sets the report caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
    [ClassVersion("1.2")]
    internal class BLPokerSitNGoTable : BLBasePokerTournamentTable
    {
        protected BLPokerSitNGoTable(TPokerTournamentTable transport, IServer server) : base(transport, server) { }

        [CommonCategory]
        [DisplayText("Sit'n'go")]
        public string SitNGoName
        {
            get { return Caption; }
        }

        public override string GetCaption()
        {
            return "Sit'n'go Tables";
        }

        public override string[] GetOrderProperties()
        {
            // Columns are named by property-name strings, so renaming SitNGoName or the other
            // properties means this list has to change too.
            return new[] {"SitNGoName", "TableName", "Hands", "StartDate", "FinishDate"};
        }

        protected BLPokerSitNGoTable() { }
    }
}
