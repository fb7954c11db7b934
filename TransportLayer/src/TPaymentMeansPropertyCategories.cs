namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the categories of payment means properties (the low part of their ids).
  /// </summary>
  public class TPaymentMeansPropertyCategories : TBaseTransportObject
  {
    public int major;
    public int minor;
    public int pmNumber;
    public int secureId;
  }
}
