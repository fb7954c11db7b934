/*
 * Builds the transport filter for transfers to players, limited to a given list of player ids. Ids
 * holds that list. GetTransport writes the list into a new TAgentToPlayerTransferFilter and then
 * passes the object to the inherited InitFilter before returning it.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    class BLTransfersToPlayerForPlayerFilter : BLTransfersToPlayerFilter, IGUIDListFilter
    {
        /// <summary>
        /// This field is not written on serialization and the serialization constructor does not
        /// set it, so a deserialized filter has null ids until Ids is assigned again.
        /// </summary>
        [NonSerialized]
        BLGUIDList playerIds;

        protected BLTransfersToPlayerForPlayerFilter(IServer server) : base(server) { }

        public override object GetTransport()
        {
            var filter = new TAgentToPlayerTransferFilter();

            filter.playerIds = TLConverter.PrepareGUIDArray(playerIds);

            // Runs after the ids are set, so the inherited part fills the same transport object.
            InitFilter(filter);

            return filter;
        }

        public BLGUIDList Ids
        {
            get { return playerIds; }
            set { playerIds = value; }
        }

        protected BLTransfersToPlayerForPlayerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }

        protected BLTransfersToPlayerForPlayerFilter() { }

        public override string[] GetOrderProperties()
        {
            // Names such as DatePeriod, Wallets and InititatorLogin come from the base filter.
            // This order omits the comment column.
            return new string[] { nameof(this.DatePeriod), nameof(this.Wallets), nameof(this.TransferId), nameof(this.InititatorLogin), nameof(AgentLogin), nameof(this.TransfersType), nameof(this.Amount) };
        }
    }
}
