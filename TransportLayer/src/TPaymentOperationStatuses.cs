namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the statuses of payment operations: transactions, deposits and withdrawals (the low
  /// part of their ids).
  /// </summary>
  public class TPaymentOperationStatuses : TBaseTransportObject
  {
    public int approved;
    public int failed;
    public int locked;
    public int pending;
    public int started;
  }
}
