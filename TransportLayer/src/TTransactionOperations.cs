namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the cashier operations that a transaction carries out (the low part of their ids).
  /// </summary>
  public class TTransactionOperations : TBaseTransportObject
  {
    public int deposit;
    public int withdrawal;
  }
}
