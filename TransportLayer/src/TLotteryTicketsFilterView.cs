/*
 * Mirrors TLotteryTicketsFilter, keeping all three criteria required and adding an optional
 * contestName beside contestGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "LotteryTicketsFilterView")]
  public class TLotteryTicketsFilterView : TReportFilterView
  {
    [TField(name = "contestGuid", type = FieldType.Xsi)]
    public TGuid contestGuid;

    /// <summary>
    /// Optional, so a view can carry the contest by its guid alone.
    /// </summary>
    [TOptionalField]
    [TField(name = "contestName", type = FieldType.Xsi)]
    public string contestName;

    [TField(name = "issueDate", type = FieldType.Xsi)]
    public TDateRange issueDate;

    [TField(name = "number", type = FieldType.Xsi)]
    public TIntRange number;
  }
}
