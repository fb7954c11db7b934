namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of a promotional code's state: active codes can be used, inactive ones not.
  /// </summary>
  public class TTransactionPromoCodeStatus : TBaseTransportObject
  {
    public int ACTIVE;
    public int INACTIVE;
  }
}
