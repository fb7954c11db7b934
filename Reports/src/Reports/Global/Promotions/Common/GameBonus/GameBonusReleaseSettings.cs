/*
 * Holds a game bonus release rate and wallet id and converts them to and from the transport type
 * TGameBonusReleaseSettings. The transport constructor reads rpRate and rpWallet through
 * GetDecimal and GetBaseGUID, CreateTransport writes them back through PrepareDecimal and
 * PrepareGuid, and the copy constructor copies both values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    class GameBonusReleaseSettings : ITransportable<TGameBonusReleaseSettings>
    {
        public GameBonusReleaseSettings()
        { }

        public GameBonusReleaseSettings(GameBonusReleaseSettings releaseSettings)
        {
            RpRate = releaseSettings.RpRate;
            RpWallet = releaseSettings.RpWallet;
        }

        public GameBonusReleaseSettings(TGameBonusReleaseSettings transport)
        {
            // A null transport leaves RpRate at 0 and RpWallet at null, the same state the
            // parameterless constructor gives.
            if (transport == null)
                return;

            RpRate = transport.rpRate.GetDecimal();
            RpWallet = transport.rpWallet.GetBaseGUID();
        }

        public decimal RpRate { get; set; }
        public BLBaseGUID RpWallet { get; set; }

        public TGameBonusReleaseSettings CreateTransport()
        {
            // RpRate is cast to decimal? because PrepareDecimal is called on a nullable decimal.
            return new TGameBonusReleaseSettings
            {
                rpRate = ((decimal?)RpRate).PrepareDecimal(),
                rpWallet = RpWallet.PrepareGuid()
            };
        }

        /// <summary>
        /// Both values go through static object.Equals, so two null wallets count as equal; other
        /// must not be null.
        /// </summary>
        public bool Equals(GameBonusReleaseSettings other)
        {
            return Equals(RpRate, other.RpRate) 
                && Equals(RpWallet, other.RpWallet);
        }
    }
}
