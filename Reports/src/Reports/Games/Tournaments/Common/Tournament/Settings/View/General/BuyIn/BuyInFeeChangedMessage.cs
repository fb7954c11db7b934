namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    /// <summary>
    /// Sent when the tournament's buy-in changes: whether it is now free (a freeroll).
    /// </summary>
    internal class BuyInFeeChangedMessage
    {
        public BuyInFeeChangedMessage(bool isFreeroll)
        {
            IsFreeroll = isFreeroll;
        }

        public bool IsFreeroll { get; }
    }
}
