/*
 * Base for game math types: it holds the payout fields every kind of math has, reads them from the
 * transport and writes them back through InitTrasport. Each subclass builds its own transport type
 * in CreateTransport and fills the shared fields by calling InitTrasport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Game math of a casino game: the payout settings shared by every kind of math.
    /// </summary>
    public abstract class BLBaseGameMath
    {
        /// <summary>
        /// Leaves every field at its default: a zero percent and all flags false.
        /// </summary>
        protected BLBaseGameMath()
        {
        }

        protected BLBaseGameMath(TAbstractGameMath transport)
        {
            PayoutPercent = transport.payoutPercent;
            UsePayoutPercent = transport.usePayoutPercent;
            SupportsNaturalGame = transport.supportsNaturalGame;
            SupportsPayoutPercent = transport.supportsPayoutPercent;
            SupportsComfortablePlay = transport.supportsComfortablePlay;
        }

        public double PayoutPercent { get; set; }

        public bool UsePayoutPercent { get; set; }

        public bool SupportsNaturalGame { get; set; }

        public bool SupportsPayoutPercent { get; set; }

        public bool SupportsComfortablePlay { get; set; }

        public abstract TAbstractGameMath CreateTransport();

        /// <summary>
        /// Fills only the shared fields. A subclass has to call it on the transport it created, or
        /// these values are not sent.
        /// </summary>
        protected void InitTrasport(TAbstractGameMath transport)
        {
            transport.payoutPercent = PayoutPercent;
            transport.usePayoutPercent = UsePayoutPercent;
            transport.supportsNaturalGame = SupportsNaturalGame;
            transport.supportsPayoutPercent = SupportsPayoutPercent;
            transport.supportsComfortablePlay = SupportsComfortablePlay;
        }
    }
}
