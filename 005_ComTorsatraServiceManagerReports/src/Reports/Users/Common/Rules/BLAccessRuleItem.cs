using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// A user access rule as a choice: its id, name and the access area it applies to.
    /// </summary>
    public class BLAccessRuleItem : BLReportBase
    {
        public BLAccessRuleItem(TUserAccessRule transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            AccessArea = transport.accessArea?.GetBaseGUID();
        }

        public string Name { get; }

        public BLBaseGUID AccessArea { get; }

        public override string GetCaption()
        {
            return Name;
        }
    }
}
