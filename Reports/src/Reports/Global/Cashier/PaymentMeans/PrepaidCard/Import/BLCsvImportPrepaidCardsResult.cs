/*
 * Wraps the server's answer to a prepaid card CSV import: the imported count taken from the
 * transport, and a validation result built from the transport's validation part together with the
 * given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
	class BLCsvImportPrepaidCardsResult
	{
		private readonly int count;
		public int Count => count;

		private readonly BLCsvValidationResult validationResult;
		public BLCsvValidationResult ValidationResult => validationResult;

		private BLCsvImportPrepaidCardsResult(TCsvImportPrepaidCardsResult transport, IServer server)
		{
			count = transport.count;

			validationResult = new BLCsvValidationResult(transport.validationResult, server);
		}
	}
}
