/*
 * Converts price properties between the business and transport types in both directions, with one
 * switch case per concrete subtype. Create reads a transport object into a
 * DiaPriceGeneralProperties, and ConvertToTransport writes one back. Any other subtype raises a
 * TorsatraException that names its runtime type, so a new price kind needs a case in both methods.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport
{
	internal static class PricePropertiesTransportConverter
	{
		public static PriceGeneralProperties Create(this TPriceGeneralProperties properties)
		{
			switch (properties)
			{
				case TDiaPriceGeneralProperties diaProperties:
				{
					// The transport amount is decoded with GetDecimal, the counterpart of the
					// PrepareDecimal call in ConvertToTransport.
					return new DiaPriceGeneralProperties
					{
						Amount = diaProperties.amount.GetDecimal()
					};
				}

				default:
				{
					throw new TorsatraException($"Unknown price general properties type: {properties.GetType()}");
				}
			}
		}

		public static TPriceGeneralProperties ConvertToTransport(this PriceGeneralProperties properties)
		{
			switch (properties)
			{
				// A type pattern also matches subclasses, so anything derived from
				// DiaPriceGeneralProperties goes out as a plain TDiaPriceGeneralProperties
				// carrying only the amount.
				case DiaPriceGeneralProperties diaProperties:
				{
					return new TDiaPriceGeneralProperties
					{
						amount = diaProperties.Amount.PrepareDecimal()
					};
				}

				default:
				{
					throw new TorsatraException($"Unknown price general properties type: {properties.GetType()}");
				}
			}
		}
	}
}
