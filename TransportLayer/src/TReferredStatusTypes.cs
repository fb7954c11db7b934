namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the statuses of a referral link.
  /// </summary>
  public class TReferredStatusTypes : TBaseTransportObject
  {
    public int disabled;
    public int enabled;
    public int moved;
  }
}
