/*
 * Keeps the kick-out-inactive-players checkbox for poker tournament settings in step with the
 * stored setting and with other settings panels. Messenger notifications change its visibility
 * when the game changes and whether it is enabled when the buy-in fee changes. The overrides read
 * the checked state from PokerTournamentSetting, write the checkbox back on save, and clear the
 * stored flag on reset.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.KickInactivePlayers
{
    using BizLogic;
    using DevExpress.Mvvm;
    using Games.Tournaments.Common;
    using Games.Tournaments.Common.Tournament.Settings;
    using Games.Tournaments.Common.Tournament.Settings.View.General;
    using Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
    using Games.Tournaments.Common.Tournament.Settings.View.General.Game;
    using ServiceManager.General;
    using Helpers;

    internal class KickInactivePlayersViewModel : BasePokerTournamentSettingOptionViewModel
    {
        public KickInactivePlayersViewModel(IMessenger messenger)
            : base(TounamentSettingOptionType.KickInactivePlayers)
        {
            // Both handlers are registered on the messenger with this instance as recipient, one
            // per message type.
            messenger.Register<BuyInFeeChangedMessage>(this, OnBuyInChanged);
            messenger.Register<PokeGameChangedMessage>(this, OnGameChangedMessage);
        }

        private void OnGameChangedMessage(PokeGameChangedMessage gameChangedMessage)
        {
            // Poker shows the option and Chinese hides it. Any other TournamentType throws, so a
            // new tournament type must be added here.
            var show = gameChangedMessage.TournamentType switch
            {
                TournamentType.Poker => true,
                TournamentType.Chinese => false,
                var _ => throw new TorsatraException($"Unsupported tournamentType: {gameChangedMessage.TournamentType}")
            };
            Show(show);
        }

        protected override WebDocPage DocPage
        {
            get { return WebDocPages.DOCS_URL_TOURNEY_KICK_OUT_INACTIVE_PLAYERS; }
        }

        private void OnBuyInChanged(BuyInFeeChangedMessage message)
        {
            // The option is enabled only while the buy-in is a freeroll. A paid buy-in (IsFreeroll
            // false) disables it.
            EnableOption(message.IsFreeroll);
        }

        public override void SetDefault()
        {
            OptionChecked = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return PokerTournamentSetting.KickOutInactivePlayers;
        }

        protected override void SaveInternal()
        {
            PokerTournamentSetting.KickOutInactivePlayers = OptionChecked;
        }

        protected override void Reset()
        {
            // Unlike SetDefault, which only unchecks the box, this writes false into the stored
            // setting itself.
            PokerTournamentSetting.KickOutInactivePlayers = false;
        }
    }
}
