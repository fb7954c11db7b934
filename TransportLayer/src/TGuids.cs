namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A list of ids that the server answers with, e.g. the currencies of a payment system.
  /// </summary>
  public class TGuids : TBaseTransportObject
  {
    public TGuid[] guids;
  }
}
