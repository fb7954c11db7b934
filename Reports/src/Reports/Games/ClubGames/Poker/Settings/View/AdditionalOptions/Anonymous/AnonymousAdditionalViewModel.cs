/*
 * View model for the anonymous table option. It shows a fixed explanatory tooltip while the option
 * is disabled. It tracks the current game meta type from messenger broadcasts, so the linked
 * documentation page can follow the game variant.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous
{
    internal class AnonymousAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        /// <summary>
        /// Updated only by the messenger handler registered in the constructor; until a message
        /// arrives it holds the enum's default value.
        /// </summary>
        private GameMetaType gameMetaType;

        public AnonymousAdditionalViewModel(IMessenger messenger) 
            : base(messenger, PokerTableGroupOptionType.Anonymous)
        {
            DisabledOptionTooltip = "On anonymous tables opponents' nicknames and avatars are replaced with generic ones, so player cannot track opponent through tables";
            messenger.Register<GameMetaTypeChangedMessage>(this, message => gameMetaType = message.GameMetaType);
        }

        /// <summary>
        /// Evaluated on each read, so the page switches as soon as a new game meta type message has
        /// been received. Only Chinese poker selects its own page; every other meta type uses the
        /// standard anonymous table page.
        /// </summary>
        protected override WebDocPage DocPage
            => gameMetaType == GameMetaType.ChinesePoker
                ? WebDocPages.DOCS_URL_CHINESE_POKER_ANONYMOUS
                : WebDocPages.DOCS_URL_POKER_TABLE_ANONYMOUS;
    }
}
