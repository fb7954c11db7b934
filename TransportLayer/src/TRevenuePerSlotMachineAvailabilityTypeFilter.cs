namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per slot machine availability type report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerSlotMachineAvailabilityTypeFilter")]
  public class TRevenuePerSlotMachineAvailabilityTypeFilter : TReportFilter
  {
  }
}
