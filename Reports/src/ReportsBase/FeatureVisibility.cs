using System.Collections;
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
            return IsVisible(member.GetCustomAttributes(true), server);
        }

        /// <summary>
        /// The same, from the property's attributes (a property descriptor's).
        /// </summary>
        public static bool IsVisible(IEnumerable attributes, IServer server)
        {
            return attributes.OfType<IFeatureCondition>()
                .All(condition => FeatureManager.Instance.HasFeature(condition, server));
        }
    }
}
