/*
 * Holds a nullable boolean custom field value, built either from its transport or from a value and
 * a guid. ConverToTransport turns it back into a boolean transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    internal class BLBooleanCustomFieldValue : BLCustomFieldValue
    {
        public BLBooleanCustomFieldValue(TBooleanCustomFieldValue transport) : base(transport)
        {
            value = transport.value;
        }

        public BLBooleanCustomFieldValue(bool? value, BLBaseGUID guid) :base(guid)
        {
            this.value = value;
        }

        public bool? Value
        {
            get { return value; }
        }

        /// <summary>
        /// A new transport is built on each call, carrying the value unchanged, so null stays null.
        /// </summary>
        protected override TCustomFieldValue ConverToTransport()
        {
            return new TBooleanCustomFieldValue
            {
                value = this.value
            };
        }

        private readonly bool? value;
    }
}
