namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the processing statuses of manual payments, such as withdrawals by check (the low
  /// part of their ids).
  /// </summary>
  public class TPaymentProcessingStatuses : TBaseTransportObject
  {
    public int deleted;
    public int processed;
    public int unprocessed;
  }
}
