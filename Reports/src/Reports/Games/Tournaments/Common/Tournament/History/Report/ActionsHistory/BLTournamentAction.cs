/*
 * Concrete action history row that gives the report caption and fills the base class's
 * OperationType. It does this by resolving the transport's operation type against the
 * DYID_TOURNAMENT_ACTIONS_HISTORY dictionary.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;

[ClassVersion("1.0")]
internal class BLTournamentAction : BLBaseTournamentAction
{
    public override string GetCaption()
    {
        return "Action History";
    }

    private BLTournamentAction(TTournamentAction transport, IServer server)
        : base(transport, server)
    {
        // The base constructor leaves OperationType unset, so this line is what gives the column
        // its value.
        OperationType = TLConverter.GetTypesSelector("DYID_TOURNAMENT_ACTIONS_HISTORY", server, transport.operationType);
    }
}
