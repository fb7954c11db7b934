/*
 * Lottery ticket report criteria: one contest, an issue date range and a ticket number range, all
 * required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "LotteryTicketsFilter")]
  public class TLotteryTicketsFilter : TReportFilter
  {
    [TField(name = "contestGuid", type = FieldType.Xsi)]
    public TGuid contestGuid;

    [TField(name = "issueDate", type = FieldType.Xsi)]
    public TDateRange issueDate;

    [TField(name = "number", type = FieldType.Xsi)]
    public TIntRange number;
  }
}
