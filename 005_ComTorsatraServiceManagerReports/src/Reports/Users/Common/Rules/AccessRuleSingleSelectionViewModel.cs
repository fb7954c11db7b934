using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// The list of access rules from which an editor picks one filter rule; the editors that take
    /// it only hand it on to their views.
    /// </summary>
    internal class AccessRuleSingleSelectionViewModel : BaseViewModel
    {
    }
}
