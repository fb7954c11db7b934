/*
 * Row view model for a found tournament. Besides what the base class takes from the same object,
 * it keeps the BLFoundTournament and copies its start date and status name once at construction.
 * Later changes to the source do not reach StartDate or Status, while TournamentId reads the Guid
 * live.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament {
    class FindTournamentItemViewModel : BaseFindTournamentItemViewModel {
        public FindTournamentItemViewModel(BLFoundTournament tournament, ServerFormatProvider provider)
            : base(tournament, provider){
            FoundTournament = tournament;
            StartDate = tournament.StartDate;
            Status = tournament.StatusName;
        }

        public DateTime? StartDate { get; }

        public BLBaseGUID TournamentId => FoundTournament.Guid;
        public BLFoundTournament FoundTournament { get; }

        public string Status { get; }
    }
}
