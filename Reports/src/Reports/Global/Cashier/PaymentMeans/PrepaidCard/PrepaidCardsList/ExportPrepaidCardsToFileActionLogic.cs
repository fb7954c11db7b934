/*
 * Asks for a CSV target path, requests the prepaid card list as CSV from the server
 * asynchronously, and writes the returned bytes to that path. The path field links Call to the
 * completion callback, so Call must run first, and one instance serves one export.
 */
using System.IO;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class ExportPrepaidCardsToFileActionLogic
    {
        private readonly IServer server;
        /// <summary>
        /// Set in Call and read in the callback.
        /// </summary>
        private string path;

        public ExportPrepaidCardsToFileActionLogic( IServer server )
        {
            this.server = server;
        }

        public void Call()
        {
            path = GUIUtils.ShowSaveCSVFileDialog();
            // A cancelled dialog gives a null or empty path and ends the export before any server
            // call.
            if ( string.IsNullOrEmpty( path ) )
            {
                return;
            }
            SimplifiedServiceCall.AsyncCall( MethodIdCM.EXPORT_PREPAID_CARD_LIST_TO_CSV, server,
                                             new object[]
                                                 {
                                                     new TPrepaidCardListFilter()
                                                 }, ExportToPrepaidCarsFinished );
        }

        private void ExportToPrepaidCarsFinished( object sender, AsyncCallEventArgs eventArgs )
        {
            // A failed call returns silently, without creating a file.
            if ( eventArgs.IsLoaded == false )
            {
                return;
            }
            BLStoredFileContent fileContent = CollectionUtils.GetFirstElement< BLStoredFileContent >( eventArgs.Objects );
            // WriteAllBytes creates the file, or overwrites one already at that path.
            File.WriteAllBytes( path, fileContent.Content );
        }
    }
}
