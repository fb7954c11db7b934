/*
 * Holds two payment-means limits per player: a maximum count and a flag that forbids duplicates.
 * It copies them field by field from a TPaymentMeansLimits transport and back into a new one.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	public class BLPaymentMeansLimits : ITransportable<TPaymentMeansLimits>
	{
		public long MaxPaymentMeansPerPlayer { get; set; }
		public bool ForbidDuplicatedPaymentMeans { get; set; }

		public BLPaymentMeansLimits() : base() {}

		/// <summary>
		/// Reads the transport's fields directly, so limits must not be null. The callers in this
		/// document check for null before calling it.
		/// </summary>
		public BLPaymentMeansLimits(TPaymentMeansLimits limits) : base()
		{
			ForbidDuplicatedPaymentMeans = limits.forbidDuplicatedPaymentMeans;
			MaxPaymentMeansPerPlayer = limits.maxPaymentMeansPerPlayer;
		}

		public TPaymentMeansLimits CreateTransport()
		{
			return new TPaymentMeansLimits() {
					forbidDuplicatedPaymentMeans = ForbidDuplicatedPaymentMeans,
					maxPaymentMeansPerPlayer = MaxPaymentMeansPerPlayer
			};
		}
	}
}
