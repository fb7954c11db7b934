/*
 * Groups four poker table option view models, the bad beat jackpot, anonymous, disconnection and
 * all-in cashout options, under one table group editor. SetSettings copies a
 * PokerTableGroupSetting into the children. Save writes the jackpot id and the cashout fee back.
 * GetPokerTableAttributes separately rebuilds the attribute list from the three checkbox states,
 * so a caller saving a setting needs both. The class also listens on the messenger for game meta
 * type changes and clears two options when the game switches from Chinese poker to poker.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional
{
    internal class OptionsViewModel : BasePokerTableGroupViewModel
    {
        /// <summary>
        /// Remembers the last game meta type received, so each message can be compared with the one
        /// before it.
        /// </summary>
        private GameMetaType previousGameMetaType;

        public OptionsViewModel(IMessenger messenger, BadBeatJackpotAdditionalViewModel badBeatJackpotViewModel, AnonymousAdditionalViewModel anonymousViewModel, DisconnectionAdditionalViewModel disconnectionViewModel, AllInCashoutAdditionalViewModel allInCashoutViewModel)
        {
            BadBeatJackpotViewModel = badBeatJackpotViewModel;
            AnonymousViewModel = anonymousViewModel;
            DisconnectionViewModel = disconnectionViewModel;
            AllInCashoutViewModel = allInCashoutViewModel;

            // Registration uses this instance as the recipient, so the messenger delivers every
            // later game meta type change for as long as it keeps the registration.
            messenger.Register<GameMetaTypeChangedMessage>(this, OnGameMetaTypeChangedMessage);
        }

        private void OnGameMetaTypeChangedMessage(GameMetaTypeChangedMessage obj)
        {
            // Only a switch from Chinese poker to poker clears the anonymous and disconnection
            // options; all other transitions just update the remembered type. For example, the
            // sequence ChinesePoker then Poker clears both options, but Poker then Poker leaves
            // them alone.
            if (previousGameMetaType == GameMetaType.ChinesePoker && obj.GameMetaType == GameMetaType.Poker)
            {
                AnonymousViewModel.OptionChecked = false;
                DisconnectionViewModel.OptionChecked = false;
            }

            previousGameMetaType = obj.GameMetaType;
        }

        public BadBeatJackpotAdditionalViewModel BadBeatJackpotViewModel { get; }
        public AnonymousAdditionalViewModel AnonymousViewModel { get; }
        public DisconnectionAdditionalViewModel DisconnectionViewModel { get; }
        public AllInCashoutAdditionalViewModel AllInCashoutViewModel { get; }

        /// <summary>
        /// The jackpot option counts as checked exactly when the setting carries a jackpot id. The
        /// id, even when null, is still passed on to the jackpot view model.
        /// </summary>
        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            BadBeatJackpotViewModel.OptionChecked = pokerTableGroupSetting.JackpotId != null;
            BadBeatJackpotViewModel.SetJackpotId(pokerTableGroupSetting.JackpotId);

            // The three remaining options are derived from membership of their attribute in the
            // setting's attribute collection.
            AnonymousViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes.Contains(PokerTableAttribute.Anonymous);
            DisconnectionViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes.Contains(PokerTableAttribute.DisconnectionProtection);

            AllInCashoutViewModel.OptionChecked = pokerTableGroupSetting.PokerTableAttributes.Contains(PokerTableAttribute.AllInCashout);
            // The fee is always copied, whether or not the all-in cashout attribute is present.
            AllInCashoutViewModel.SetAllInCashoutFee(pokerTableGroupSetting.AllInCashoutFee);
        }

        /// <summary>
        /// Turns on all four option controls; checked states are left untouched.
        /// </summary>
        public override void SetDefault()
        {
            BadBeatJackpotViewModel.EnableOption(true);
            AnonymousViewModel.EnableOption(true);
            DisconnectionViewModel.EnableOption(true);
            AllInCashoutViewModel.EnableOption(true);
        }

        public override void SetEditMode()
        {
            BadBeatJackpotViewModel.SetEditMode(isEditMode: true);
            AnonymousViewModel.SetEditMode(isEditMode: true);
            AllInCashoutViewModel.SetEditMode(isEditMode: true);
        }

        /// <summary>
        /// Makes this view model, each child and the jackpot's selection list read-only. Nothing in
        /// this class resets these flags afterwards.
        /// </summary>
        public override void SetViewMode()
        {
            IsReadOnly = true;
            BadBeatJackpotViewModel.BadBeatJackpotSingleSelectionViewModel.IsReadOnly = true;
            BadBeatJackpotViewModel.IsReadOnly = true;
            AnonymousViewModel.IsReadOnly = true;
            DisconnectionViewModel.IsReadOnly = true;
            AllInCashoutViewModel.IsReadOnly = true;
        }

        /// <summary>
        /// Builds a new list in a fixed order, Anonymous, DisconnectionProtection, AllInCashout,
        /// containing only the checked options. For example, only disconnection checked gives a
        /// single DisconnectionProtection entry; nothing checked gives an empty list.
        /// </summary>
        public IReadOnlyList<PokerTableAttribute> GetPokerTableAttributes()
        {
            var pokerTableAttributes = new List<PokerTableAttribute>();
            if (AnonymousViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.Anonymous);
            }

            if (DisconnectionViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.DisconnectionProtection);
            }

            if (AllInCashoutViewModel.OptionChecked)
            {
                pokerTableAttributes.Add(PokerTableAttribute.AllInCashout);
            }

            return pokerTableAttributes;
        }

        /// <summary>
        /// An unchecked jackpot option saves a null id even if a jackpot is still selected. The
        /// cashout fee is written regardless of the option's checked state. Attributes are not
        /// written here; callers take them from GetPokerTableAttributes.
        /// </summary>
        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.JackpotId = BadBeatJackpotViewModel.OptionChecked ? BadBeatJackpotViewModel.BadBeatJackpotSingleSelectionViewModel.SelectedKey : null;
            pokerTableGroupSetting.AllInCashoutFee = AllInCashoutViewModel.AllInCashoutFee;
        }
    }
}
