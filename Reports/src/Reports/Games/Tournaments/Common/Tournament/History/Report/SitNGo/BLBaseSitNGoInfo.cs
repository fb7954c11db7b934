/*
 * Turns a tournament run's history into the summary rows of a sit'n'go report. Each property reads
 * its value from TournamentHistory, or from members of the base summary, every time it is shown,
 * so the summary stays as current as the history object behind it. Only BuyInCostDetails combines
 * values; the others pass a single history value through unchanged.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// The summary of a sit'n'go or regular tournament run: the shared summary with the table
    /// size, level length, series, entries and buy-ins of the run.
    /// </summary>
    [ClassVersion("1.0")]
    internal abstract class BLBaseSitNGoInfo : BLBaseTournamentInfo<BLBaseSitNGoHistory>
    {
        protected BLBaseSitNGoInfo(BLBaseSitNGoHistory tournamentHistory, TAbstractTournamentInfo transport, IServer server)
            : base(tournamentHistory, transport, server)
        {
        }

        protected BLBaseSitNGoInfo()
        {
        }

        [CommonCategory]
        [DisplayText("Series")]
        public string SeriesName => TournamentHistory.SeriesName;

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public string BuyInCostDetails => string.Format(ServerFormatProvider, "{0} ({1} + {2})", BuyInCost, BuyInPrizeFee, BuyInFee);

        [CommonCategory]
        [DisplayText("Total buy-in")]
        public Money TotalBuyIn => TournamentHistory.TotalBuyIn;

        [CommonCategory]
        [DisplayText("Level length")]
        public TimeSpan LevelLength => TournamentHistory.LevelLength;

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats => TournamentHistory.Seats;

        [CommonCategory]
        [DisplayText("Players")]
        public int TotalPlayers => TournamentHistory.TotalPlayers;

        [CommonCategory]
        [DisplayText("Entries")]
        public int TotalEntries => TournamentHistory.TotalEntries;

        [CommonCategory]
        [DisplayText("Status")]
        public string DetailedStatus => StatusName;
    }
}
