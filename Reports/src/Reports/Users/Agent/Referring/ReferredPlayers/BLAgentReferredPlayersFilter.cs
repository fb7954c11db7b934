/*
 * Serializable filter for the referred players report. On top of its base's GUID list it carries a
 * referrer mask, and GetTransport packs both into the transport filter that the server call takes.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    /// <summary>
    /// The players referred by the explorer's agent, by the referrer's login.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLAgentReferredPlayersFilter : BLGUIDListFilter
    {
        protected BLAgentReferredPlayersFilter()
        {
        }

        protected BLAgentReferredPlayersFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// This constructor reads nothing itself and leaves all restoring to the base.
        /// </summary>
        protected BLAgentReferredPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Referrer")]
        public string ReferrerMask { get; set; }

        public override object GetTransport()
        {
            // Ids come from the base list and become a GUID array, and the mask goes through
            // PrepareString. The filled transport then passes through the base's InitFilter before
            // it is returned.
            return InitFilter(new TAgentRevenueFromPlayersFilter
            {
                idList = TLConverter.PrepareGUIDArray(Ids), referrerMask = TLConverter.PrepareString(ReferrerMask)
            });
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(ReferrerMask) };
        }
    }
}
