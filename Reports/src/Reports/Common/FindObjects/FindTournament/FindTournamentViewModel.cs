/*
 * Tournament flavour of the single-object search view model. The base class, given the search
 * service and messenger, yields FoundTournamentRow items, and each is turned into a
 * FindTournamentItemViewModel using the service's ServerFormatProvider, captured once in the
 * constructor. Select lets callers preselect a tournament by wrapping it in a row.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament {
    class FindTournamentViewModel : FindSingleObjectViewModel<FoundTournamentRow, FindTournamentItemViewModel> {
        private readonly ServerFormatProvider provider;

        public FindTournamentViewModel(FindTournamentService findTournamentService, IMessenger messenger)
            : base(findTournamentService, messenger) {
            provider = findTournamentService.ServerFormatProvider;
        }

        protected override FindTournamentItemViewModel CreateItemViewModel(FoundTournamentRow row) {
            return new FindTournamentItemViewModel(row.Tournament, provider);
        }


        public void Select(BLFoundTournament foundTournament) {
            // Wraps the object in a row so the base Select, which works on rows, can handle it.
            Select(new FoundTournamentRow(foundTournament));
        }


        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
            // While CanValidate is false, no errors are reported at all, not even the base
            // class's.
            if (!CanValidate) { yield break; }
            foreach (ValidationError error in base.ValidateProperty(propertyName)) { yield return error; }

            // Appended after the base errors, so a missing selection adds "Select tournament" to
            // whatever the base reported.
            if (propertyName == nameof(SelectedItem) && SelectedItem == null) {
                yield return new ValidationError("Select tournament");
            }
        }
    }
}
