using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Tooltip of an initiator login filter field, naming the kinds of initiators it matches.
    /// </summary>
    public class InitiatorDescriptionTextAttribute : DescriptionTextAttribute
    {
        public InitiatorDescriptionTextAttribute(params InitiatorType[] initiatorTypes)
            : base("Login of the initiator: " + string.Join(", ", initiatorTypes.Select(type => type.ToString().ToLowerInvariant())))
        {
            InitiatorTypes = initiatorTypes;
        }

        public InitiatorType[] InitiatorTypes { get; }
    }
}
