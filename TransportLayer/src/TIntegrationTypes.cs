namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Ids of the ways a remote system is integrated (DYID_INTEGRATION_TYPES).
  /// </summary>
  public class TIntegrationTypes : TBaseTransportObject
  {
    public int cgSlave3;
  }
}
