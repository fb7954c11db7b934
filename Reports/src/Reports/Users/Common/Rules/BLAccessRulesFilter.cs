using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Filter of the access rules of one user type: each user type's filter offers the access areas
    /// of its own dictionary. With no area chosen, the rules of all the areas offered are asked for.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal abstract class BLAccessRulesFilter : BLReportBaseFilter
    {
        [DictionarySelector("DYID_USER_ACCESS_RULE_STATUS", true)]
        private ListSelector statuses;

        protected BLAccessRulesFilter()
        {
        }

        protected BLAccessRulesFilter(IServer server)
            : base(server)
        {
        }

        protected BLAccessRulesFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Access area")]
        public abstract ListSelector AccessAreas { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        public override object GetTransport()
        {
            var filter = new TUserAccessRuleFilter
            {
                accessAreas = TLConverter.PrepareGUIDArray(AccessAreas, false, true),
                statuses = TLConverter.PrepareGUIDArray(statuses)
            };
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(AccessAreas), nameof(Statuses) };
        }
    }
}
