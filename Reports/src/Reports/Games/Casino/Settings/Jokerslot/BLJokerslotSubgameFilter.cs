/*
 * Holds the criteria for a subgame report (status, creation and publication date ranges, round and
 * session count ranges) and turns them into a TJokerslotSubgamesFilter for the transport layer.
 * GetTransport copies each criterion through TLConverter and then calls InitFilter on the same
 * object, so inherited settings travel with it. The serialization constructor lets a saved filter
 * be restored through the base class. GetOrderProperties sets the display order of the criteria,
 * and puts the inherited "Wallets" first.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    class BLJokerslotSubgameFilter : BLMultiCashTokensWalletFilter
    {
        /// <summary>
        /// The attribute gives the two labels this status selector offers.
        /// </summary>
        [BooleanSelector("Published", "Disabled")]
        private BooleanSelector activity;
        /// <summary>
        /// The two date ranges are each converted with PrepareDateRange, passing false in both
        /// calls.
        /// </summary>
        private BLDateRange creationDatePeriod;
        private BLDateRange publicationDatePeriod;
        /// <summary>
        /// The two int ranges are converted with PrepareInRangeFilter.
        /// </summary>
        private BLIntRangeFilter roundsRange;
        private BLIntRangeFilter sessionsRange;

        protected BLJokerslotSubgameFilter() { }

        protected BLJokerslotSubgameFilter(IServer server) : base(server) { }

        protected BLJokerslotSubgameFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        public override object GetTransport()
        {
            TJokerslotSubgamesFilter transport = new TJokerslotSubgamesFilter();

            // Only Selected is sent, so activity must be assigned before this runs; it is read
            // without a null check.
            transport.activity = activity.Selected;
            transport.creationDatePeriod = TLConverter.PrepareDateRange(creationDatePeriod, false);
            transport.publicationDatePeriod = TLConverter.PrepareDateRange(publicationDatePeriod, false);
            transport.roundsRange = TLConverter.PrepareInRangeFilter(roundsRange);
            transport.sessionsRange = TLConverter.PrepareInRangeFilter(sessionsRange);

            // Fills the inherited filter settings into the same transport object this method
            // returns.
            this.InitFilter(transport);

            return transport;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public BooleanSelector Activity
        {
            get { return this.activity; }
            set { this.activity = value; }
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateRange CreationDatePeriod
        {
            get { return this.creationDatePeriod; }
            set { this.creationDatePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Publication date")]
        public BLDateRange PublicationDatePeriod
        {
            get { return this.publicationDatePeriod; }
            set { this.publicationDatePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Rounds")]
        public BLIntRangeFilter RoundsRange
        {
            get { return this.roundsRange; }
            set { this.roundsRange = value; }
        }

        [FilterCategory]
        [DisplayText("Game sessions")]
        public BLIntRangeFilter SessionsRange
        {
            get { return this.sessionsRange; }
            set { this.sessionsRange = value; }
        }

        public override string[] GetOrderProperties()
        {
            // The strings must match property names exactly, including the inherited Wallets, or
            // that entry will not line up with a property.
            return new string[] { "Wallets", "CreationDatePeriod", "PublicationDatePeriod",
                "SessionsRange", "RoundsRange", "Activity"};
        }
    }
}
