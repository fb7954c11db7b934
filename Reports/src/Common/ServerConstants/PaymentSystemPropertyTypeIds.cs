using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids for payment system property types
    /// </summary>
    public class PaymentSystemPropertyTypeIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PaymentSystemPropertyTypeIds(TPaymentSystemPropertyTypes propertyTypes)
        {
            // Each property type id is wrapped with the same 0L first argument, so a comparison
            // against a record's type depends only on the server value.
            ComboBox = new BLBaseGUID(0L, propertyTypes.COMBOBOX);
            MultilineString = new BLBaseGUID(0L, propertyTypes.MULTILINE_STRING);
            Order = new BLBaseGUID(0L, propertyTypes.ORDER);
            // String is a property name here and shadows the System.String alias inside this class
            // only through member access.
            String = new BLBaseGUID(0L, propertyTypes.STRING);
        }

        /// <summary>
        /// Dropdown list.
        /// </summary>
        public BLBaseGUID ComboBox {get;}
        
        /// <summary>
        ///  Multiline string.
        /// </summary>
        public BLBaseGUID MultilineString {get;}
        
        /// <summary>
        /// Order.
        /// </summary>
        public BLBaseGUID Order {get;}
        
        /// <summary>
        /// String.
        /// </summary>
        public BLBaseGUID String {get;}
    }
}
