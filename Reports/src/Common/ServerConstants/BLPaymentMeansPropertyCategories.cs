using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the categories of payment means properties: the major and minor details, the
    /// payment means number and the secure id.
    /// </summary>
    public class BLPaymentMeansPropertyCategories
    {
        public BLPaymentMeansPropertyCategories(TPaymentMeansPropertyCategories categories)
        {
            Major = new BLBaseGUID(0, categories.major);
            Minor = new BLBaseGUID(0, categories.minor);
            PmNumber = new BLBaseGUID(0, categories.pmNumber);
            SecureId = new BLBaseGUID(0, categories.secureId);
        }

        public BLBaseGUID Major { get; }
        public BLBaseGUID Minor { get; }
        public BLBaseGUID PmNumber { get; }
        public BLBaseGUID SecureId { get; }
    }
}
