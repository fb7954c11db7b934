/*
 * Restraddle option that the straddle option's messages enable and disable.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle
{
    /// <summary>
    /// Restraddle option: it can be checked only while the straddle option is checked.
    /// </summary>
    internal class RestraddleAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        public RestraddleAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Restraddle)
        {
            // Starts disabled. Only a straddle message sent after this registration can enable it,
            // since earlier ones are not received.
            EnableOption(false);
            messenger.Register<StraddleOptionEnableChangedMessage>(this, message => EnableOption(message.OptionChecked));
        }
    }
}
