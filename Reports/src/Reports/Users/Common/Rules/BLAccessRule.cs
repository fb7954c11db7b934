using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// A user access rule as it is edited: its name and the code of its condition; the rest (area,
    /// status, denial messages) is sent back as it came.
    /// </summary>
    internal class BLAccessRule : BLBaseLogicTransportable<TUserAccessRule>
    {
        private readonly TUserAccessRule rule;

        public BLAccessRule(TUserAccessRule rule, IServer server)
            : base(rule, server)
        {
            this.rule = rule;
            Name = rule.name;
            RuleCode = rule.ruleCode;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; set; }

        [CommonCategory]
        [DisplayText("Rule")]
        [MemoString]
        public string RuleCode { get; set; }

        public override string ToString()
        {
            return Name;
        }

        protected override TUserAccessRule ConverToTransport()
        {
            return new TUserAccessRule
            {
                guid = rule.guid,
                accessArea = rule.accessArea,
                status = rule.status,
                userType = rule.userType,
                userSessionDependent = rule.userSessionDependent,
                denialMessages = rule.denialMessages,
                name = Name,
                ruleCode = RuleCode
            };
        }
    }
}
