/*
 * Builds the summary of a Chinese poker hand on top of the shared summary base, which sets up the
 * tournament or table commands. This class adds a rich-text description and a bindable IsMatch
 * flag. The description takes one of two layouts, depending on whether the hand belongs to a
 * tournament. The hand id differs depending on whether the summary is for a whole match or a
 * single hand.
 */
#nullable enable
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary
{
    internal class ChinesePokerSummaryViewModel : SummaryViewModel
    {
        private bool isMatch;

        public ChinesePokerSummaryViewModel(
            ChinesePokerHand hand,
            bool isMatch,
            SessionContext context,
            OpenSettingService openSettingService,
            OpenExplorerService explorerService)
            : base(hand, context, openSettingService, explorerService)
        {
            // The description gets isMatch from the parameter, so it is built once here. Setting
            // IsMatch later does not rebuild it.
            this.Description = BuildDescription(hand, isMatch, context);
            this.IsMatch = isMatch;
        }

        public bool IsMatch
        {
            get => this.isMatch;
            set => this.SetPropertyValue(ref this.isMatch, value);
        }

        private static string BuildDescription(ChinesePokerHand hand, bool isMatch, SessionContext context)
        {
            // Adds group separators and at most two decimals: 1234.5 gives "1,234.5" and 10 gives
            // "10", with separators following the current culture.
            var score = hand.PointScore.ToString("#,0.##");
            var walletCode = context.SessionData.GetWalletCurrencyCode(hand.Game.Wallet);
            // A match shows only its number, such as "#12". A single hand adds its own number, so
            // match 12, hand 3 gives "#12-3".
            var handId = isMatch ? $"#{hand.MatchNumber}" : $"#{hand.MatchNumber}-{hand.Number}";
            var start = TimeZoneManager.Instance.GetLocal(hand.StartDate);
            var end = TimeZoneManager.Instance.GetLocal(hand.EndDate);
            // The end shows only the time of day, so a hand that crosses midnight shows no end
            // date.
            var time = $@"{start:dd.MM.yyyy HH:mm:ss} {(char)8211} {end:HH:mm:ss}";

            // Cash hands use two lines: the bold table name, game caption, bracketed score and
            // currency code, then the bold hand id and the time range.
            if (hand.TournamentId == null)
            {
                return $"<b>{hand.TableName}</b> {hand.Game.Caption} [{score}] {walletCode}" +
                       $"<br><b>{handId}</b> {time}";
            }

            var tournamentTypeConverter =
                new TourneyTypeEnumConverter(context.SessionData.Constants.TourneyTypes);

            var tournamentType = context.Dictionaries.GetDictionary("DYID_TOURNEY_TYPE");

            // The localized type name is lowercased so it reads inside the phrase "Table of <type>
            // <tournament name>".
            var typeAlias = tournamentTypeConverter
                .ConvertDictionary(tournamentType)[hand.TournamentType].ToLower();

            // Tournament hands add the tournament type and name on the first line and the level on
            // the second. The score moves to the second line, after the level.
            return $"<b>{hand.TableName}</b> of {typeAlias} {hand.TournamentName} {hand.Game.Caption} {walletCode}" +
                   $@"<br>{string.Format("<b>{0}</b> level {1} [{2}] {3}", handId, hand.Level, score, time)}";
        }
    }
}
