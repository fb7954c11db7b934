/*
 * Backs the cancel window for a list of tournament runs. The constructor builds a display label
 * for each run from the type dictionary and keeps the runs themselves; Save sends all their ids
 * with the typed reason in one repository call, and reports whether the result loaded. The runs'
 * distinct runtime types go along with the call, so the repository knows which kinds of row were
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    /// <summary>
    /// The cancel window: the runs to cancel, each named with its kind, and the reason; OK cancels
    /// them all in one call, and the reports that show them reload.
    /// </summary>
    internal class CancelTournamentViewModel : AsyncSaveViewModel
    {
        private readonly IReadOnlyList<ITournamentHistory> tournaments;
        private readonly TournamentRepository repository;
        private string reason;

        public CancelTournamentViewModel(IReadOnlyList<ITournamentHistory> tournaments, GUIDDictionary tournamentTypeDictionary, TournamentRepository repository)
        {
            this.tournaments = tournaments;
            this.repository = repository;
            // Each label is "kind: name"; when a run has no type, or its type is not in the
            // dictionary, the label is just the name.
            Tournaments = tournaments
                .Select(tournament => (tournament.TourneyType != null && tournamentTypeDictionary.TryGetValue(tournament.TourneyType, out string kind) ? kind + ": " : "") + tournament.Name)
                .ToList();
        }

        public IReadOnlyList<string> Tournaments { get; }

        public string Reason
        {
            get => reason;
            set => SetPropertyValue(ref reason, value);
        }

        protected override async Task Save()
        {
            // Every run shown is sent in one request, with the reason exactly as typed, null or
            // empty included.
            var args = new BLCancelTournamentArgs
            {
                TournamentIds = tournaments.Select(tournament => tournament.Guid.GetBase()).ToList(),
                Reason = Reason
            };
            // Distinct keeps one entry per row type: cancelling three runs from the same report
            // passes a single type.
            IReadOnlyList<Type> shownAs = tournaments.Select(tournament => tournament.GetType()).Distinct().ToList();
            // OnSave receives whether the repository's result loaded, and that value is what
            // signals success to the window.
            OnSave((await repository.CancelTournament(args, shownAs)).IsLoaded);
        }
    }
}
