/*
 * Windfall variant of the tournament actions history filter. It overrides OperationTypes with its
 * own list selector, marked as backed by the DYID_WINDFALL_ACTIONS_HISTORY dictionary, the same
 * dictionary used to display operation types on windfall action rows.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory
{
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLPokerWindfallActionsHistoryFilter : BLBaseTournamentActionsHistoryFilter
    {
        [DictionarySelector("DYID_WINDFALL_ACTIONS_HISTORY", false)]
        private ListSelector operationTypes;

        protected BLPokerWindfallActionsHistoryFilter(IServer server) : base(server) { }

        protected BLPokerWindfallActionsHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        /// <summary>
        /// Both the getter and the setter go to this class's private field.
        /// </summary>
        public override ListSelector OperationTypes
        {
            get { return operationTypes; }

            set { operationTypes = value; }
        }

        protected BLPokerWindfallActionsHistoryFilter() { }
    }
}
