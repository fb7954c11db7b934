/*
 * Holds the extra table settings of a Fuga game in business-layer form and converts them to and
 * from two transport shapes: a plain game table and a joker-poker table. Each constructor copies
 * one transport's fields, turning its limit lists into decimal collections. The joker-poker
 * constructor also sets the read-only JokerPoker flag. CreateTransport reads that flag to choose
 * which transport to build, so an object always goes back out in the shape it came in.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
    internal class BLFugaGameSettings : BLAdditionalGameSettings
    {
        public BLFugaGameSettings(TFugaGameTableSettings transport)
        {
            Autoplay = transport.autoplay;
            AutoplayLossLimit = transport.autoplayLossLimit;
            AutoplayMaxNumbers = transport.autoplayMaxNumbers;
            AutoplayPossibleLossLimits = transport.autoplayPossibleLossLimits.GetDecimalArray();
            AutoplayPossibleWinLimits = transport.autoplayPossibleWinLimits.GetDecimalArray();
            AutoplaySingleWinLimit = transport.autoplaySingleWinLimit;
            DoubleUp = transport.doubleUp;
            MinimumPlayTime = transport.minimumPlayTime;
        }

        /// <summary>
        /// JokerPoker is set only here. This transport supplies no minimum play time, so
        /// MinimumPlayTime keeps its default of 0.
        /// </summary>
        public BLFugaGameSettings(TFugaJPTableSettings transport)
        {
            JokerPoker = true;
            Autoplay = transport.autoplay;
            AutoplayLossLimit = transport.autoplayLossLimit;
            AutoplayMaxNumbers = transport.autoplayMaxNumbers;
            AutoplayPossibleLossLimits = transport.autoplayPossibleLossLimits.GetDecimalArray();
            AutoplayPossibleWinLimits = transport.autoplayPossibleWinLimits.GetDecimalArray();
            AutoplaySingleWinLimit = transport.autoplaySingleWinLimit;
            DoubleUp = transport.doubleUp;
        }

        /// <summary>
        /// Get-only, so the variant chosen at construction cannot change later.
        /// </summary>
        public bool JokerPoker { get; }

        public bool Autoplay { get; set; }

        public bool AutoplayLossLimit { get; set; }

        public ICollection<int> AutoplayMaxNumbers { get; set; }

        public ICollection<decimal> AutoplayPossibleLossLimits { get; set; }

        public ICollection<decimal> AutoplayPossibleWinLimits { get; set; }

        public bool AutoplaySingleWinLimit { get; set; }

        public bool DoubleUp { get; set; }

        public int MinimumPlayTime { get; set; }

        /// <summary>
        /// Returns the base transport type; the concrete type depends on JokerPoker.
        /// </summary>
        public override TAdditionalGameTableSettings CreateTransport()
        {
            // A plain table maps back to TFugaGameTableSettings, including minimumPlayTime. The
            // limit collections are turned back into transport arrays, and the max-numbers
            // collection is copied with ToArray.
            if (!JokerPoker)
            {
                return new TFugaGameTableSettings
                {
                    autoplay = Autoplay,
                    autoplayLossLimit = AutoplayLossLimit,
                    autoplayMaxNumbers = AutoplayMaxNumbers.ToArray(),
                    autoplayPossibleLossLimits = AutoplayPossibleLossLimits.PrepareDecimalArray(),
                    autoplayPossibleWinLimits = AutoplayPossibleWinLimits.PrepareDecimalArray(),
                    autoplaySingleWinLimit = AutoplaySingleWinLimit,
                    doubleUp = DoubleUp,
                    minimumPlayTime = MinimumPlayTime
                };
            }

            // Joker-poker tables return TFugaJPTableSettings, which is given no minimum play time.
            return new TFugaJPTableSettings
            {
                autoplay = Autoplay,
                autoplayLossLimit = AutoplayLossLimit,
                autoplayMaxNumbers = AutoplayMaxNumbers.ToArray(),
                autoplayPossibleLossLimits = AutoplayPossibleLossLimits.PrepareDecimalArray(),
                autoplayPossibleWinLimits = AutoplayPossibleWinLimits.PrepareDecimalArray(),
                autoplaySingleWinLimit = AutoplaySingleWinLimit,
                doubleUp = DoubleUp
            };
        }
    }
}
