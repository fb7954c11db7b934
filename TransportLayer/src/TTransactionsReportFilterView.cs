/*
 * View-side counterpart of the transactions report filter. It holds the same criteria under plural
 * list names, plus one bool beside each list, named "all" followed by that list's name. These
 * flags cover currencies, faces, operation types, payment systems, statuses and user types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTransactionsReportFilterView : TReportFilterView
  {
    public bool allCurrencies;
    public bool allFaces;
    public bool allOperationTypes;
    public bool allPaymentSystems;
    public bool allStatuses;
    public bool allUserTypes;
    public TGuid[] currencies;
    public string externalId;
    public string[] faces;
    public string initiatorAccountMask;
    public TGuid[] operationTypes;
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
