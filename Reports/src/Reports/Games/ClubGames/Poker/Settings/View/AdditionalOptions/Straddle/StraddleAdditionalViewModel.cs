/*
 * Straddle option whose only added work is sending its checked state.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle
{
    /// <summary>
    /// Straddle option; the restraddle option follows its check through the messenger.
    /// </summary>
    internal class StraddleAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        public StraddleAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Straddle)
        {
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // RestraddleAdditionalViewModel enables or disables itself from this message, so every
            // change of the straddle check reaches it.
            messenger.Send(new StraddleOptionEnableChangedMessage(optionChecked));
        }
    }
}
