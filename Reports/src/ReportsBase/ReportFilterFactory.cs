using System;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Creates a report's filter for a server and the selectors of its fields: each selector field
    /// left empty gets a selector built from the field's attribute (the dictionary it lists, the
    /// captions of its two states...).
    /// </summary>
    public static class ReportFilterFactory
    {
        private const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// The filter made for the server, or with no arguments when its type takes none.
        /// </summary>
        public static BLReportBaseFilter CreateFilter(Type filterType, IServer server)
        {
            const BindingFlags constructors = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            ConstructorInfo forServer = filterType.GetConstructor(constructors, null, new[] { typeof(IServer) }, null);
            var filter = (BLReportBaseFilter)(forServer != null
                ? forServer.Invoke(new object[] { server })
                : Activator.CreateInstance(filterType, true));
            if (filter.Server == null)
                filter.Server = server;
            InitSelectors(filter, server);
            return filter;
        }

        /// <summary>
        /// Builds the missing selectors of the object's fields, those whose type takes
        /// SelectorParameters.
        /// </summary>
        public static void InitSelectors(object owner, IServer server)
        {
            for (Type type = owner.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(FIELDS).Where(field => field.GetValue(owner) == null))
                {
                    ConstructorInfo constructor = field.FieldType.GetConstructor(
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(SelectorParameters) }, null);
                    if (constructor == null)
                        continue;
                    Attribute[] attributes = field.GetCustomAttributes().Where(a => !(a is NonSerializedAttribute
                        || a is System.Runtime.CompilerServices.CompilerGeneratedAttribute || a is System.Diagnostics.DebuggerBrowsableAttribute
                        || a.GetType().FullName == "System.Runtime.CompilerServices.NullableAttribute")).ToArray();
                    field.SetValue(owner, constructor.Invoke(new object[] { new SelectorParameters(server, attributes.FirstOrDefault(), attributes) }));
                }
            }
        }
    }
}
