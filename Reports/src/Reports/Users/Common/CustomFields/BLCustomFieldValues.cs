/*
 * Builds a guid-to-value lookup from an array of custom field transports. Boolean and enum
 * transports are wrapped in their business types, and any other kind is dropped. The dictionary is
 * filled once in the constructor and exposed as is.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields
{
    internal class BLCustomFieldValues
    {
        public BLCustomFieldValues(TCustomFieldValue[] tValues)
        {
            // For a null or empty array an empty dictionary is created instead, so Values is never
            // null.
            if (!CollectionUtils.IsEmpty(tValues))
            {
                values = new Dictionary<BLBaseGUID, BLCustomFieldValue>(tValues.Length);
                foreach (TCustomFieldValue tValue in tValues)
                {
                    BLCustomFieldValue blValue;
                    if (tValue is TBooleanCustomFieldValue)
                    {
                        blValue = new BLBooleanCustomFieldValue((TBooleanCustomFieldValue) tValue);
                    }
                    else if (tValue is TEnumCustomFieldValue)
                    {
                        blValue = new BLEnumCustomFieldValue((TEnumCustomFieldValue) tValue);
                    }
                    else
                    {
                        // Unknown transport subtypes are skipped silently rather than raising an
                        // error.
                        continue;
                    }
                    // Add throws ArgumentException if two values share a guid, so the array must
                    // hold at most one value per field.
                    values.Add(blValue.Guid, blValue);
                }
            }
            else
            {
                values = new Dictionary<BLBaseGUID, BLCustomFieldValue>();
            }
        }

        public IDictionary<BLBaseGUID, BLCustomFieldValue> Values
        {
            get { return values; }
        }

        private readonly IDictionary<BLBaseGUID, BLCustomFieldValue> values;
    }
}
