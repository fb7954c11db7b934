using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// A sit'n'go or regular tournament run: the shared history with the table size, the level
    /// length and the series of a poker run.
    /// </summary>
    [ClassVersion("1.0")]
    internal abstract class BLBaseSitNGoHistory : BLBaseTournamentHistory
    {
        protected BLBaseSitNGoHistory(TAbstractTournamentHistory transport, IServer server)
            : base(transport, server)
        {
            if (transport is TPokerTournamentHistory poker)
            {
                Seats = poker.seats;
                LevelLength = TimeSpan.FromMilliseconds(poker.levelLength);
                SeriesName = poker.seriesName;
            }
        }

        protected BLBaseSitNGoHistory()
        {
        }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; }

        [CommonCategory]
        [DisplayText("Level length")]
        public TimeSpan LevelLength { get; }

        [CommonCategory]
        [DisplayText("Series")]
        public string SeriesName { get; }
    }
}
