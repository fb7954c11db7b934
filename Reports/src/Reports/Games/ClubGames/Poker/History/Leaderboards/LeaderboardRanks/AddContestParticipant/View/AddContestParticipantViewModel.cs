/*
 * View model for the window that adds a player to a contest or sets a participant's leaderboard
 * points. It learns about a picked player only through messages from the search view model on the
 * shared messenger, or directly through EditLbp. Each pick decides the mode: a candidate with a
 * participant id is edited, and one without is added. The caller must call AddParticipant or
 * EditLbp after construction to set the contest and caption. Save then sends the entered amount
 * through the repository and reports success to the base class through OnSave.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    using DevExpress.Mvvm;
    using BizLogic;
    using LeaderboardRanks;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
    using Global.Tools.ImportOperations;
    using UIComponents.WPF;

    internal class AddContestParticipantViewModel : AsyncSaveViewModel
    {
        private readonly ContestParticipantRepository contestParticipantRepository;
        private readonly ImportOperationsNavigationService importOperationsNavigationService;

        #region Private Fields

        private string caption;

        private string contestName;

        /// <summary>
        /// True when the picked candidate already has a participant id; Save uses it to choose
        /// between setting points and adding.
        /// </summary>
        private bool isPlayerParticipant;

        /// <summary>
        /// Filled from the candidate's points for an existing participant, and reset to 0 for a new
        /// player or when the pick is cleared.
        /// </summary>
        private decimal lbpAmount;

        /// <summary>
        /// Always set together with IsPlayerParticipant, so it is true exactly when the picked
        /// candidate is already a participant.
        /// </summary>
        private bool isLbpAmount;

        private bool playerSelected;

        /// <summary>
        /// Turned on by AddParticipant and off by EditLbp, where the participant comes from the
        /// selected report row.
        /// </summary>
        private bool findPlayerEnabled;

        /// <summary>
        /// The last picked candidate. Save reads its participant id or its user's Guid. It is set
        /// only in FoundItemSelected, which is also the only place that enables saving.
        /// </summary>
        private ContestParticipantCandidate contestParticipantCandidate;

        /// <summary>
        /// Set only through Init; adding a participant uses it as the target contest.
        /// </summary>
        private BLBaseGUID contestId;

        #endregion

        #region Public Properties

        public FindContestParticipantViewModel FindContestParticipantViewModel { get; }

        public ICommand OpenImportOperationsCommand { get; }

        public string Caption
        {
            get => caption;
            set => SetPropertyValue(ref caption, value);
        }

        public string ContestName
        {
            get => contestName;
            set => SetPropertyValue(ref contestName, value);
        }

        public bool IsPlayerParticipant
        {
            get => isPlayerParticipant;
            set => SetPropertyValue(ref isPlayerParticipant, value);
        }

        public decimal LbpAmount
        {
            get => lbpAmount;
            set => SetPropertyValue(ref lbpAmount, value);
        }

        public bool IsLbpAmount
        {
            get => isLbpAmount;
            set => SetPropertyValue(ref isLbpAmount, value);
        }

        public bool PlayerSelected
        {
            get => playerSelected;
            set => SetPropertyValue(ref playerSelected, value);
        }

        public bool FindPlayerEnabled
        {
            get => findPlayerEnabled;
            set => SetPropertyValue(ref findPlayerEnabled, value);
        }

        #endregion

        public AddContestParticipantViewModel(FindContestParticipantViewModel findContestParticipantViewModel,
            ContestParticipantRepository contestParticipantRepository,
            ImportOperationsNavigationService importOperationsNavigationService, IMessenger messenger)
        {
            this.contestParticipantRepository = contestParticipantRepository;
            this.importOperationsNavigationService = importOperationsNavigationService;
            FindContestParticipantViewModel = findContestParticipantViewModel;

            OpenImportOperationsCommand = new DelegateCommand(OpenImportOperations);

            // These handlers, together with EditLbp, are the only ways a picked player reaches
            // this view model.
            messenger.Register<FoundItemSelectedMessage<ContestParticipantCandidateViewModel>>(this,
                OnFoundItemSelected);
            messenger.Register<FoundItemClearedMessage>(this, OnFoundItemCleared);
        }

        private void OpenImportOperations()
        {
            importOperationsNavigationService.Show();
        }

        private void OnFoundItemSelected(FoundItemSelectedMessage<ContestParticipantCandidateViewModel>
            foundItemSelectedMessage)
        {
            var contestParticipantCandidateViewModel = foundItemSelectedMessage.Item;
            FoundItemSelected(contestParticipantCandidateViewModel.ContestParticipantCandidate);
        }

        /// <summary>
        /// Example: picking a candidate that has a participant id and 150 points sets edit mode
        /// with LbpAmount 150. Picking one with a null id sets add mode with amount 0. Both cases
        /// mark a player as selected and enable saving.
        /// </summary>
        private void FoundItemSelected(ContestParticipantCandidate contestParticipantCandidate)
        {
            this.contestParticipantCandidate = contestParticipantCandidate;

            if (contestParticipantCandidate.ParticipantId is not null)
            {
                IsPlayerParticipant = true;
                LbpAmount = contestParticipantCandidate.Points;
                IsLbpAmount = true;
            }
            else
            {
                IsPlayerParticipant = false;
                LbpAmount = 0;
                IsLbpAmount = false;
            }

            PlayerSelected = true;

            SaveEnabled = true;
        }

        /// <summary>
        /// Returns to the state before any pick and turns saving off. contestParticipantCandidate
        /// keeps the previous pick, but it is ignored until the next selection enables Save again.
        /// </summary>
        private void OnFoundItemCleared(FoundItemClearedMessage message)
        {
            PlayerSelected = false;
            SaveEnabled = false;

            IsPlayerParticipant = false;
            LbpAmount = 0;
            IsLbpAmount = false;
        }

        private void Init(BLBaseGUID contestId, string contestName)
        {
            this.contestId = contestId;
            ContestName = contestName;
        }

        /// <summary>
        /// Add mode: searching is enabled and saving stays off until the user picks a player.
        /// </summary>
        public void AddParticipant(BLBaseGUID contestId, string contestName)
        {
            Init(contestId, contestName);

            Caption = $"Add participant";
            FindPlayerEnabled = true;
            SaveEnabled = false;
        }

        /// <summary>
        /// Edit mode: the row's candidate is pushed into the search view model so it shows as
        /// chosen, and searching is turned off.
        /// </summary>
        public void EditLbp(BLBaseGUID contestId, string contestName, ContestParticipantCandidate contestParticipantCandidate)
        {
            Init(contestId, contestName);

            Caption = $"Edit LBP";
            FindContestParticipantViewModel.Select(contestParticipantCandidate);
            FindPlayerEnabled = false;

            // Called directly rather than waiting for a selection message. A candidate built from
            // a report row carries the row's Guid as participant id, so when that is not null Save
            // sets points instead of adding.
            FoundItemSelected(contestParticipantCandidate);
        }

        /// <summary>
        /// Example: a candidate already in the contest goes to SetContestParticipantPoints with its
        /// participant id. A new player goes to AddContestParticipant with the contest id and the
        /// user's Guid.
        /// </summary>
        protected override async Task Save()
        {
            if (IsPlayerParticipant)
            {
                await SetContestParticipantPoints();
            }
            else
            {
                await AddContestParticipant();
            }
        }

        /// <summary>
        /// Sends the picked participant id and the current amount; OnSave gets whether the server
        /// call loaded successfully.
        /// </summary>
        private async Task SetContestParticipantPoints()
        {
            var asyncCallEventArgs =
                await contestParticipantRepository.SetContestParticipantPoints(contestParticipantCandidate.ParticipantId, LbpAmount);
            OnSave(asyncCallEventArgs.IsLoaded);
        }

        /// <summary>
        /// Uses the contest id from Init and the user's Guid, because a new player has no
        /// participant id yet.
        /// </summary>
        private async Task AddContestParticipant()
        {
            var asyncCallEventArgs =
                await contestParticipantRepository.AddContestParticipant(contestId, contestParticipantCandidate.User.Guid, LbpAmount);
            OnSave(asyncCallEventArgs.IsLoaded);
        }
    }
}
