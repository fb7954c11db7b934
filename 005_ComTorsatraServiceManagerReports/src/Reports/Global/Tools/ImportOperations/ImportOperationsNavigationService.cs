using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
    /// <summary>
    /// Stand-in for the way to the import operations tool (operations imported from a CSV file,
    /// importOperationsFromCsv): no file holds the tool, and its transports (TCsvImportData,
    /// TCsvValidationResult) carry no fields to build it from, so Show tells the user so.
    /// </summary>
    internal class ImportOperationsNavigationService
    {
        private readonly IServer server;

        public ImportOperationsNavigationService(IServer server)
        {
            this.server = server;
        }

        public void Show()
        {
            MessageHelper.ShowInformationMessage($"The import operations tool of {server.ServerName} is not part of this build.");
        }
    }
}
