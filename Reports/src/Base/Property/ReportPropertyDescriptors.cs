using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// Finds how a report shows a property: the row type's ReportObjectPropertiesDescriptor (the
    /// one of its nearest base type that has one), else a ReportPropertyDescriptor of the value's
    /// type that needs no arguments; both are looked for in the Reports assembly and in the
    /// assembly of the row or value type.
    /// </summary>
    public static class ReportPropertyDescriptors
    {
        private static readonly Dictionary<Assembly, Type[]> types = new Dictionary<Assembly, Type[]>();

        private static readonly Dictionary<Type, IReportObjectPropertiesDescriptor> objectDescriptors = new Dictionary<Type, IReportObjectPropertiesDescriptor>();

        public static IReportObjectPropertiesDescriptor GetObjectDescriptor(Type rowType)
        {
            lock (objectDescriptors)
            {
                if (!objectDescriptors.TryGetValue(rowType, out IReportObjectPropertiesDescriptor descriptor))
                {
                    for (Type type = rowType; type != null && descriptor == null; type = type.BaseType)
                    {
                        Type found = GetTypes(rowType).FirstOrDefault(candidate => typeof(IReportObjectPropertiesDescriptor).IsAssignableFrom(candidate)
                            && candidate.BaseType?.IsGenericType == true && candidate.BaseType.GetGenericArguments()[0] == type);
                        if (found != null)
                        {
                            descriptor = (IReportObjectPropertiesDescriptor)Activator.CreateInstance(found);
                            descriptor.Configure();
                        }
                    }
                    objectDescriptors[rowType] = descriptor;
                }
                return descriptor;
            }
        }

        public static IReportPropertyDescriptor GetPropertyDescriptor(Type rowType, string propertyName, Type valueType)
        {
            IReportPropertyDescriptor descriptor = GetObjectDescriptor(rowType)?.GetPropertyDescriptor(propertyName);
            if (descriptor != null)
                return descriptor;
            Type valueDescriptor = GetTypes(valueType).FirstOrDefault(candidate => candidate.BaseType?.IsGenericType == true
                && candidate.BaseType.GetGenericTypeDefinition() == typeof(ReportPropertyDescriptor<>)
                && candidate.BaseType.GetGenericArguments()[0] == valueType);
            return valueDescriptor == null ? null : (IReportPropertyDescriptor)Activator.CreateInstance(valueDescriptor);
        }

        /// <summary>
        /// The classes with a constructor without arguments of the Reports assembly and of the
        /// type's assembly.
        /// </summary>
        private static IEnumerable<Type> GetTypes(Type type)
        {
            lock (types)
            {
                return new[] { typeof(ReportPropertyDescriptors).Assembly, type.Assembly }.Distinct().SelectMany(assembly =>
                {
                    if (!types.TryGetValue(assembly, out Type[] found))
                        types[assembly] = found = AssemblyTypes.GetLoadableTypes(assembly, candidate => !candidate.IsAbstract
                                && !candidate.ContainsGenericParameters && candidate.GetConstructor(Type.EmptyTypes) != null
                                && (typeof(IReportObjectPropertiesDescriptor).IsAssignableFrom(candidate) || typeof(IReportPropertyDescriptor).IsAssignableFrom(candidate)))
                            .ToArray();
                    return found;
                }).ToList();
            }
        }
    }
}
