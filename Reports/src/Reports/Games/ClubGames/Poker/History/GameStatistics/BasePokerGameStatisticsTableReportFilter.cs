/*
 * Adds filter ranges for a per-player statistics table on top of the base poker statistics filter.
 * There is one integer range for the hand count and a decimal range for each of 24 statistics.
 * Every property carries FilterCategory and a display caption, and the decimal ones use the
 * NumDigitsDot edit mask. When a request is built, InitFilter copies every range into the matching
 * field of the server's TPlayerPokerGameStatisticsFilter and then lets the base class add its own
 * fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{
    /// <summary>
    /// Filter of the statistics reports with one row per player and stake: adds a range for the
    /// hand count and for each statistic.
    /// </summary>
    [Serializable]
    internal abstract class BasePokerGameStatisticsTableReportFilter : BasePokerGameStatisticsReportFilter
    {
        /// <summary>
        /// Used when a report creates the filter for a server. This class gives none of its ranges
        /// a value, so they stay null until set.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Restores the filter from serialized data. This constructor reads nothing itself and
        /// passes the data to the base class.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// Parameterless and sets nothing itself. Every range here stays null.
        /// </summary>
        protected BasePokerGameStatisticsTableReportFilter()
        {
        }

        /// <summary>
        /// The only integer range. It goes through PrepareInRangeFilter, while all the others go
        /// through PrepareDecimalRange.
        /// </summary>
        [FilterCategory]
        [DisplayText("Hands")]
        public BLIntRangeFilter Hands { get; set; }

        /// <summary>
        /// First of 24 decimal ranges. Adding a statistic takes a property here and a matching line
        /// in InitFilter, or the value never reaches the server.
        /// </summary>
        [FilterCategory]
        [DisplayText("BB/100")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Bb100 { get; set; }

        [FilterCategory]
        [DisplayText("VPIP")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Vpip { get; set; }

        [FilterCategory]
        [DisplayText("PFR")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Pfr { get; set; }

        [FilterCategory]
        [DisplayText("3Bet PF")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange ThreeBetPf { get; set; }

        [FilterCategory]
        [DisplayText("Att to steal")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange AttSteal { get; set; }

        [FilterCategory]
        [DisplayText("Fold to steal")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange FoldSteal { get; set; }

        [FilterCategory]
        [DisplayText("Steal from CO")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange StealFromCo { get; set; }

        [FilterCategory]
        [DisplayText("Steal from BTN")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange StealFromBtn { get; set; }

        [FilterCategory]
        [DisplayText("SB fold to steal")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange SbFoldSteal { get; set; }

        [FilterCategory]
        [DisplayText("BB fold to steal")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange BbFoldSteal { get; set; }

        [FilterCategory]
        [DisplayText("BTN fold to 3bet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange BtnFold3Bet { get; set; }

        [FilterCategory]
        [DisplayText("Fold PF after R")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange FoldPfAfterR { get; set; }

        [FilterCategory]
        [DisplayText("Cbet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Cbet { get; set; }

        [FilterCategory]
        [DisplayText("Raise F Cbet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange RaiseFcBet { get; set; }

        [FilterCategory]
        [DisplayText("Call 3Bet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Call3Bet { get; set; }

        [FilterCategory]
        [DisplayText("Fold to 3Bet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Fold3Bet { get; set; }

        [FilterCategory]
        [DisplayText("Fold to 4Bet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Fold4Bet { get; set; }

        [FilterCategory]
        [DisplayText("Fold to 5Bet")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange Fold5Bet { get; set; }

        [FilterCategory]
        [DisplayText("Folds post-flop")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange FoldPostF { get; set; }

        [FilterCategory]
        [DisplayText("Calls post-flop")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange CallPostF { get; set; }

        [FilterCategory]
        [DisplayText("Raises post-flop")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange RaisePostF { get; set; }

        [FilterCategory]
        [DisplayText("Total AF")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange TotalAf { get; set; }

        /// <summary>
        /// Shown as WTSD and WSD, but the properties and transport fields use the longer names
        /// WentToSd and WonAtSd.
        /// </summary>
        [FilterCategory]
        [DisplayText("WTSD")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange WentToSd { get; set; }

        [FilterCategory]
        [DisplayText("WSD")]
        [EditMaskString(EditMaskKeys.NumDigitsDot)]
        public BLDecimalRange WonAtSd { get; set; }

        /// <summary>
        /// Expects a TPlayerPokerGameStatisticsFilter.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException if a derived report passes any other transport
            // filter type.
            var filter = (TPlayerPokerGameStatisticsFilter)baseFilter;
            // Unset ranges reach the converters as null. Whatever the converters return for them
            // is what the server receives.
            filter.hands = TLConverter.PrepareInRangeFilter(Hands);
            filter.bb100 = TLConverter.PrepareDecimalRange(Bb100);
            filter.vpip = TLConverter.PrepareDecimalRange(Vpip);
            filter.pfr = TLConverter.PrepareDecimalRange(Pfr);
            filter.threeBetPf = TLConverter.PrepareDecimalRange(ThreeBetPf);
            filter.attSteal = TLConverter.PrepareDecimalRange(AttSteal);
            filter.foldSteal = TLConverter.PrepareDecimalRange(FoldSteal);
            // Property and transport names differ in letter case in places: StealFromCo to
            // stealFromCO, RaiseFcBet to raiseFCBet, TotalAf to totalAF. Match them by meaning,
            // not spelling.
            filter.stealFromCO = TLConverter.PrepareDecimalRange(StealFromCo);
            filter.stealFromBtn = TLConverter.PrepareDecimalRange(StealFromBtn);
            filter.sbFoldSteal = TLConverter.PrepareDecimalRange(SbFoldSteal);
            filter.bbFoldSteal = TLConverter.PrepareDecimalRange(BbFoldSteal);
            filter.btnFold3Bet = TLConverter.PrepareDecimalRange(BtnFold3Bet);
            filter.foldPfAfterR = TLConverter.PrepareDecimalRange(FoldPfAfterR);
            filter.cbet = TLConverter.PrepareDecimalRange(Cbet);
            filter.raiseFCBet = TLConverter.PrepareDecimalRange(RaiseFcBet);
            filter.call3Bet = TLConverter.PrepareDecimalRange(Call3Bet);
            filter.fold3Bet = TLConverter.PrepareDecimalRange(Fold3Bet);
            filter.fold4Bet = TLConverter.PrepareDecimalRange(Fold4Bet);
            filter.fold5Bet = TLConverter.PrepareDecimalRange(Fold5Bet);
            filter.foldPostF = TLConverter.PrepareDecimalRange(FoldPostF);
            filter.callPostF = TLConverter.PrepareDecimalRange(CallPostF);
            filter.raisePostF = TLConverter.PrepareDecimalRange(RaisePostF);
            filter.totalAF = TLConverter.PrepareDecimalRange(TotalAf);
            filter.wentToSd = TLConverter.PrepareDecimalRange(WentToSd);
            filter.wonAtSd = TLConverter.PrepareDecimalRange(WonAtSd);
            // The base runs after all the assignments above and returns the filter that is sent.
            // Its own fields are set there, not here.
            return base.InitFilter(filter);
        }
    }
}
