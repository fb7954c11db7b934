/*
 * Filter for agent access rules. It keeps its own access-area list, filled by a dictionary
 * selector, and exposes it through the overridden AccessAreas property so the shared access-rule
 * filter works with agent areas.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
    [Serializable, Paging, ClassVersion("1.0")]
    class BLAgentAccessRulesFilter : BLAccessRulesFilter
    {
        [DictionarySelector("SYNTH_AGENT_ACCESS_AREA", true)]
        private ListSelector accessAreas;
        protected BLAgentAccessRulesFilter() {}
        protected BLAgentAccessRulesFilter(IServer server)
            : base(server)
        {
        }
        /// <summary>
        /// Used when the filter is deserialized, as [Serializable] allows; all work is passed to
        /// the base constructor.
        /// </summary>
        protected BLAgentAccessRulesFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }
        public override ListSelector AccessAreas
        {
            get => this.accessAreas;
            set => this.accessAreas = value;
        }
    }
}
