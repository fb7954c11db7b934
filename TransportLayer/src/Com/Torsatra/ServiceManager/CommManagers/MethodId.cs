namespace Com.Torsatra.ServiceManager.CommManagers {
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Names one remote operation: the method's wire name and the service that serves it.
    /// </summary>
    public class MethodId {

        public MethodId(string id, ServiceType serviceType) {
            Id = id;
            ServiceType = serviceType;
        }

        /// <summary>
        /// The remote method name, as the service interface spells it.
        /// </summary>
        public string Id { get; }

        public ServiceType ServiceType { get; }

        public override string ToString() {
            return ServiceType + "." + Id;
        }
    }
}
