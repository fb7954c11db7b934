namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the payment systems that the client treats apart (the low part of their ids).
  /// </summary>
  public class TPaymentSystems : TBaseTransportObject
  {
    public int cash;
    public int prepaidCard;
  }
}
