/*
 * Serializable concrete filter for the action history report. It backs the abstract OperationTypes
 * with a list selector bound to the same dictionary key that BLTournamentAction uses to resolve
 * each row.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;

[Serializable]
[ClassVersion("1.0")]
internal class BLTournamentActionsHistoryFilter : BLBaseTournamentActionsHistoryFilter
{
    /// <summary>
    /// The dictionary attribute binds this selector to the action types; GetTransport in the base
    /// turns its selection into GUIDs.
    /// </summary>
    [DictionarySelector("DYID_TOURNAMENT_ACTIONS_HISTORY", false)]
    private ListSelector operationTypes;

    public override ListSelector OperationTypes
    {
        get
        {
            return operationTypes;
        }
        set
        {
            operationTypes = value;
        }
    }

    protected BLTournamentActionsHistoryFilter(IServer server)
        : base(server)
    {
    }

    protected BLTournamentActionsHistoryFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }
}
