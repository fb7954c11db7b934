using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Whether a property is shown on a server: every feature condition on it ([Feature],
    /// [FeatureNot], [FeaturesExpression]) must hold there.
    /// </summary>
    public static class FeatureVisibility
    {
        public static bool IsVisible(MemberInfo member, IServer server)
        {
            return member.GetCustomAttributes(true).OfType<IFeatureCondition>()
                .All(condition => FeatureManager.Instance.HasFeature(condition, server));
        }
    }
}
