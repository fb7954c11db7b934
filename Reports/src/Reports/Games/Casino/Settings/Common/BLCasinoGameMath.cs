/*
 * Casino game math that adds a list of allowed payout percents to the shared payout fields.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Plain casino game math; the payout may be limited to the allowed percents.
    /// </summary>
    internal class BLCasinoGameMath : BLBaseGameMath
    {
        public BLCasinoGameMath()
        {
        }

        public BLCasinoGameMath(TCasinoGameMath transport)
            : base(transport)
        {
            // The array is stored as received, and CreateTransport sends the same array back.
            AllowedPayoutPercents = transport.allowedPayoutPercents;
        }

        public double[] AllowedPayoutPercents { get; set; }

        public override TAbstractGameMath CreateTransport()
        {
            // The type's own field is set first, then InitTrasport fills the shared payout fields.
            var gameMath = new TCasinoGameMath { allowedPayoutPercents = AllowedPayoutPercents };
            InitTrasport(gameMath);
            return gameMath;
        }
    }
}
