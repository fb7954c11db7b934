/*
 * View model for the all-in-or-fold table option. It reacts to two messages: its own enable
 * broadcast, and the flipout enable change, which is routed to the base checked-state handler.
 * When its own checked state changes, it broadcasts an AllInOrFoldOptionEnableChangedMessage so
 * other option view models can respond.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold
{
    internal class AllInOrFoldViewModel : BasePokerTableGroupOptionViewModel
    {
        public AllInOrFoldViewModel(IMessenger messenger) : base(messenger, PokerTableGroupOptionType.AllInOrFold)
        {
            messenger.Register<AllInOrFoldOptionEnabledMessage>(this, OnOptionEnabledChanged);
            messenger.Register<FlipoutOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_ALL_IN_OR_FOLD;

        /// <summary>
        /// Relays the checked state it receives to other listeners through the messenger field
        /// inherited from the base class.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new AllInOrFoldOptionEnableChangedMessage(optionChecked));
        }
    }
}
