using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Picks the shown properties of a row or filter type: those with a display text, in the
    /// order of the type's GetOrderProperties when it lists them (then only the listed ones), and
    /// without those whose features are off on the server.
    /// </summary>
    public static class ReportProperties
    {
        private const BindingFlags PUBLIC = BindingFlags.Instance | BindingFlags.Public;

        /// <summary>
        /// The columns of the rows of this type.
        /// </summary>
        public static IReadOnlyList<ReportProperty> GetColumns(Type rowType, IServer server)
        {
            return GetProperties(rowType, server, property => true);
        }

        /// <summary>
        /// The fields of this filter type that the filter editor shows (those in the filter category).
        /// </summary>
        public static IReadOnlyList<ReportProperty> GetFilterFields(Type filterType, IServer server)
        {
            return GetProperties(filterType, server, property => property.GetCustomAttribute<FilterCategoryAttribute>() != null);
        }

        private static IReadOnlyList<ReportProperty> GetProperties(Type type, IServer server, Func<PropertyInfo, bool> shown)
        {
            Dictionary<string, PropertyInfo> properties = type.GetProperties(PUBLIC)
                .Where(property => property.GetIndexParameters().Length == 0
                                   && property.GetCustomAttribute<DisplayNameAttribute>() != null
                                   && shown(property))
                .GroupBy(property => property.Name)
                .ToDictionary(group => group.Key, group => group.First());
            string[] order = GetOrderProperties(type);
            IEnumerable<PropertyInfo> ordered = order.Length == 0
                ? properties.Values.OrderBy(property => property.MetadataToken)
                : order.Where(properties.ContainsKey).Distinct().Select(name => properties[name]);
            return ordered.Where(property => FeatureVisibility.IsVisible(property, server))
                .Select(property => new ReportProperty(property))
                .ToList();
        }

        /// <summary>
        /// The type's GetOrderProperties, read from an instance built without a constructor since
        /// the order depends on the type alone; empty when the type has none.
        /// </summary>
        public static string[] GetOrderProperties(Type type)
        {
            MethodInfo method = type.GetMethod("GetOrderProperties", PUBLIC, null, Type.EmptyTypes, null);
            if (method == null || type.IsAbstract)
                return new string[0];
            object instance = FormatterServices.GetUninitializedObject(type);
            return (string[])method.Invoke(instance, null) ?? new string[0];
        }
    }
}
