using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Picks the shown properties of a row or filter type: those with a display text or a category, in the
    /// order of the type's GetOrderProperties when it lists them (then only the listed ones),
    /// without those whose features are off on the server or whose permission the admin lacks.
    /// </summary>
    public static class ReportProperties
    {
        private const BindingFlags PUBLIC = BindingFlags.Instance | BindingFlags.Public;

        /// <summary>
        /// The columns of the rows of this type.
        /// </summary>
        public static IReadOnlyList<ReportProperty> GetColumns(Type rowType, IServer server, object row = null)
        {
            return GetProperties(rowType, row, server, property => true);
        }

        /// <summary>
        /// The fields of this filter type that the filter editor shows (those in the filter category).
        /// </summary>
        public static IReadOnlyList<ReportProperty> GetFilterFields(Type filterType, IServer server, object filter = null)
        {
            return GetProperties(filterType, filter, server, property => property.GetCustomAttribute<FilterCategoryAttribute>() != null);
        }

        private static IReadOnlyList<ReportProperty> GetProperties(Type type, object instance, IServer server, Func<PropertyInfo, bool> shown)
        {
            Dictionary<string, PropertyInfo> properties = type.GetProperties(PUBLIC)
                .Where(property => property.GetIndexParameters().Length == 0
                                   && (property.GetCustomAttribute<DisplayNameAttribute>() != null
                                       || property.GetCustomAttribute<CategoryAttribute>() != null)
                                   && shown(property))
                .GroupBy(property => property.Name)
                .ToDictionary(group => group.Key, group => group.First());
            string[] order = GetOrderProperties(type, instance);
            IEnumerable<PropertyInfo> ordered = order.Length == 0
                ? properties.Values.OrderBy(property => property.MetadataToken)
                : order.Where(properties.ContainsKey).Distinct().Select(name => properties[name]);
            return ordered.Where(property => FeatureVisibility.IsVisible(property, server)
                                             && IsPermitted(property.GetCustomAttribute<AdminPermission>(), server))
                .Select(property => new ReportProperty(property, type))
                .ToList();
        }

        private static bool IsPermitted(AdminPermission permission, IServer server)
        {
            return permission == null || permission.Permissions.All(name => PermissionsUtils.Check(name, server));
        }

        /// <summary>
        /// The GetOrderProperties of the instance, or of one built without a constructor when
        /// there is none yet (the order rarely depends on the state); empty when the type has none.
        /// </summary>
        public static string[] GetOrderProperties(Type type, object instance = null)
        {
            MethodInfo method = type.GetMethod("GetOrderProperties", PUBLIC, null, Type.EmptyTypes, null);
            if (method == null || type.IsAbstract)
                return new string[0];
            try
            {
                return (string[])method.Invoke(instance ?? FormatterServices.GetUninitializedObject(type), null) ?? new string[0];
            }
            catch (TargetInvocationException)
            {
                // An order that needs the object's state is not known from the type.
                return new string[0];
            }
        }
    }
}
