/*
 * Carries the three free money game limits between the TFreeGameSettings transport and the card:
 * the constructor reads them in and GetTransport writes them out. The constructors are protected,
 * so instances come only from derived types or from inside the class.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames
{
    /// <summary>
    /// The settings of the free money casino games, shown as a card.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLFreeGameSettings : BLReportBase
    {
        /// <summary>
        /// Leaves the three values at 0.
        /// </summary>
        protected BLFreeGameSettings()
        {
        }

        protected BLFreeGameSettings(TFreeGameSettings transport, IServer server)
            : base(transport, server)
        {
            AllowTime = transport.allowTime;
            GamesNumber = transport.gamesNumber;
            TimeLimits = transport.timeLimits;
        }

        [CommonCategory]
        [DisplayText("Allow time")]
        public long AllowTime { get; set; }

        [CommonCategory]
        [DisplayText("Games number")]
        public long GamesNumber { get; set; }

        [CommonCategory]
        [DisplayText("Time limits")]
        public long TimeLimits { get; set; }

        public override string GetCaption()
        {
            return "Free money games";
        }

        public override object GetTransport()
        {
            // Without a Guid, the transport's guid is null.
            return new TFreeGameSettings
            {
                guid = Guid?.GetGuid(),
                allowTime = AllowTime,
                gamesNumber = GamesNumber,
                timeLimits = TimeLimits
            };
        }

        public override string[] GetOrderProperties()
        {
            // nameof ties the card's row order to the property names, so renaming a property keeps
            // this list right.
            return new[] { nameof(AllowTime), nameof(GamesNumber), nameof(TimeLimits) };
        }
    }
}
