/*
 * Builds the summary of a regular poker hand on top of the shared summary base. It formats a
 * two-line description from the stakes, ante, currency, hand number and time range, with extra
 * tournament details when the hand belongs to a tournament. The big-blind conversion flag starts
 * from a window-wide configuration and is written back to it whenever it changes. House revenue is
 * exposed both as an amount and as a flag telling whether the server sent one.
 */
#nullable enable
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    internal class PokerSummaryViewModel : SummaryViewModel
    {
        public PokerSummaryViewModel(
            PokerHand hand,
            SessionContext context,
            OpenSettingService openSettingService,
            OpenExplorerService explorerService)
            : base(hand, context, openSettingService, explorerService)
        {
            this.Description = BuildDescription(hand, context);
            // This assignment goes through the base setter, which can call OnConvertToBbChanged
            // and store the same value back into the shared configuration.
            this.ConvertToBb = HandHistoryWindowConfig.Instance.ConvertToBb;
            this.FormatProvider = context.SessionData.ServerFormatProvider;
            // A missing revenue shows as zero, while HasHouseAiCRevenue still separates "no value"
            // from a real zero.
            this.HouseAiCRevenue = hand.HouseAiCRevenue ?? Money.ZERO;
            this.HasHouseAiCRevenue = hand.HouseAiCRevenue.HasValue;
        }

        public Money HouseAiCRevenue { get; }
        public bool HasHouseAiCRevenue { get; }
        public IFormatProvider FormatProvider { get; }

        private static string BuildDescription(PokerHand hand, SessionContext context)
        {
            var minStake = hand.Stake.From;
            var maxStake = hand.Stake.To;
            var ante = hand.Ante;

            // When the small stake is positive, both stakes are shown: From 0.5, To 1 gives
            // "[0.5/1]". Otherwise only the big stake is shown: From 0, To 10 gives "[10]".
            string stake = minStake > 0
                ? $"[{minStake:#,0.##}/{maxStake:#,0.##}]"
                : $"[{maxStake:#,0.##}]";

            if (ante > 0)
            {
                // A positive ante is appended, so stakes 1/2 with ante 0.25 give "[1/2]-[0.25]".
                stake += $"-[{ante:#,0.##}]";
            }

            var walletCode = context.SessionData.GetWalletCurrencyCode(hand.Game.Wallet);
            var handId = $"#{hand.Number}";
            
            var start = TimeZoneManager.Instance.GetLocal(hand.StartDate);
            var end = TimeZoneManager.Instance.GetLocal(hand.EndDate);
            // Only the time of day is shown for the end, so a hand that passes midnight has no end
            // date.
            var time = $@"{start:dd.MM.yyyy HH:mm:ss} {(char)8211} {end:HH:mm:ss}";
            
            if (hand.TournamentId == null)
            {
                return $"<b>{hand.TableName}</b> {hand.Game.Caption} {stake} {walletCode}" +
                    $"<br><b>{handId}</b> {time}";
            }
            
            var tournamentTypeConverter =
                new TourneyTypeEnumConverter(context.SessionData.Constants.TourneyTypes);

            var tournamentType = context.Dictionaries.GetDictionary("DYID_TOURNEY_TYPE");

            var typeAlias = tournamentTypeConverter
                .ConvertDictionary(tournamentType)[hand.TournamentType].ToLower();

            // Unlike cash hands, the tournament layout bolds the tournament name and puts the
            // level before the stakes on the second line.
            return $"<b>{hand.TableName}</b> of {typeAlias} <b>{hand.TournamentName}</b> {hand.Game.Caption}" +
                $@" {walletCode}<br>{string.Format("<b>{0}</b> level {1} {2} {3}",
                    handId, hand.Level, stake, time)}";
        }

        protected override void OnConvertToBbChanged()
        {
            // Saves the user's choice in the shared configuration, so summaries created later
            // start with it.
            HandHistoryWindowConfig.Instance.ConvertToBb = this.ConvertToBb;
        }
    }
}
