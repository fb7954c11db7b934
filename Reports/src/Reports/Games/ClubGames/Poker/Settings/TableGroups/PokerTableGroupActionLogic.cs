/*
 * Opens the poker table group editor in create, edit, view or clone mode. Each public entry point
 * builds a new view model graph through CreateViewModel, wraps it in a PokerTableGroupWindow,
 * shows the window and only then calls the matching mode method on that view model. The
 * constructor reads the session data, games config and constants for one server once, and
 * CreateViewModel uses them to build the services, repositories and option view models. The page
 * and option view models of one window share a single DevExpress messenger created there, so no
 * state is shared between two windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ.ExclusionList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Creation;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupActionLogic
    {
        /// <summary>
        /// Constants, games config and session data all come from the SessionDataCache entry of the
        /// server given to the constructor, and stay fixed for the life of this instance.
        /// </summary>
        private readonly BLConstants constants;
        private readonly BLGamesConfig gamesConfig;
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        
        public PokerTableGroupActionLogic(IServer server)
        {
            sessionData = SessionDataCache.Instance[server];
            gamesConfig = sessionData.GamesConfig;
            constants = SessionDataCache.Instance[server].Constants;
            this.server = server;
        }

        /// <summary>
        /// Create, Edit, View and Clone each open a new window with its own view model, so calling
        /// one of them twice gives two independent editors.
        /// </summary>
        public void Create(bool isBoostMode = false)
        {
            Show().Create(isBoostMode);
        }
        
        public void Edit(BLBaseGUID tableSettingId)
        {
            Show().Edit(tableSettingId);
        }

        public void View(BLBaseGUID tableSettingId)
        {
            Show().View(tableSettingId);
        }
        
        public void Clone(BLBaseGUID tableSettingId)
        {
            Show().Clone(tableSettingId);
        }

        /// <summary>
        /// The window is shown before the mode method runs on the returned view model, so mode
        /// setup happens on a window that is already visible; the view model is returned only so
        /// the caller can pick the mode.
        /// </summary>
        private PokerTableGroupViewModel Show()
        {
            var viewModel = CreateViewModel();
            var window = new PokerTableGroupWindow(viewModel);

            window.Show();

            return viewModel;
        }

        /// <summary>
        /// The editor's view model with its pages, services and options, as one window uses them.
        /// </summary>
        private PokerTableGroupViewModel CreateViewModel()
        {
            // This one feature manager service goes to the game service, table group service, BBJ
            // option and the game, restrictions and general pages, and its
            // AllInCashoutFeatureEnabled flag is handed to the all-in cashout option, so every
            // page reads features from the same instance.
            var service = new TableGroupFeatureManagerService(server);

            // AvailableGameMetaTypes limits the game service to the Poker meta type; the OFC
            // fantasy, scoring and royalty types, the wallet lookup, the default wallet and the
            // cash pocket type are set by the initializer right after construction.
            var gameService = new GameService(server, service, gamesConfig.PokerGamesDictionary, constants.PokerGameTypes, constants.ClubGameTypes)
            {
                FantasyTypes = constants.OfcFantasyTypes,
                ScoringTypes = constants.OfcScoringTypes,
                RoyaltyTypes = constants.OfcRoyaltyTypes,
                GamesConfig = sessionData.GamesConfig,
                PokerGameTypes = constants.PokerGameTypes,
                GamesConfigOptions = constants.GamesConfigOptions,
                GetWalletTypeFunc = sessionData.GetWalletType,
                DefaultWalletId = sessionData.DefaultWalletType.Guid,
                CashPocketType = PocketType.Cash,
                AvailableGameMetaTypes = new List<GameMetaType>
                {
                    GameMetaType.Poker
                }
            };

            var gameCategoryService = new PokerGameCategoriesService(sessionData.GamesConfig, constants.GameFilterCategories, constants.ClubGameTypes);
            var userAccessAreas = constants.UserAccessAreas;
            // The same two access areas, single game and private club games, go to both the player
            // picker and the access rules service, so both work on the same set of areas.
            var accessAreas = new[] {userAccessAreas.SingleGame, userAccessAreas.PrivateClubGames};
            var bbjNavigationService = new BadBeatJackpotNavigationService(server);
            var userPickerNavigationService = new PlayerAccessRuleNavigationService(server, accessAreas, null);
            var accessRulesService = new AccessRulesService(server, constants.UserTypes.Player, accessAreas);
            // The password service is built with the local password regular expression mask.
            var passwordService = new PasswordService(Base.LocalValidityMasks.Password.RegExpMask);
            var rakeStructureRepository = new RakeStructureRepository(server);
            var jackpotService = new JackpotService(server, sessionData.GamesConfig, constants.JackpotStatus, constants.JackpotType);
            var restrictionsService = new RestrictionsService(server);
            var usedTagRepository = new UsedTagsRepository(server);
            var tableGroupRepository = new PokerTableGroupRepository(server);
            var timeoutSettingService = new TimeoutsSettingsRepository(server);

            // Of the services and repositories built here, only this table group service and the
            // game service reach the root view model directly; the others are used inside the page
            // and option view models.
            var tableGroupService = new PokerTableGroupService(
                service,
                accessRulesService,
                usedTagRepository, 
                rakeStructureRepository,
                tableGroupRepository,
                timeoutSettingService,
                server);  
            
            // Every option view model and the game, restrictions and options pages get this single
            // instance, so a message sent by one of them reaches the others only within the same
            // window.
            var messenger = new DevExpress.Mvvm.Messenger();
            // AllowNullItem lets the rake structure selection stay empty; the three strings are
            // the titles of the create, edit and view rake structure dialogs opened from the
            // selector.
            var rakeStructureEditor = new RakeStructureSingleSelectionViewModel(new RakeStructureNavigationService(server, "Create poker rake structure", "Edit poker rake structure", "View poker rake structure")) { AllowNullItem = true };
            var blindPositionsGameService = new BlindPositionGameService(server); 
            var tooltipBuilder = new AdditionalOptionsTooltipBuilder(gamesConfig.GetGameTypesDictionary()); 
            // Run it twice is offered only for the game types listed in
            // gameService.RunItTwiceGameTypes.
            var runItTwiceAdditionalViewModel = new RunItTwiceAdditionalViewModel(messenger, tooltipBuilder, gameService.RunItTwiceGameTypes); 
            var badBeatJackpotAdditionalViewModel = new BadBeatJackpotAdditionalViewModel(
                messenger, 
                service, 
                jackpotService, 
                gameService, 
                bbjNavigationService);
            var passwordViewModel = new PasswordAdditionalViewModel(messenger, passwordService);
            var anteViewModel = new AnteAdditionalViewModel(messenger);
            var straddleViewModel = new StraddleAdditionalViewModel(messenger);
            var restraddleViewModel = new RestraddleAdditionalViewModel(messenger);
            var capViewModel = new CapAdditionalViewModel(messenger);
            var flipoutViewModel = new FlipoutViewModel(messenger);
            var allInOrFoldViewModel = new AllInOrFoldViewModel(messenger);
            // The game page owns the ante, straddle, restraddle, run it twice, cap, flipout and
            // all-in-or-fold options, plus the rake structure selector and the timeout settings,
            // so these are all edited on that page.
            var gameViewModel = new GameViewModel(messenger, sessionData.ServerFormatProvider, service, gameCategoryService, rakeStructureEditor, gameService, blindPositionsGameService, anteViewModel, straddleViewModel, restraddleViewModel, runItTwiceAdditionalViewModel, capViewModel, timeoutSettingService, flipoutViewModel, allInOrFoldViewModel);
            var restrictionsViewModel = new RestrictionsViewModel(messenger, service, userPickerNavigationService, passwordService, restrictionsService, passwordViewModel);
            var generalViewModel = new GeneralViewModel(sessionData.Languages.Values.ToList(), sessionData.Options.DefaultLanguageId, service);
            var anonymousViewModel = new AnonymousAdditionalViewModel(messenger);
            var disconnectionAdditionalViewModel = new DisconnectionAdditionalViewModel(messenger);
            var allInCashoutAdditionalViewModel = new AllInCashoutAdditionalViewModel(messenger, service.AllInCashoutFeatureEnabled);
            // The BBJ, anonymous, disconnection and all-in cashout view models are passed both to
            // the options page and to the root view model below, so both hold the same instances
            // and see the same state.
            var optionsViewModel = new OptionsViewModel(messenger, badBeatJackpotAdditionalViewModel, anonymousViewModel, disconnectionAdditionalViewModel, allInCashoutAdditionalViewModel);
            var creationViewModel = new CreationViewModel();
            return new PokerTableGroupViewModel(messenger, tableGroupService, gameService, badBeatJackpotAdditionalViewModel, gameViewModel, restrictionsViewModel, generalViewModel, anonymousViewModel, disconnectionAdditionalViewModel, optionsViewModel, creationViewModel, allInCashoutAdditionalViewModel);    
        }
    }
}
