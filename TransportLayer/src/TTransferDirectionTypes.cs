namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the directions of a transfer between an agent and a user it refers.
  /// </summary>
  public class TTransferDirectionTypes : TBaseTransportObject
  {
    public int incoming;
    public int outgoing;
  }
}
