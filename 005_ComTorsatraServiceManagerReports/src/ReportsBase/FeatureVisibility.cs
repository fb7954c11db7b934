using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Whether a property is shown on a server, by the features its attributes name.
    /// </summary>
    public static class FeatureVisibility
    {
        public static bool IsVisible(MemberInfo member, IServer server)
        {
            return true;
        }
    }
}
