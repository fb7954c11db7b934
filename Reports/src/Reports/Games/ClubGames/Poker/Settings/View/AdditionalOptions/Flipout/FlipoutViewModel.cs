using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout
{
    /// <summary>
    /// Flip-out option; it and the all-in-or-fold option rule each other out through the
    /// messenger.
    /// </summary>
    internal class FlipoutViewModel : BasePokerTableGroupOptionViewModel
    {
        public FlipoutViewModel(IMessenger messenger) : base(messenger, PokerTableGroupOptionType.Flipout)
        {
            // Registered in the constructor, so all-in-or-fold messages sent after construction
            // reach the base handler.
            messenger.Register<AllInOrFoldOptionEnableChangedMessage>(this, OnOptionCheckedMessage);
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // The new checked state goes to every listener on the shared messenger, including the
            // all-in-or-fold option.
            messenger.Send(new FlipoutOptionEnableChangedMessage(optionChecked));
        }
    }
}
