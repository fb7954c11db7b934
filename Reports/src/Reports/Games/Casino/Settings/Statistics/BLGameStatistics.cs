/*
 * Gives one display type to the statistics of a game, a room, a machine or a session. Each public
 * constructor takes its own transport type and hands the shared fields to the private constructor.
 * Only the game-level transport carries OnlyUsingGameParameters, so for the other three it stays
 * false. The record list itself is not kept, only its count.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    /// <summary>
    /// The statistics of a casino game, or of one of its rooms, machines or sessions, over the
    /// period the server counted them.
    /// </summary>
    internal class BLGameStatistics : BLReportBase
    {
        public BLGameStatistics(TGameStatistics transport, IServer server)
            : this(transport, transport.gameName, transport.periodFrom, transport.periodTo, transport.records, server)
        {
            OnlyUsingGameParameters = transport.onlyUsingGameParameters;
        }

        public BLGameStatistics(TGameRoomStatistics transport, IServer server)
            : this(transport, transport.gameName, transport.periodFrom, transport.periodTo, transport.records, server)
        {
        }

        public BLGameStatistics(TGameMachineStatistics transport, IServer server)
            : this(transport, transport.gameName, transport.periodFrom, transport.periodTo, transport.records, server)
        {
        }

        public BLGameStatistics(TGameSessionStatistics transport, IServer server)
            : this(transport, transport.gameName, transport.periodFrom, transport.periodTo, transport.records, server)
        {
        }

        /// <summary>
        /// The transport goes to the base object unchanged. The period may be open at either end,
        /// since both dates are nullable.
        /// </summary>
        private BLGameStatistics(TBaseTransportObject transport, string gameName, DateTime? periodFrom, DateTime? periodTo,
            TIdentifiableTransportObject[] records, IServer server)
            : base(transport, server)
        {
            GameName = gameName;
            PeriodFrom = periodFrom;
            PeriodTo = periodTo;
            // A null array gives 0, and three records give 3.
            Records = records?.Length ?? 0;
        }

        [DisplayText("Game")]
        public string GameName { get; }

        [DisplayText("Only with the game's parameters")]
        public bool OnlyUsingGameParameters { get; }

        [DisplayText("From")]
        public DateTime? PeriodFrom { get; }

        [DisplayText("To")]
        public DateTime? PeriodTo { get; }

        [DisplayText("Records")]
        public int Records { get; }

        public override string GetCaption()
        {
            // A null GameName joins as empty text, which gives the caption " statistics".
            return GameName + " statistics";
        }
    }
}
