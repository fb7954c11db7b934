/*
 * Immutable holder for three optional timeout values. The constructor sets them once and the
 * properties only expose them. Any of them may be null, and no range or consistency check is made
 * here.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class TimeoutModeSettings
    {
        public TimeoutModeSettings(decimal? delayAfterBettingRound, decimal? delayBetweenHands, decimal? showWinnerCombination)
        {
            DelayAfterBettingRound = delayAfterBettingRound;
            DelayBetweenHands = delayBetweenHands;
            ShowWinnerCombination = showWinnerCombination;
        }

        public decimal? DelayAfterBettingRound { get; }
        public decimal? DelayBetweenHands { get; }
        public decimal? ShowWinnerCombination { get; }
    }
}
