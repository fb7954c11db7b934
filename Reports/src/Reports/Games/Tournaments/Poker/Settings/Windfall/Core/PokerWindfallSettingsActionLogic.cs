/*
 * Opens the windfall setting editor for one setting ID. Show awaits Load, which fetches the
 * setting first and returns null if it is missing. Load then fetches the jackpot names and the
 * used tags, and gathers session languages, options and the tags feature flag into a bean. The
 * bean carries Save, so the editor's save sends the setting to the server and gets success back as
 * a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.Mvvm;
using FeatureManager = Com.Torsatra.ServiceManager.ReportsBase.FeatureManager;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
    /// <summary>
    /// Opens a windfall setting in its window, for editing or read-only: loads the setting, the
    /// jackpots it can be linked to and the tags in use, and saves the setting edited.
    /// </summary>
    internal class PokerWindfallSettingsActionLogic
    {
        private readonly IServer server;

        public PokerWindfallSettingsActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Edit(BLBaseGUID windfallSettingsId)
        {
            Show(windfallSettingsId, OperationType.Edit);
        }

        public void View(BLBaseGUID windfallSettingsId)
        {
            Show(windfallSettingsId, OperationType.View);
        }

        /// <summary>
        /// Declared async void because the synchronous Edit and View start it. Any error, including
        /// one thrown inside Load, is caught here and passed to MessageHelper, because no caller
        /// awaits this method.
        /// </summary>
        private async void Show(BLBaseGUID windfallSettingsId, OperationType operationType)
        {
            try
            {
                PokerWindfallSettingsViewModel viewModel = await Load(windfallSettingsId, operationType);
                // No window opens when the setting did not arrive.
                if (viewModel == null)
                {
                    return;
                }

                var window = new PokerWindfallSettingsWindow(viewModel);
                if (operationType == OperationType.View)
                {
                    WindowHelper.SetReadOnly(window);
                }

                window.Show();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// The editor's view model showing the setting; null when the setting could not be
        /// loaded (the failed call has been reported).
        /// </summary>
        private async Task<PokerWindfallSettingsViewModel> Load(BLBaseGUID windfallSettingsId, OperationType operationType)
        {
            AsyncCallEventArgs settings = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_WINDFALL_SETTINGS_BY_GUIDS, server,
                new object[] { new TIdListFilter { idList = TLConverter.PrepareGUIDArray(new[] { windfallSettingsId }) } },
                typeof(PokerWindfallSetting));
            // The request names one ID, so only the first setting in the answer is used; an answer
            // that did not load counts as missing.
            PokerWindfallSetting windfallSetting = settings.IsLoaded ? settings.Objects.OfType<PokerWindfallSetting>().FirstOrDefault() : null;
            if (windfallSetting == null)
            {
                return null;
            }

            // The jackpot and tag lists are requested only after the setting is known to exist,
            // one after the other. If either call fails, the editor still opens with an empty
            // list.
            DictionaryServiceResult<BLEntityItem> jackpots = await DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(
                DictionaryServiceMethodIdCM.GET_JACKPOT_NAME_LIST, server, new TJackpotNameListFilter());
            ListCallResult<string> usedTags = await new UsedTagsRepository(server).LoadUsedTags();

            // Languages and the default language come from this server's session cache.
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // The bean holds what the editor needs besides the setting itself. Save is the method
            // below, passed as a delegate, so the editor calls back into this class with the
            // edited setting.
            var bean = new PokerWindfallSettingsBean
            {
                OperationType = operationType,
                LanguagesDictionary = sessionData.Languages,
                DefaultLanguageId = sessionData.Options.DefaultLanguageId,
                TagsFeatureEnabled = FeatureManager.Instance.HasFeature(FeatureKeys.TAGS, server),
                WebDocPageUrl = new WebDocPageUrl(server.Url),
                Save = Save
            };

            // Each editor gets a fresh Messenger and a navigation service bound to this server.
            var jackpotViewModel = new JackpotAdditionalViewModel(new Messenger(), new JackpotNavigationService(server));
            jackpotViewModel.SetData(jackpots.IsLoaded ? jackpots.Objects : new List<BLEntityItem>());
            var viewModel = new PokerWindfallSettingsViewModel(bean, new GeneralViewModel(), jackpotViewModel);
            viewModel.GeneralViewModel.TokenViewModel.SetTags(usedTags.IsLoaded ? usedTags.Value : new string[0]);
            // The loaded setting is handed over last, after the jackpot choices and the known tags
            // are already set.
            viewModel.SetSettings(windfallSetting);
            return viewModel;
        }

        /// <summary>
        /// Returns true only when the server's answer loaded. The transport sent is the one the
        /// setting arrived with, refreshed from the edited values.
        /// </summary>
        private async Task<bool> Save(PokerWindfallSetting windfallSetting)
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_POKER_WINDFALL_SETTINGS, server,
                new object[] { windfallSetting.CreateTransport() }, typeof(PokerWindfallSetting));
            return result.IsLoaded;
        }
    }
}
