/*
 * Maps product properties between business and transport objects in the same way as the price
 * converter. Create builds a ClcProductGeneralProperties from the transport amount, and
 * ConvertToTransport builds the transport object from it. Unrecognized subtypes raise a
 * TorsatraException naming the runtime type, so adding a product kind means adding a case to both
 * methods and to GetDescription.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport
{
	public static class ProductPropertiesTransportConverter
	{
		public static ProductGeneralProperties Create(this TProductGeneralProperties properties)
		{
			switch (properties)
			{
				// GetDecimal decodes the transport amount; this is the value that GetDescription
				// later formats for purchase rows.
				case TClcProductGeneralProperties clcProperties:
				{
					return new ClcProductGeneralProperties
					{
						Amount = clcProperties.amount.GetDecimal()
					};
				}

				default:
					{
						throw new TorsatraException($"Unknown product general properties type: {properties.GetType()}");
					}
			}
		}

		public static TProductGeneralProperties ConvertToTransport(
			this ProductGeneralProperties properties)
		{
			switch (properties)
			{
				// This is the inverse of the case in Create: PrepareDecimal encodes the amount for
				// transport.
				case ClcProductGeneralProperties clcProperties:
				{
					return new TClcProductGeneralProperties
					{
						amount = clcProperties.Amount.PrepareDecimal()
					};
				}

				default:
				{
					throw new TorsatraException($"Unknown product general properties type: {properties.GetType()}");
				}
			}
		}
	}
}
