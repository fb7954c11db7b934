/*
 * Holds the filter criteria shared by suspicious-player reports, on top of the wallet filter it
 * extends: a registration date range, balance and bonus ranges, an alias selector and a player
 * status list. It only stores these values. A derived filter such as BLSuspiciousPlayersFilter
 * turns them into a transport object, and the serialization constructor passes its data straight
 * to the base.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers
{
    internal abstract class BLSuspiciousPlayersBaseFilter : BLCashTokensPreferredWalletFilter
    {
        /// <summary>
        /// The DictionarySelector attribute sits on this backing field rather than on the Statuses
        /// property, which only reads and writes it.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        private ListSelector statuses;

        protected BLSuspiciousPlayersBaseFilter()
        {
        }

        protected BLSuspiciousPlayersBaseFilter(IServer server) : base(server)
        {
        }

        protected BLSuspiciousPlayersBaseFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [DescriptionText("Date range")]
        [FilterCategory]
        [DisplayText("Registration date")]
        public BLDateTimeRange Date { get; set; }

        [FilterCategory]
        [DisplayText("Balance")]
        [EditMaskString(EditMaskKeys.Decimal)]
        public BLDecimalRange Balance { get; set; }

        [FilterCategory]
        [DisplayText("BM")]
        [EditMaskString(EditMaskKeys.Decimal)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public BLDecimalRange Bonus { get; set; }

        [FilterCategory]
        [DisplayText("Alias")]
        public AliasSelector Alias { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }
    }
}
