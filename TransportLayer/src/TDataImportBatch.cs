/*
 * Records one import batch: admin, comment, nullable date, and total, succeeded and failed item
 * counts that nothing here reconciles.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDataImportBatch : TIdentifiableTransportObject
  {
    public TAdminLogin admin;
    public string comment;
    public System.DateTime? date;
    public int failedItemsNumber;
    public int succeededItemsNumber;
    public int totalItemsNumber;
  }
}
