using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common
{
    /// <summary>
    /// A checkable option of the table-group editor. The options of one editor share its
    /// messenger: the game page enables or disables them, and options that rule each other out
    /// follow each other's checks.
    /// </summary>
    internal abstract class BasePokerTableGroupOptionViewModel : CheckOptionViewModel
    {
        protected readonly IMessenger messenger;
        private string disabledOptionTooltip;
        private bool isEditMode;

        protected BasePokerTableGroupOptionViewModel(IMessenger messenger, PokerTableGroupOptionType optionType)
        {
            this.messenger = messenger;
            OptionType = optionType;
        }

        public PokerTableGroupOptionType OptionType { get; }

        /// <summary>
        /// What the option does, shown while it cannot be checked.
        /// </summary>
        public string DisabledOptionTooltip
        {
            get => disabledOptionTooltip;
            protected set => SetPropertyValue(ref disabledOptionTooltip, value);
        }

        /// <summary>
        /// Whether the option belongs to a table group that already exists.
        /// </summary>
        public bool IsEditMode
        {
            get => isEditMode;
            private set => SetPropertyValue(ref isEditMode, value);
        }

        /// <summary>
        /// Where the documentation of the server the editor works on lies.
        /// </summary>
        public WebDocPageUrl DocPageUrl { get; set; }

        protected override WebDocPageUrl WebDocPageUrl => DocPageUrl;

        /// <summary>
        /// The settings page of the poker games, unless the option has a page of its own.
        /// </summary>
        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_OTHER_SETTINGS_POKER_GAMES;

        public void SetEditMode(bool isEditMode)
        {
            IsEditMode = isEditMode;
        }

        /// <summary>
        /// The game page allows the option (for the chosen game) or rules it out.
        /// </summary>
        protected void OnOptionEnabledChanged(BaseOptionEnabledMessage message)
        {
            EnableOption(message.OptionEnabled);
        }
    }
}
