using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// A server call described but not made: the method, its arguments and the types of its
    /// objects.
    /// </summary>
    public class MethodCallInfo
    {
        public MethodCallInfo(MethodId methodId, object[] parameters, params Type[] types)
        {
            MethodId = methodId;
            Parameters = parameters;
            Types = types;
        }

        public MethodId MethodId { get; }

        public object[] Parameters { get; }

        public IReadOnlyList<Type> Types { get; }
    }
}
