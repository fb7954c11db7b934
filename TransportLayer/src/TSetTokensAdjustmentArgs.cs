/*
 * Applies one tokens adjustment, with a comment, to every listed player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetTokensAdjustmentArgs : TBaseTransportObject
  {
    public TMoney adjustment;
    public string comment;
    public TGuid[] playerGuids;
  }
}
