namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the value types of payment means properties (the low part of their ids).
  /// </summary>
  public class TPaymentMeansPropertyTypes : TBaseTransportObject
  {
    public int date;
  }
}
