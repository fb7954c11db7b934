/*
 * Wraps the server's reply to a card-creation request, converting its expiration date, optional
 * file content, nominal price, series and success flag into read-only fields once, in the
 * constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System;

	internal class BLCreatePrepaidCardsResult
	{
		private readonly DateTime expirationDate;

		private readonly BLStoredFileContent fileContent;

		private readonly decimal nominalPrice;

		private readonly string series;

		private readonly bool success;

		/// <summary>
		/// Converts the server's reply once, so every property below is a read-only snapshot of
		/// that reply.
		/// </summary>
		protected BLCreatePrepaidCardsResult(TCreatePrepaidCardsResult createPrepaidCardsResult, IServer server)
		{
			this.expirationDate = TLConverterBase.GetDateTime(createPrepaidCardsResult.expirationDate);
			// When the reply has no file content, the field stays null and FileContent returns
			// null, so callers must check for null before using it.
			if (createPrepaidCardsResult.fileContent != null)
			{
				this.fileContent = new BLStoredFileContent(createPrepaidCardsResult.fileContent);
			}
			// The nominal price is kept as a plain decimal here, not as Money.
			this.nominalPrice = TLConverter.GetDecimal(createPrepaidCardsResult.nominalPrice);
			this.series = createPrepaidCardsResult.series;
			this.success = createPrepaidCardsResult.success;
		}

		public DateTime ExpirationDate
		{
			get
			{
				return this.expirationDate;
			}
		}

		public BLStoredFileContent FileContent
		{
			get
			{
				return this.fileContent;
			}
		}

		public decimal NominalPrice
		{
			get
			{
				return this.nominalPrice;
			}
		}

		public string Series
		{
			get
			{
				return this.series;
			}
		}

		public bool Success
		{
			get
			{
				return this.success;
			}
		}
	}
}
