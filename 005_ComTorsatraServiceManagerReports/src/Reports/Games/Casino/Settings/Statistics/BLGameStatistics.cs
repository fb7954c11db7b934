using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    /// <summary>
    /// The statistics of a casino game over the period the server counted them.
    /// </summary>
    internal class BLGameStatistics : BLReportBase
    {
        public BLGameStatistics(TGameStatistics transport, IServer server)
            : base(transport, server)
        {
            GameName = transport.gameName;
            OnlyUsingGameParameters = transport.onlyUsingGameParameters;
            PeriodFrom = transport.periodFrom;
            PeriodTo = transport.periodTo;
            Records = transport.records?.Length ?? 0;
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
            return GameName + " statistics";
        }
    }
}
