/*
 * Holds the criteria for a per-player subgame report and turns them into a
 * TJokerslotSubgamePlayerFilter for the transport layer. The player list comes in through the
 * IGUIDListFilter Ids property and is sent as a GUID array, next to the status, publication date,
 * rounds and sessions criteria. GetTransport converts each field through TLConverter and then
 * calls InitFilter so that base-class settings are added. Unlike the other criteria, the player
 * list is left out of serialization.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    class BLJokerslotSubgameForPlayerFilter : BLReportBaseFilter, IGUIDListFilter
    {

        /// <summary>
        /// Because this field is NonSerialized, a deserialized filter has a null list until Ids is
        /// set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids = null;

        /// <summary>
        /// The status selector offers "Enabled" and "Disabled", not the "Published" and "Disabled"
        /// labels of the general subgame filter.
        /// </summary>
        [BooleanSelector("Enabled", "Disabled")]
        private BooleanSelector activity;
        private BLDateRange publicationDatePeriod;
        private BLIntRangeFilter roundsRange;
        private BLIntRangeFilter sessionsRange;

        protected BLJokerslotSubgameForPlayerFilter() { }

        protected BLJokerslotSubgameForPlayerFilter(IServer server) : base(server) { }

        protected BLJokerslotSubgameForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        public override object GetTransport()
        {
            TJokerslotSubgamePlayerFilter transport = new TJokerslotSubgamePlayerFilter();

            // The players are converted to a GUID array with PrepareGUIDArray.
            transport.playerGuids = TLConverter.PrepareGUIDArray(playerGuids);
            // Only Selected is sent, so activity must be assigned before GetTransport is called.
            transport.activity = activity.Selected;
            transport.publicationDatePeriod = TLConverter.PrepareDateRange(publicationDatePeriod, false);
            transport.roundsRange = TLConverter.PrepareInRangeFilter(roundsRange);
            transport.sessionsRange = TLConverter.PrepareInRangeFilter(sessionsRange);
            
            // Adds the base-class filter settings to the same transport object.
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

        // Implementation of IGUIDListFilter interface members

        public BLGUIDList Ids
        {
            // Ids reads and writes the playerGuids field directly, so the caller's list object is
            // kept as given.
            get { return this.playerGuids; }
            set { this.playerGuids = value; }
        }

        // Implementation of BLFilter members

        public override string[] GetOrderProperties()
        {
            // Ids is not in this list, so it takes no place among the ordered properties.
            return new string[] { "PublicationDatePeriod", "SessionsRange", "RoundsRange", "Activity"};
        }
    }
}
