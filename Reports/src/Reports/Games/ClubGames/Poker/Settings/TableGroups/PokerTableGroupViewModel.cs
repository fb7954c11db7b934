/*
 * Drives the table-group editor, where Create, Edit, View and Clone each pass a caption and a
 * loader to Open, and the loader's result decides whether Save is enabled. The loaded group is
 * kept in one field: it is null after Create, and for the other modes the pages later write into
 * that same object. Each loader sets boost mode and presets before filling the pages, and View
 * needs the group loaded first because its presets are built from it. Save copies every page into
 * the group, rebuilds its attributes and hands the server's answer to OnSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Creation;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// The table-group editor: its pages (general, game, table creation, restrictions, options)
    /// are filled with a new group's defaults or with a loaded group, and written into one setting
    /// that is sent to the server on save. A boost pool is a table group with the boost attribute.
    /// A clone is the loaded group with no id, saved as a new one; a viewed group cannot be saved.
    /// </summary>
    internal class PokerTableGroupViewModel : AsyncSaveViewModel
    {
        private readonly PokerTableGroupService service;
        private readonly IReadOnlyList<BasePokerTableGroupViewModel> pages;
        /// <summary>
        /// Used only by Validate, so each option is checked along with the pages.
        /// </summary>
        private readonly IReadOnlyList<BaseValidateViewModel> options;
        /// <summary>
        /// Stays null after Create, so Save builds a new setting. Edit, View and Clone set it to
        /// the loaded group.
        /// </summary>
        private PokerTableGroupSetting setting;
        private string caption;

        public PokerTableGroupViewModel(
            IMessenger messenger,
            PokerTableGroupService service,
            GameService gameService,
            BadBeatJackpotAdditionalViewModel badBeatJackpotViewModel,
            GameViewModel gameViewModel,
            RestrictionsViewModel restrictionsViewModel,
            GeneralViewModel generalViewModel,
            AnonymousAdditionalViewModel anonymousViewModel,
            DisconnectionAdditionalViewModel disconnectionViewModel,
            OptionsViewModel optionsViewModel,
            CreationViewModel creationViewModel,
            AllInCashoutAdditionalViewModel allInCashoutViewModel)
        {
            this.service = service;
            GameViewModel = gameViewModel;
            RestrictionsViewModel = restrictionsViewModel;
            GeneralViewModel = generalViewModel;
            OptionsViewModel = optionsViewModel;
            CreationViewModel = creationViewModel;
            // Every loop over the pages (SetDefault, SetSettings, SetEditMode, SetViewMode, Save)
            // walks them in this order.
            pages = new BasePokerTableGroupViewModel[] { generalViewModel, gameViewModel, creationViewModel, restrictionsViewModel, optionsViewModel };
            // Some options belong to pages, such as the password one of the restrictions page and
            // the ante, straddle and other options of the game page. They are listed here too, so
            // that each gets the help URL and is validated.
            var allOptions = new BasePokerTableGroupOptionViewModel[]
            {
                badBeatJackpotViewModel, anonymousViewModel, disconnectionViewModel, allInCashoutViewModel, restrictionsViewModel.PasswordViewModel,
                gameViewModel.AnteViewModel, gameViewModel.StraddleViewModel, gameViewModel.RestraddleViewModel, gameViewModel.RunItTwiceViewModel,
                gameViewModel.CapViewModel, gameViewModel.FlipoutViewModel, gameViewModel.AllInOrFoldViewModel
            };
            // Each option's help opens the documentation of the server the editor works on.
            var docPageUrl = new WebDocPageUrl(service.Server.Url);
            foreach (BasePokerTableGroupOptionViewModel option in allOptions)
            {
                option.DocPageUrl = docPageUrl;
            }

            options = allOptions;
            // Stays false until an Open loader returns true.
            SaveEnabled = false;
        }

        public GeneralViewModel GeneralViewModel { get; }

        public GameViewModel GameViewModel { get; }

        public CreationViewModel CreationViewModel { get; }

        public RestrictionsViewModel RestrictionsViewModel { get; }

        public OptionsViewModel OptionsViewModel { get; }

        /// <summary>
        /// Whether the group is a boost pool.
        /// </summary>
        public bool IsBoostMode { get; private set; }

        /// <summary>
        /// The window's title: what is done to which group.
        /// </summary>
        public string Caption
        {
            get => caption;
            private set => SetPropertyValue(ref caption, value);
        }

        public Task Create(bool isBoostMode)
        {
            // This caption is final for Create. For the other modes, Load appends the group's kind
            // and name.
            return Open(isBoostMode ? "Create boost pool" : "Create poker table group", async () =>
            {
                // Boost mode is set before presets and defaults, so the game page has it when they
                // arrive.
                SetBoostMode(isBoostMode);
                SetPresets(await service.LoadPreset());
                foreach (BasePokerTableGroupViewModel page in pages)
                {
                    page.SetDefault();
                }

                return true;
            });
        }

        public Task Edit(BLBaseGUID tableSettingId)
        {
            return Open("Edit", async () =>
            {
                // Load has already closed the editor. Returning false keeps Save disabled.
                if (!await Load(tableSettingId))
                {
                    return false;
                }

                // Presets come after Load, so the caption and boost mode already match the loaded
                // group.
                SetPresets(await service.LoadPreset());
                // The pages get the preset lists first and the loaded group's values after them.
                SetSettings();
                foreach (BasePokerTableGroupViewModel page in pages)
                {
                    // Edit mode is applied only once the pages hold the loaded values.
                    page.SetEditMode();
                }

                return true;
            });
        }

        public Task View(BLBaseGUID tableSettingId)
        {
            return Open("View", async () =>
            {
                if (!await Load(tableSettingId))
                {
                    return false;
                }

                // The view presets are built from the loaded setting, which is why Load must run
                // first.
                SetPresets(await service.LoadViewPreset(setting));
                SetSettings();
                IsReadOnly = true;
                foreach (BasePokerTableGroupViewModel page in pages)
                {
                    page.SetViewMode();
                }

                // A viewed group is never sent back.
                return false;
            });
        }

        public Task Clone(BLBaseGUID tableSettingId)
        {
            return Open("Clone", async () =>
            {
                if (!await Load(tableSettingId))
                {
                    return false;
                }

                SetPresets(await service.LoadPreset());
                SetSettings();
                // The id is cleared after the pages took their values. Clone applies no edit mode,
                // so the pages keep the mode they already have.
                setting.Id = null;
                return true;
            });
        }

        /// <summary>
        /// Runs one way of opening the editor; Save is enabled when it says so. A failure is shown
        /// and leaves the editor unsaveable.
        /// </summary>
        private async Task Open(string operation, Func<Task<bool>> open)
        {
            // Set first because Load uses it as a prefix. For example, "Edit" becomes "Edit poker
            // table group: Name".
            Caption = operation;
            IsLoading = true;
            try
            {
                // If open throws, SaveEnabled is not assigned and keeps its earlier value, which
                // is false from the constructor.
                SaveEnabled = await open();
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
            finally
            {
                // Runs on success and on failure, so the loading state never sticks.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Reads the group; the editor closes when the server does not give it.
        /// </summary>
        private async Task<bool> Load(BLBaseGUID tableSettingId)
        {
            CallResult<PokerTableGroupSetting> result = await service.GetPokerTableGroupById(tableSettingId);
            // A missing value is handled the same way as a failed call.
            if (!result.IsLoaded || result.Value == null)
            {
                Close(false);
                return false;
            }

            setting = result.Value;
            // Boost mode comes from the loaded attributes, not from the caller.
            bool boost = setting.PokerTableAttributes.Contains(PokerTableAttribute.Boost);
            Caption = string.Format("{0} {1}: {2}", Caption, boost ? "boost pool" : "poker table group", setting.Name);
            SetBoostMode(boost);
            return true;
        }

        private void SetBoostMode(bool isBoostMode)
        {
            IsBoostMode = isBoostMode;
            GameViewModel.SetBoostMode(isBoostMode);
        }

        private void SetPresets(PokerTableGroupPresets presets)
        {
            // Tags or AccessRules may be null, and then null is passed on to the pages.
            GeneralViewModel.SetTags(presets.Tags?.Value);
            GameViewModel.SetPresets(presets);
            RestrictionsViewModel.SetAccessRules(presets.AccessRules?.Value);
        }

        private void SetSettings()
        {
            foreach (BasePokerTableGroupViewModel page in pages)
            {
                page.SetSettings(setting);
            }
        }

        /// <summary>
        /// Every page and option is checked, so that each shows its errors.
        /// </summary>
        public override bool Validate()
        {
            // The &= operator does not short-circuit, so once one page fails, the later pages and
            // options are still validated. For example, if the first page fails, valid stays false
            // and the rest still run.
            bool valid = base.Validate();
            foreach (BaseValidateViewModel page in pages.Concat(options))
            {
                valid &= page.Validate();
            }

            return valid;
        }

        /// <summary>
        /// The pages write into the loaded group (or a new one), the boost and private attributes
        /// following the editor's mode and the password.
        /// </summary>
        protected override async Task Save()
        {
            // This is null only after Create, and then a new setting is built from the general
            // page's names.
            PokerTableGroupSetting saved = setting ?? new PokerTableGroupSetting(GeneralViewModel.GetNames());
            foreach (BasePokerTableGroupViewModel page in pages)
            {
                page.Save(saved);
            }

            // The attributes are rebuilt from the options page on every save, so any Boost or
            // Private attribute of the loaded group is kept only if it is added again below.
            // ToList gives a list that can be added to.
            var attributes = OptionsViewModel.GetPokerTableAttributes().ToList();
            if (IsBoostMode)
            {
                attributes.Add(PokerTableAttribute.Boost);
            }

            // The password is read from saved after the pages wrote into it, so clearing the
            // password drops Private.
            if (!string.IsNullOrEmpty(saved.Password))
            {
                attributes.Add(PokerTableAttribute.Private);
            }

            saved.SetPokerTableAttributes(attributes);
            // OnSave gets the server's result for the sent setting.
            OnSave(await service.Save(saved));
        }
    }
}
