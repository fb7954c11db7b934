using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Business object of the reports: a server object with a caption for the windows that open it.
    /// </summary>
    [Serializable]
    public class BLBaseSMObject : BLBase
    {
        protected BLBaseSMObject()
        {
        }

        protected BLBaseSMObject(IServer server)
            : base(server)
        {
        }

        protected BLBaseSMObject(TBaseTransportObject transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// Caption of the window or tab that shows this object.
        /// </summary>
        public virtual string GetCaption()
        {
            return GetType().Name;
        }

        /// <summary>
        /// A shallow copy: the copy shares the values of the fields with this object.
        /// </summary>
        public BLBaseSMObject Clone()
        {
            return (BLBaseSMObject)MemberwiseClone();
        }
    }
}
