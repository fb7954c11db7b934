using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Disconnection
{
    /// <summary>
    /// Disconnection protection option: a table of the group carries the attribute when checked.
    /// </summary>
    internal class DisconnectionAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        public DisconnectionAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Disconnection)
        {
        }
    }
}
