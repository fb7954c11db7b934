/*
 * Edits a link to a tournament or to a tournament setting, the kind fixed by type at construction.
 * The link keeps only the chosen object's id, and SelectedTournament is worked out from that id
 * against the list that SetData supplies. A link set before the data arrives is therefore shown
 * once the list loads. Validation requires an id, not that the id is in the list.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
    /// <summary>
    /// A link to a tournament or to a tournament setting, chosen among those the server found; a
    /// linked one that was not found keeps its id.
    /// </summary>
    internal class TournamentInternalLinkViewModel : InternalLinkViewModel
    {
        private IReadOnlyList<BLBaseFoundTournament> tournaments = new BLBaseFoundTournament[0];
        /// <summary>
        /// The single source of the choice; SelectedTournament is derived from it.
        /// </summary>
        private BLBaseGUID objectId;

        public TournamentInternalLinkViewModel(InternalLinkType type) : base(type)
        {
        }

        public IReadOnlyList<BLBaseFoundTournament> Tournaments
        {
            get => tournaments;
            private set => SetPropertyValue(ref tournaments, value);
        }

        public BLBaseFoundTournament SelectedTournament
        {
            // Null while the list lacks the id, for example before SetData, though the id itself
            // is kept.
            get => Tournaments.FirstOrDefault(tournament => Equals(tournament.Guid, objectId));
            set
            {
                // A null selection clears the id, so the link then names no object.
                objectId = value?.Guid;
                OnPropertyChanged();
            }
        }

        public override InternalLink GetLink()
        {
            // The url is always null for this kind of link.
            return new InternalLink(Type, null, objectId);
        }

        public override void SetLink(InternalLink internalLink)
        {
            objectId = internalLink.ObjectId;
            OnPropertyChanged(nameof(SelectedTournament));
        }

        public override void SetData(InternalLinksData internalLinksData)
        {
            // The Tournament type takes the found tournaments; any other type takes the tournament
            // settings.
            Tournaments = Type == InternalLinkType.Tournament
                ? internalLinksData.Tournaments.Cast<BLBaseFoundTournament>().ToList()
                : internalLinksData.TournamentSettings.Cast<BLBaseFoundTournament>().ToList();
            // Raised so the view resolves the kept id against the new list.
            OnPropertyChanged(nameof(SelectedTournament));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (CanValidate && propertyName == nameof(SelectedTournament) && objectId == null)
            {
                yield return new ValidationError(Type == InternalLinkType.Tournament ? "Choose the tournament" : "Choose the tournament setting");
            }
        }
    }
}
