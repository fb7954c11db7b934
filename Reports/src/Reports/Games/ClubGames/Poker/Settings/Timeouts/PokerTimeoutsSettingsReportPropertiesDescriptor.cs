/*
 * Describes how each poker timeouts setting is shown as a report property. Configure registers
 * every property with a value formatter, and most of them are marked as HTML with the value in
 * bold. Some properties also get a description formatter. Time spans are shown as seconds or
 * minutes and flags as enabled or disabled. For the unregister and kick settings, a zero or
 * missing value yields a disabled sentence. The notification entry looks up its period unit name
 * in a server dictionary that it reaches through the settings object.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    class PokerTimeoutsSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPokerTimeoutsSettings>
    {
        /// <summary>
        /// Composite format strings whose single slot receives the bolded value built by
        /// FormatValue.
        /// </summary>
        private const string SECONDS = "{0} sec";
        private const string MINUTES = "{0} min";

        public override void Configure()
        {
            // Each of these is a nullable TimeSpan, and a null one is shown as 0 sec.
            WithSecondsProperty(x => x.TimeToBuyChips);
            WithSecondsProperty(x => x.TimeToPostStraddle);
            WithSecondsProperty(x => x.TimeToShowMuckPocketCards);
            WithSecondsProperty(x => x.TimeoutToShowCanceledTournaments);
            WithSecondsProperty(x => x.DelayBeforeStartingFirstHand);
            WithSecondsProperty(x => x.DelayBetweenHands);
            WithSecondsProperty(x => x.DelayAfterBettingRound);
            WithSecondsProperty(x => x.DelayAfterBettingRoundWhenAllGoAllIn);
            WithSecondsProperty(x => x.ShowWinnerCombination);
            WithSecondsProperty(x => x.ShowBbjAnimation);
            WithSecondsProperty(x => x.ShowKoAnimation);
            WithSecondsProperty(x => x.ShowBountyJpAnimation);
            WithSecondsProperty(x => x.ChineseDelayBetweenRounds);
            WithSecondsProperty(x => x.ChineseShowWinnerCombination);
            WithBoolProperty(x => x.RematchHuSng);
            WithBoolProperty(x => x.PlaySameSng);
            // Holds an int count of seconds rather than a TimeSpan, so it needs its own formatter
            // instead of WithSecondsProperty.
            WithProperty(x => x.TimeToAcceptRejectRematch)
                .HasValueFormatter(FormatTimeToAcceptRejectRematch);
            WithProperty(x => x.UnregisterLoggedOutPlayersFromSng)
                .HasValueFormatter(FormatUnregisterLoggedOutPlayersFromSng).AsHtml()
                .HasValueDescriptionFormatter(FormatUnregisterLoggedOutPlayersFromSngDescription).AsValueDescriptionHtml();
            // Shown in minutes through the ToTotalMinutes extension instead of in seconds.
            WithProperty(x => x.BuyInLimitPeriod)
                .HasValueFormatter(FormatMinutes)
                .AsHtml();
            // The property is a tuple of a time span and a hand count, and both formatters receive
            // the whole tuple.
            WithProperty(x => x.KickInactivePlayersFromTable)
                .HasValueFormatter(FormatKickInactivePlayersFromTable).AsHtml()
                .HasValueDescriptionFormatter(FormatKickInactivePlayersFromTableDescription).AsValueDescriptionHtml();
            WithProperty(x => x.KickInactivePlayersFromBoost)
                .HasValueFormatter(FormatKickFromBoost).AsHtml()
                .HasValueDescriptionFormatter(FormatKickFromBoostDescription).AsValueDescriptionHtml();
            // Its formatter also takes the settings object, so that it can reach the server
            // dictionaries.
            WithProperty(x => x.Notification)
                .HasValueFormatter(GetNotificationSettingsString)
                .AsHtml();
        }

        /// <summary>
        /// Shared registration for nullable TimeSpan properties: the value is formatted as seconds
        /// and the output is marked as HTML.
        /// </summary>
        private void WithSecondsProperty(System.Linq.Expressions.Expression<Func<BLPokerTimeoutsSettings, TimeSpan?>> expression)
        {
            WithProperty(expression)
                .HasValueFormatter(FormatSeconds)
                .AsHtml();
        }

        private void WithBoolProperty(System.Linq.Expressions.Expression<Func<BLPokerTimeoutsSettings, bool?>> expression)
        {
            WithProperty(expression)
                .HasValueFormatter(FormatBool)
                .AsHtml();
        }

        /// <summary>
        /// Wraps the value in bold tags and puts it into the format's slot, so FormatValue(SECONDS,
        /// 30) gives "&lt;b&gt;30&lt;/b&gt; sec". A null value yields empty bold tags.
        /// </summary>
        private static string FormatValue(string format, object value)
        {
            var formatedValue = $"<b>{value}</b>";
            return string.Format(format, formatedValue);
        }

        /// <summary>
        /// Null becomes TimeSpan.Zero, so a missing value is formatted as a zero span.
        /// </summary>
        private static string FormatMinutes(TimeSpan? milliseconds)
        {
            return FormatValue(MINUTES, milliseconds.GetValueOrDefault().ToTotalMinutes());
        }

        /// <summary>
        /// Example: a span of 90 seconds gives "&lt;b&gt;90&lt;/b&gt; sec".
        /// </summary>
        private static string FormatSeconds(TimeSpan? milliseconds)
        {
            return FormatValue(SECONDS, milliseconds.GetValueOrDefault().TotalSeconds);
        }

        /// <summary>
        /// Null counts as false and shows the DISABLED resource text.
        /// </summary>
        private static string FormatBool(bool? value)
        {
            return $"<b>{(value.GetValueOrDefault() ? Resources.ENABLED : Resources.DISABLED)}</b>";
        }

        private static string FormatTimeToAcceptRejectRematch(int? timeToAcceptRejectRematch)
        {
            return FormatValue(SECONDS, timeToAcceptRejectRematch);
        }

        /// <summary>
        /// Example: 15 gives "Unregister logged out players from sng after &lt;b&gt;15&lt;/b&gt;
        /// min", while null or 0 gives the disabled sentence.
        /// </summary>
        private static string FormatUnregisterLoggedOutPlayersFromSng(int? unregisterLoggedOutPlayersFromSng)
        {
            return unregisterLoggedOutPlayersFromSng.GetValueOrDefault() != 0
                ? "Unregister logged out players from sng after " + FormatValue(MINUTES, unregisterLoggedOutPlayersFromSng)
                : "Unregister logged out players from SnG is disabled";
        }

        /// <summary>
        /// Returns an empty string rather than a description when the setting is off.
        /// </summary>
        private static string FormatUnregisterLoggedOutPlayersFromSngDescription(int? unregisterLoggedOutPlayersFromSng)
        {
            return unregisterLoggedOutPlayersFromSng.GetValueOrDefault() != 0
                ? "Player will be unregistered from sng after " + FormatValue("{0}", unregisterLoggedOutPlayersFromSng) + " min in offline"
                : string.Empty;
        }

        private static string FormatKickInactivePlayersFromTable((TimeSpan? Timespan, int? Hands) kickFromTable)
        {
            var (timespan, hands) = kickFromTable;
            // Counts as disabled only when both limits are zero or missing. If just one is set,
            // both are still printed, and the other appears as a zero span or a blank hand count.
            if (timespan.GetValueOrDefault() == TimeSpan.Zero && hands.GetValueOrDefault() == 0)
            {
                return "Kick inactive players from table is disabled";
            }

            return $"Kick inactive players from table after {FormatMinutes(timespan)} or {FormatValue("{0} hands", hands)}";
        }

        private static string FormatKickInactivePlayersFromTableDescription((TimeSpan? Timespan, int? Hands) kickFromTable)
        {
            var (timespan, hands) = kickFromTable;
            if (timespan.GetValueOrDefault() == TimeSpan.Zero && hands.GetValueOrDefault() == 0)
            {
                // Null here, whereas the unregister description returns an empty string for its
                // disabled case.
                return null;
            }

            // The tooltip resource gets the minutes as its first argument and the hand count as
            // its second.
            return string.Format(Resources.KICK_INACTIVE_SETTINGS_TOOLTIP, FormatValue("{0}", timespan.GetValueOrDefault().ToTotalMinutes()), FormatValue("{0}", hands));
        }

        private static string FormatKickFromBoost(int? kickAfterMinutes)
        {
            if (kickAfterMinutes.GetValueOrDefault() == 0)
            {
                return "Kick inactive players from boost is disabled";
            }

            return string.Format(Resources.KICK_INACTIVE_SETTINGS_BOOST, FormatValue("{0}", kickAfterMinutes));
        }

        /// <summary>
        /// Unlike the table description, the disabled case returns the same sentence as the value
        /// formatter instead of null.
        /// </summary>
        private static string FormatKickFromBoostDescription(int? kickAfterMinutes)
        {
            if (kickAfterMinutes.GetValueOrDefault() == 0)
            {
                return "Kick inactive players from boost is disabled";
            }

            return string.Format(Resources.KICK_INACTIVE_SETTINGS_BOOST_TOOLTIP, FormatValue("{0}", kickAfterMinutes));
        }

        /// <summary>
        /// The second parameter is the settings object itself, used only for its
        /// ServerDictionaries.
        /// </summary>
        private static string GetNotificationSettingsString(BLTicketExpirationReminderConfig config, BLPokerTimeoutsSettings context)
        {
            if (config == null)
            {
                return null;
            }

            if (config.PeriodType == null)
            {
                return $"<b>disabled</b>";
            }
            
            // The cast requires this dictionary to map BLBaseGUID to display names. The indexer
            // below throws KeyNotFoundException if the unit is not in it.
            var periodsDictionary = (IReadOnlyDictionary<BLBaseGUID, string>)context.ServerDictionaries.GetDictionary("DYID_TICKET_EXPIRATION_REMINDER_PERIOD");

            var enabledString = $"<b>enabled</b>";
            var perioudName = periodsDictionary[config.PeriodType];
            // Example: Period 3 with a unit named "days" gives "<b>enabled</b> and will be sent
            // <b>3 days</b> before expiration".
            var periodString = $"<b>{config.Period} {perioudName}</b>";

            return $"{enabledString} and will be sent {periodString} before expiration";
        }
    }
}
