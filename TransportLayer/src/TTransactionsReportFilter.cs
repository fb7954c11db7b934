/*
 * Criteria of the transactions report as public fields on TReportFilter: lists hold identifiers or
 * faces, masks are plain strings, and shortId is a nullable int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTransactionsReportFilter : TReportFilter
  {
    public TGuid[] currency;
    public string externalId;
    public string[] face;
    public string initiatorAccountMask;
    public TGuid[] operationType;
    public string paymentMeansNumber;
    public TGuid[] paymentSystems;
    public TDateRange reportPeriod;
    public int? shortId;
    public TGuid[] statuses;
    public TGuid trackId;
    public string userLoginMask;
    public TGuid[] userTypes;
  }
}
