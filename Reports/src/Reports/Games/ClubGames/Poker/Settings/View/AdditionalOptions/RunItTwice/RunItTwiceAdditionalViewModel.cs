/*
 * Run-it-twice option that turns itself on or off whenever a GameChangedMessage names the game
 * chosen elsewhere in the editor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice
{
    /// <summary>
    /// Run it twice option: it can be checked only for a game of the kinds that run it twice, which
    /// its tooltip names.
    /// </summary>
    internal class RunItTwiceAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private readonly ICollection<BLBaseGUID> runItTwiceGameTypes;

        public RunItTwiceAdditionalViewModel(IMessenger messenger, AdditionalOptionsTooltipBuilder tooltipBuilder, ICollection<BLBaseGUID> runItTwiceGameTypes)
            : base(messenger, PokerTableGroupOptionType.RunItTwice)
        {
            this.runItTwiceGameTypes = runItTwiceGameTypes;
            // The tooltip is built once, from the same set of game types that decides whether the
            // option is enabled.
            DisabledOptionTooltip = "Run it twice is available for " + tooltipBuilder.GetFormattedAllowedGames(runItTwiceGameTypes);
            messenger.Register<GameChangedMessage>(this, OnGameChanged);
        }

        private void OnGameChanged(GameChangedMessage message)
        {
            // A null game type disables the option. Example: with types {A, B}, a message with A
            // enables it, and a message with C or null disables it.
            EnableOption(message.GameType != null && runItTwiceGameTypes.Contains(message.GameType));
        }
    }
}
