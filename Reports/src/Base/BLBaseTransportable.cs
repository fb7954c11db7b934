using System;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Arguments of a server call, built on the client and sent as a transport object.
    /// </summary>
    [Serializable]
    public abstract class BLBaseTransportable<T> : ITransportable<T>
    {
        public abstract T CreateTransport();
    }
}
