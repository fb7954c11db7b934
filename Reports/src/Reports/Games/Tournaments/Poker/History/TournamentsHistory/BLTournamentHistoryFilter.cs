/*
 * Defines the filter for the poker tournament history report. All filter state lives in
 * BLBaseRegularTournamentHistoryFilter, and this class only fixes the order of the filter fields.
 * It is marked serializable and paged.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.42")]
    internal class BLTournamentHistoryFilter : BLBaseRegularTournamentHistoryFilter
    {
        #region ctors

        protected BLTournamentHistoryFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// This is the serialization constructor that [Serializable] relies on. The class has no
        /// fields of its own, so everything restored is handled by the base.
        /// </summary>
        protected BLTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Filter property names in display order. This list uses Statuses, while the player
        /// history filter exposes the same base statuses field as TournamentStatuses.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDateRange",
                "FinishDateRange",
                "TournamentId",
                "TournamentSettingId",
                "Caption",
                "SeriesName",
                "BountyJpName",
                "Hand",
                "Wallets",
                "GameType",
                "BuyInCost",
                "BuyInPrizeFee",
                "BuyInFee",
                "KnockoutBounty",
                "BountyJpFee",
                "RebuyCost",
                "RebuyPrizeFee",
                "RebuyFee",
                "AddonCost",
                "AddonPrizeFee",
                "AddonFee",
                "Overlay",
                "GuaranteedPrize",
                "Registered",
                "Players",
                "ScheduleType",
                "Statuses",
                "Attribute",
                "Tags"
            };
        }

        #endregion

        protected BLTournamentHistoryFilter()
        {
        }
    }
}
