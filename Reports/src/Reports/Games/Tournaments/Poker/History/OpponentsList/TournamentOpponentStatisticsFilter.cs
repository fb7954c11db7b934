/*
 * Acts as the shared base for the player and server opponent statistics filters. It holds a date
 * period, currency and game-type selectors, login and nickname upload filters, a games-together
 * range and six suspicion toggles. GetTransport turns all of these into one transport request.
 * Derived classes publish Login and Nickname under their own names, so here those properties stay
 * protected and carry only selector attributes. The server constructor sets defaults, while the
 * parameterless and serialization constructors do not.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using DateRange = Com.Torsatra.ServiceManager.BizLogic.DateRange;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal abstract class TournamentOpponentStatisticsFilter : BLReportBaseFilter
    {
        /// <summary>
        /// DatePeriod and GamesTogether stay null here, and every toggle stays false.
        /// </summary>
        protected TournamentOpponentStatisticsFilter()
        {
        }

        protected TournamentOpponentStatisticsFilter(IServer server) : base(server)
        {
            // The default period is a rolling last-90-days range.
            DatePeriod = new BLDateRange(DateRange.RollingPeriodType.Last90Days);
            // Lists only pairs with at least 20 shared games by default; fewer games make the ROI
            // comparisons noisy.
            GamesTogether = new BLLongRange();
            GamesTogether.From = 20;
        }

        protected TournamentOpponentStatisticsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        { }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateRange DatePeriod { get; set; }

        [FilterCategory]
        [DisplayText("Currency")]
        [field: GeneralCurrencySelector(false)]
        public WalletGroupedMultiSelector Wallets { get; set; }

        [FilterCategory]
        [DisplayText("Game type")]
        [field: DictionarySelector("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", true)]
        public ListSelector GameType { get; set; }

        /// <summary>
        /// This is protected storage. Derived classes wrap it in public properties with their own
        /// display text and upload attributes.
        /// </summary>
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        protected UploadFilterData<string> Login { get; set; }

        [field: QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        protected UploadFilterData<string> Nickname { get; set; }

        [FilterCategory]
        [DisplayText("Games together")]
        public BLLongRange GamesTogether { get; set; }

        /// <summary>
        /// Groups the six toggles below under a "Suspicions" category, with 6 passed as its order
        /// value.
        /// </summary>
        private class SuspicionsCategoryAttribute : OrderedCategoryAttribute
        {
            public SuspicionsCategoryAttribute() : base("Suspicions", 6)
            { }
        }

        /// <summary>
        /// Each toggle defaults to false. A toggle that stays false adds nothing to the suspicions
        /// sent to the server.
        /// </summary>
        [SuspicionsCategory]
        [DisplayText("Both ROI is positive")]
        [DescriptionText("Each players individual ROI when playing together is positive")]
        [ToggleSwitch]
        public bool RoiPositive { get; set; }

        [SuspicionsCategory]
        [DisplayText("Both ROI improved")]
        [DescriptionText("Each players individual ROI improves when playing together")]
        [ToggleSwitch]
        public bool RoiImproved { get; set; }

        [SuspicionsCategory]
        [DisplayText("Collective ROI improved")]
        [DescriptionText("The Collective ROI playing together is better than their Collective ROI playing apart")]
        [ToggleSwitch]
        public bool CollectiveRoiImproved { get; set; }

        [SuspicionsCategory]
        [DisplayText("Same IPs")]
        [DescriptionText("Players uses the same IP addresses")]
        [ToggleSwitch]
        public bool SameIp { get; set; }

        [SuspicionsCategory]
        [DisplayText("Same country")]
        [DescriptionText("Players located in the same country")]
        [ToggleSwitch]
        public bool SameCountry { get; set; }

        [SuspicionsCategory]
        [DisplayText("Registered simultaneously")]
        [DescriptionText("Players registered simultaneously (within 24 hours)")]
        [ToggleSwitch]
        public bool RegisteredSimultaneously { get; set; }

        public override object GetTransport()
        {
            TTournamentOpponentStatisticsFilter transport = new TTournamentOpponentStatisticsFilter
            {
                period = TLConverter.PrepareDateRange(DatePeriod, false),
                walletType = TLConverter.PrepareGUIDArray(Wallets),
                tournamentType = TLConverter.PrepareGUIDArray(GameType),
                gamesNumber = TLConverter.PrepareLongRange(GamesTogether),
                suspicions = PrepareSuspicions()
            };
            // The login and nickname filters are written through ref into pairs of transport
            // fields, a filter guid and a value field. They cannot go in the initializer above,
            // because ref needs the already created object.
            SetUploadFilterData(Login, ref transport.playerLoginFilterGuid, ref transport.playerLogin);
            SetUploadFilterData(Nickname, ref transport.nicknameFilterGuid, ref transport.nickname);
            return InitFilter(transport);
        }

        /// <summary>
        /// Each true toggle adds its server GUID, in a fixed order. For example, RoiPositive and
        /// SameIp give the array [RoiPositive, SameIp]. With no toggle set, an empty list is
        /// converted.
        /// </summary>
        private TGuid[] PrepareSuspicions()
        {
            // The GUIDs come from the constants cached for this filter's Server and are read each
            // time the transport is built.
            var suspicions = SessionDataCache.Instance[Server].Constants.TournamentOpponentSuspicions;
            var resultSuspicions = new List<BLBaseGUID>();
            if (RoiPositive)
            {
                resultSuspicions.Add(suspicions.RoiPositive);
            }

            if (RoiImproved)
            {
                resultSuspicions.Add(suspicions.RoiImproved);
            }

            if (CollectiveRoiImproved)
            {
                resultSuspicions.Add(suspicions.CollectiveRoiImproved);
            }

            if (SameIp)
            {
                resultSuspicions.Add(suspicions.SameIp);
            }

            if (SameCountry)
            {
                resultSuspicions.Add(suspicions.SameCountry);
            }

            if (RegisteredSimultaneously)
            {
                resultSuspicions.Add(suspicions.RegisteredSimultaneously);
            }

            return TLConverter.PrepareGUIDArray(resultSuspicions);
        }
    }
}
