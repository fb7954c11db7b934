using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Container of product types.
    /// </summary>
    public class ProductTypeIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProductTypeIds(TProductTypes transport)
        {
            // Clc and Dia are the only product types wrapped here, each taken from its own
            // transport field.
            Clc = new BLBaseGUID(0L, transport.CLC);
            Dia = new BLBaseGUID(0L, transport.DIA);
        }

        /// <summary>
        /// Id of clc product type.
        /// </summary>
        public BLBaseGUID Clc { get; }

        /// <summary>
        /// Id of dia product type.
        /// </summary>
        public BLBaseGUID Dia { get; }
    }
}
