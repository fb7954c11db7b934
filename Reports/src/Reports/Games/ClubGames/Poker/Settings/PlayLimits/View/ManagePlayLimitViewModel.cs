/*
 * Backs the play limits editor window. Load fetches the choice data first and then the limits,
 * picks the starting limit and, when cloning, adds its copy. Add, Remove and selection change only
 * the in-memory Limits list, and Save sends that whole list through the service at once. Each
 * command's enabled state depends on Data or SelectedLimit, so it is re-evaluated when that value
 * changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
    /// <summary>
    /// The simultaneous play limits, edited together and saved at once: the limit it was opened
    /// for is chosen (with clone, a copy of it is added and chosen); new limits can be added and
    /// limits other than the default ones removed.
    /// </summary>
    internal class ManagePlayLimitViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly BLBaseGUID playLimitId;
        private readonly bool clone;
        private readonly PlayLimitService service;
        private PlayLimitData data;
        private PlayLimit selectedLimit;

        public ManagePlayLimitViewModel(BLBaseGUID playLimitId, bool clone, PlayLimitService service)
        {
            this.playLimitId = playLimitId;
            this.clone = clone;
            this.service = service;
            // Add needs Data for its defaults, so it stays disabled until Load has set it; Remove
            // is never enabled for a default limit.
            AddCommand = new DelegateCommand(Add, () => data != null);
            RemoveCommand = new DelegateCommand(Remove, () => SelectedLimit != null && !SelectedLimit.IsDefault);
        }

        public ManagePlayLimitViewModel(BLBaseGUID playLimitId, PlayLimitService service)
            : this(playLimitId, false, service)
        {
        }

        /// <summary>
        /// Raised when the window is closed without saving.
        /// </summary>
        public event Action Closed;

        public ObservableCollection<PlayLimit> Limits { get; } = new ObservableCollection<PlayLimit>();

        public PlayLimitData Data
        {
            get => data;
            private set => SetPropertyValue(ref data, value);
        }

        public PlayLimit SelectedLimit
        {
            get => selectedLimit;
            set
            {
                SetPropertyValue(ref selectedLimit, value);
                // Remove depends on the selection, so its enabled state is re-evaluated on every
                // change.
                RemoveCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand AddCommand { get; }

        public DelegateCommand RemoveCommand { get; }

        public async Task Load()
        {
            IsLoading = true;
            Data = await service.GetPlayLimitData();
            // A failed read gives null, which is treated here as no limits.
            foreach (PlayLimit limit in await service.GetPlayLimits() ?? new PlayLimit[0])
            {
                Limits.Add(limit);
            }

            // The static Equals copes with null on either side. If no limit has the requested id,
            // the first limit is chosen, and an empty list leaves nothing selected.
            SelectedLimit = Limits.FirstOrDefault(limit => Equals(limit.Id, playLimitId)) ?? Limits.FirstOrDefault();
            if (clone && SelectedLimit != null)
            {
                // The copy is both appended and made the selection, so editing starts on the copy.
                Limits.Add(SelectedLimit = Copy(SelectedLimit));
            }

            IsLoading = false;
            // Data is set by now, so this is what enables Add.
            AddCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A copy is a new limit (no id) that is not a default one, of the same game type.
        /// </summary>
        private static PlayLimit Copy(PlayLimit limit)
        {
            // The lists are copied, so editing the copy's games, clients, groups or seats leaves
            // the original's lists unchanged; the group objects themselves are shared.
            return new PlayLimit(null, false, limit.GameType)
            {
                Name = limit.Name + " (copy)",
                Games = limit.Games.ToList(),
                Clients = limit.Clients.ToList(),
                PlayerGroups = limit.PlayerGroups.ToList(),
                Limit = limit.Limit,
                Seats = limit.Seats.ToList()
            };
        }

        private void Add()
        {
            // Takes the first game type, or null when there is none. All game kinds and client
            // groups start selected, with no player groups or seats and a limit of 1.
            var limit = new PlayLimit(null, false, Data.GameTypeNames.Keys.FirstOrDefault())
            {
                Name = "New limit",
                Games = Data.GameMetaTypeNames.Keys.ToList(),
                Clients = Data.ClientGroupNames.Keys.ToList(),
                PlayerGroups = new Users.Player.Groups.Common.BLPlayerGroupName[0],
                Limit = 1,
                Seats = new int[0]
            };
            Limits.Add(limit);
            SelectedLimit = limit;
        }

        private void Remove()
        {
            Limits.Remove(SelectedLimit);
            // Selects the first remaining limit, or nothing once the list is empty, which disables
            // Remove. A removed limit is simply absent from the list sent on Save.
            SelectedLimit = Limits.FirstOrDefault();
        }

        protected override async Task Save()
        {
            // New and copied limits are sent with a null id, and OnSave receives whether the call
            // loaded.
            OnSave(await service.Save(Limits));
        }

        protected override void Cancel()
        {
            base.Cancel();
            // Closed is raised only after the base cancel has run.
            Closed?.Invoke();
        }
    }
}
