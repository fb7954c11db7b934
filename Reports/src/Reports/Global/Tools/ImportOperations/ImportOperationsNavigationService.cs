using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
    /// <summary>
    /// The way to the import operations tool: operations of a CSV file checked by the server and
    /// imported with a comment.
    /// </summary>
    internal class ImportOperationsNavigationService
    {
        private readonly IServer server;

        public ImportOperationsNavigationService(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Opens the tool's window, modeless.
        /// </summary>
        public void Show()
        {
            new ImportOperationsForm(server).Show();
        }
    }
}
