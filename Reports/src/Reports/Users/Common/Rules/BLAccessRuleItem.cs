/*
 * Wraps one transport access rule for display. The constructor copies the name and the change
 * data, keeps the raw area id, and turns the area and the status into selectors from the server's
 * type dictionaries. DisplayText attributes name the report columns, GetOrderProperties gives
 * their order, and GetCaption shows the rule by its name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// A user access rule as a choice, its id, name and the access area it applies to, and as a
    /// row of the access rules reports, with its status and last change.
    /// </summary>
    public class BLAccessRuleItem : BLReportBase
    {
        public BLAccessRuleItem(TUserAccessRule transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            // Null when the transport carries no area, because of the null-conditional call. This
            // raw id is for code that compares areas, while Area below is for display.
            AccessArea = transport.accessArea?.GetBaseGUID();
            Area = TLConverter.GetTypesSelector("DYID_USER_ACCESS_AREA", server, transport.accessArea);
            Status = TLConverter.GetTypesSelector("DYID_USER_ACCESS_RULE_STATUS", server, transport.status);
            LastChangerLogin = transport.lastChangerLogin;
            LastChangedDate = transport.lastChangedDate;
        }

        [DisplayText("Name")]
        public string Name { get; }

        /// <summary>
        /// It has no DisplayText attribute and is left out of GetOrderProperties, unlike the
        /// displayed properties.
        /// </summary>
        public BLBaseGUID AccessArea { get; }

        [DisplayText("Access area")]
        public TypesSelector Area { get; }

        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [DisplayText("Changed by")]
        public string LastChangerLogin { get; }

        [DisplayText("Change date")]
        public DateTime? LastChangedDate { get; }

        public override string GetCaption()
        {
            return Name;
        }

        public override string[] GetOrderProperties()
        {
            // Lists the displayed properties by nameof, so renaming one of them keeps this list in
            // step.
            return new[] { nameof(Name), nameof(Area), nameof(Status), nameof(LastChangerLogin), nameof(LastChangedDate) };
        }
    }
}
