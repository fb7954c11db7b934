namespace Com.Torsatra.ServiceManager.CommManagers {
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Com.Torsatra.ServiceManager.General;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Calls a MethodId on the server: the service of its ServiceType, the method of its Id, with
    /// the session id ahead of the arguments.
    /// </summary>
    public class MethodCaller {

        private readonly IDictionary<ServiceType, IWebService> services;

        /// <summary>
        /// The three services of the server at url (scheme, host and port).
        /// </summary>
        public MethodCaller(string url)
            : this(new Dictionary<ServiceType, IWebService> {
                { ServiceType.Connection, new ConnectionManagerService(url) },
                { ServiceType.Dictionary, new DictionaryManagerService(url) },
                { ServiceType.Report, new CasinoManagerService(url) }
            }) {
        }

        public MethodCaller(IDictionary<ServiceType, IWebService> services) {
            this.services = services;
        }

        public IWebService GetService(ServiceType serviceType) {
            IWebService service;
            if (!services.TryGetValue(serviceType, out service))
                throw new TorsatraException("No service for " + serviceType);
            return service;
        }

        /// <summary>
        /// The result comes back as TReturnObjects: as the server sent it, or holding the one
        /// transport object or the array of them that the method returns (none for null).
        /// </summary>
        public async Task<TReturnObjects> Call(MethodId methodId, string sessionId, params object[] args) {
            var paramList = new object[args.Length + 1];
            paramList[0] = sessionId;
            args.CopyTo(paramList, 1);
            var result = await GetService(methodId.ServiceType).Call(methodId.Id, paramList).ConfigureAwait(false);
            return ToReturnObjects(methodId, result);
        }

        private static TReturnObjects ToReturnObjects(MethodId methodId, object result) {
            if (result == null)
                return new TReturnObjects { objects = new TBaseTransportObject[0] };
            var returnObjects = result as TReturnObjects;
            if (returnObjects != null)
                return returnObjects;
            var transportObject = result as TBaseTransportObject;
            if (transportObject != null)
                return new TReturnObjects { objects = new[] { transportObject } };
            var array = result as IEnumerable;
            if (array != null && result.GetType().IsArray && array.Cast<object>().All(o => o is TBaseTransportObject))
                return new TReturnObjects { objects = array.Cast<TBaseTransportObject>().ToArray() };
            throw new TorsatraException(methodId + " returned " + result.GetType().Name + ", not transport objects");
        }
    }
}
