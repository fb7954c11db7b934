using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// How long a player may think at a poker table group: the action timeout (for Chinese poker
    /// the first and next street timeouts and the fantasy timeout) and the time banks, in seconds.
    /// </summary>
    internal class PokerActionTimeouts
    {
        public PokerActionTimeouts(TimeSpan? actionTimeout, TimeSpan? initialTimeBank, TimeSpan? additionalTimeBank)
        {
            ActionTimeout = actionTimeout;
            InitialTimeBank = initialTimeBank;
            AdditionalTimeBank = additionalTimeBank;
        }

        public PokerActionTimeouts(TimeSpan? firstStreetTimeout, TimeSpan? nextStreetTimeout, TimeSpan? fantasyTimeout,
            TimeSpan? initialTimeBank, TimeSpan? additionalTimeBank)
            : this(null, initialTimeBank, additionalTimeBank)
        {
            FirstStreetTimeout = firstStreetTimeout;
            NextStreetTimeout = nextStreetTimeout;
            FantasyTimeout = fantasyTimeout;
        }

        public TimeSpan? ActionTimeout { get; }

        public TimeSpan? FirstStreetTimeout { get; }

        public TimeSpan? NextStreetTimeout { get; }

        public TimeSpan? FantasyTimeout { get; }

        public TimeSpan? InitialTimeBank { get; }

        public TimeSpan? AdditionalTimeBank { get; }

        /// <summary>
        /// For example "Action 15s, time bank 30s + 5s"; Chinese poker reads "1st street 60s, next
        /// street 30s, fantasy 90s, time bank 30s + 5s".
        /// </summary>
        public override string ToString()
        {
            string timeouts = ActionTimeout != null || FirstStreetTimeout == null && NextStreetTimeout == null && FantasyTimeout == null
                ? $"Action {Seconds(ActionTimeout)}"
                : $"1st street {Seconds(FirstStreetTimeout)}, next street {Seconds(NextStreetTimeout)}, fantasy {Seconds(FantasyTimeout)}";
            return $"{timeouts}, time bank {Seconds(InitialTimeBank)} + {Seconds(AdditionalTimeBank)}";
        }

        private static string Seconds(TimeSpan? time) => $"{(time ?? TimeSpan.Zero).TotalSeconds:0.#}s";
    }
}
