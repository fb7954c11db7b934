/*
 * The filter for the referred-agents report. It keeps the base's id list and adds the referred
 * agent's login, and sends both in a TAgentRevenueFromAgentsFilter. The three protected
 * constructors mirror the base's, and the last one is used for deserialization.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents
{
    /// <summary>
    /// The agents referred by the explorer's agent, by the referred agent's login.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLAgentReferredAgentsFilter : BLGUIDListFilter
    {
        protected BLAgentReferredAgentsFilter()
        {
        }

        protected BLAgentReferredAgentsFilter(IServer server) : base(server)
        {
        }

        protected BLAgentReferredAgentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Referred agent")]
        public string ReferredAgentLogin { get; set; }

        public override object GetTransport()
        {
            // The base's InitFilter fills its own fields on the new transport object and returns
            // it. idList comes from the base's Ids.
            return InitFilter(new TAgentRevenueFromAgentsFilter
            {
                idList = TLConverter.PrepareGUIDArray(Ids), referredAgentLogin = TLConverter.PrepareString(ReferredAgentLogin)
            });
        }

        public override string[] GetOrderProperties()
        {
            // Only the login is listed as an ordered filter field.
            return new[] { nameof(ReferredAgentLogin) };
        }
    }
}
