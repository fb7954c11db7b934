using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The ids of the ways a table is shared between the platform's sites.
    /// </summary>
    public class BLSharedTypes
    {
        public BLSharedTypes(TSharedTypes sharedTypes)
        {
            Local = new BLBaseGUID(0, sharedTypes.local);
            Shared = new BLBaseGUID(0, sharedTypes.shared);
        }

        public BLBaseGUID Local { get; }

        public BLBaseGUID Shared { get; }
    }
}
