/*
 * Holds a low and a high prepaid card number as strings and converts to and from the transport
 * type TPrepaidCardsRange, copying both numbers unchanged in each direction.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common
{
	class BLPrepaidCardsRange : ITransportable<TPrepaidCardsRange>
	{
		private string highCardNumber;
		public string HighCardNumber
		{
			get { return highCardNumber; }
			set { highCardNumber = value; }
		}

		private string lowCardNumber;
		public string LowCardNumber
		{
			get { return lowCardNumber; }
			set { lowCardNumber = value; }
		}

		public BLPrepaidCardsRange()
		{
		}

		public BLPrepaidCardsRange(string lowCardNumber, string highCardNumber)
		{
			this.highCardNumber = highCardNumber;
			this.lowCardNumber = lowCardNumber;
		}

		/// <summary>
		/// Reads the transport's fields directly, so passing a null range throws
		/// NullReferenceException.
		/// </summary>
		public BLPrepaidCardsRange(TPrepaidCardsRange range)
		{
			this.highCardNumber = range.highCardNumber;
			this.lowCardNumber = range.lowCardNumber;
		}

		/// <summary>
		/// Builds a new transport object on each call; because both numbers are plain strings,
		/// nothing here checks that low is below high.
		/// </summary>
		public TPrepaidCardsRange CreateTransport()
		{	
			return new TPrepaidCardsRange()
			{
				highCardNumber = this.highCardNumber,
				lowCardNumber = this.lowCardNumber
			};
		}
	}
}
