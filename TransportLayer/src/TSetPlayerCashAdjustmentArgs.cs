/*
 * Applies one cash adjustment, with a comment, to every listed player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerCashAdjustmentArgs : TBaseTransportObject
  {
    public TMoney adjustment;
    public string comment;
    public TGuid[] playerGuids;
  }
}
