namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the statuses of payment means (the low part of their ids).
  /// </summary>
  public class TPaymentMeanStatuses : TBaseTransportObject
  {
    public int active;
    public int deleted;
  }
}
