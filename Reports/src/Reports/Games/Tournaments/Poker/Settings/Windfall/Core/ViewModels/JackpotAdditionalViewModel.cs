/*
 * Maps the tournament jackpot windfall option onto the setting's JackpotId. The option counts as
 * checked when an id is stored, saving writes the selected key, and resetting clears it. SetData
 * must fill the selection list before InitCheckedOption runs, because that method only preselects
 * an id found among the list's items. Toggling the option broadcasts its new state through the
 * optional messenger.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class JackpotAdditionalViewModel : WindfallOptionViewModel
    {
        private readonly IMessenger messenger;

        public JackpotAdditionalViewModel(IMessenger messenger, JackpotNavigationService jackpotNavigationService)
            : base(WindfallOptionType.TournamentJackpot)
        {
            this.messenger = messenger;
            JackpotSingleSelectionViewModel = new JackpotSingleSelectionViewModel(jackpotNavigationService);
        }

        public JackpotSingleSelectionViewModel JackpotSingleSelectionViewModel { get; }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS;

        public void SetData(IReadOnlyList<BLEntityItem> jackpots)
        {
            JackpotSingleSelectionViewModel.Items = ComboUtils.GetGuidItemViewModels(jackpots);
        }

        /// <summary>
        /// Any non-null JackpotId marks the option as checked, whether or not that id appears in
        /// the loaded list.
        /// </summary>
        protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
            => windfallSetting.JackpotId != null;

        protected override void SaveInternal(PokerWindfallSetting windfallSetting)
        {
            // Stores whatever key is currently selected in the single-selection view model.
            windfallSetting.JackpotId = JackpotSingleSelectionViewModel.SelectedKey;
        }

        protected override void Reset(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.JackpotId = null;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Without a messenger nothing is sent; the message carries the new checked state so
            // listeners can react.
            messenger?.Send(new JackpotOptionCheckedMessage(optionChecked));
        }

        protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
        {
            var jackpotId = windfallSetting.JackpotId;
            // An id missing from the loaded items, or a null id, leaves the current selection
            // unchanged.
            if (JackpotSingleSelectionViewModel.Items.Any(item => item.Key.Equals(jackpotId)))
            {
                JackpotSingleSelectionViewModel.SelectedKey = jackpotId;
            }
        }
    }
}
