/*
 * Holds an enum custom field value. The chosen option's integer is stored as the low part of a
 * guid whose high part is zero, and it is converted back to an integer transport.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    internal class BLEnumCustomFieldValue : BLCustomFieldValue
    {
        public BLEnumCustomFieldValue(TEnumCustomFieldValue transport) : base(transport)
        {
            value = new BLBaseGUID(0, transport.value);
        }

        protected override TCustomFieldValue ConverToTransport()
        {
            // Convert.ToInt32 throws OverflowException if Low does not fit in an int.
            return new TEnumCustomFieldValue
            {
                value = Convert.ToInt32(value.Low)
            };
        }

        public BLBaseGUID Value
        {
            get { return value; }
        }

        private readonly BLBaseGUID value;
    }
}
