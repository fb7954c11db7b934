/*
 * Action-history row for windfall poker tournaments. The base constructor fills the common fields
 * from the transport object, and then the operation type code is resolved against the
 * DYID_WINDFALL_ACTIONS_HISTORY dictionary on the given server.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory
{
    [ClassVersion("1.0")]
    internal class BLPokerWindfallAction : BLBaseTournamentAction
    {
        public override string GetCaption()
        {
            return "Action History";
        }

        private BLPokerWindfallAction(TTournamentAction transport, IServer server) : base(transport, server)
        {
            // Uses the same dictionary ID as the windfall actions history filter, so displayed
            // types match the filter's choices.
            OperationType = TLConverter.GetTypesSelector("DYID_WINDFALL_ACTIONS_HISTORY", server, transport.operationType);
        }

        protected BLPokerWindfallAction() { }
    }
}
