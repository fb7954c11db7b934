using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ.ExclusionList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    /// <summary>
    /// Bad beat jackpot option: shown when the feature is on, it can be checked for a poker game,
    /// and then the table group takes part in one of the game's active bad beat jackpots, which
    /// must be chosen.
    /// </summary>
    internal class BadBeatJackpotAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private readonly JackpotService jackpotService;
        private readonly GameService gameService;

        public BadBeatJackpotAdditionalViewModel(IMessenger messenger, TableGroupFeatureManagerService featureManagerService, JackpotService jackpotService, GameService gameService, BadBeatJackpotNavigationService navigationService)
            : base(messenger, PokerTableGroupOptionType.BadBeatJackpot)
        {
            this.jackpotService = jackpotService;
            this.gameService = gameService;
            BadBeatJackpotSingleSelectionViewModel = new BadBeatJackpotSingleSelectionViewModel(navigationService);
            OptionVisible = featureManagerService.BadBeatJackpotFeatureEnabled;
            messenger.Register<GameChangedMessage>(this, message => LoadJackpots(message.GameName));
        }

        public BadBeatJackpotSingleSelectionViewModel BadBeatJackpotSingleSelectionViewModel { get; }

        public void SetJackpotId(BLBaseGUID jackpotId)
        {
            BadBeatJackpotSingleSelectionViewModel.SelectedKey = jackpotId;
        }

        /// <summary>
        /// Only a poker game's table group takes part in a jackpot; the jackpots offered are the
        /// active ones of the game.
        /// </summary>
        private async Task LoadJackpots(string gameName)
        {
            EnableOption(gameService.GetGame(gameName)?.GameMetaType == GameMetaType.Poker);
            var jackpots = await jackpotService.GetBadBeatJackpots(gameName);
            BadBeatJackpotSingleSelectionViewModel.SetItems(jackpots);
        }

        /// <summary>
        /// A checked option needs a jackpot chosen.
        /// </summary>
        public override bool Validate()
        {
            return base.Validate() & BadBeatJackpotSingleSelectionViewModel.Validate();
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            BadBeatJackpotSingleSelectionViewModel.AllowNullItem = !optionChecked;
            BadBeatJackpotSingleSelectionViewModel.Validate(nameof(BadBeatJackpotSingleSelectionViewModel.SelectedKey));
        }
    }
}
