/*
 * Keeps Json.NET type names short. Writing drops the assembly and namespace, and reading resolves
 * any bare name inside the assembly and namespace of TBaseTransportObject.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class SerializationBinder : DefaultSerializationBinder
    {
        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = null;
            typeName = serializedType.Name;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            var myTransportType = typeof(TBaseTransportObject);
            assemblyName = myTransportType.Assembly.FullName;
            // For example, a "$type" of "TFoo" is looked up as that namespace followed by ".TFoo".
            typeName     = myTransportType.Namespace + "." + typeName;
            return base.BindToType(assemblyName, typeName);
        }
    }
}
