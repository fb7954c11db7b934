/*
 * Applies one bonus adjustment, with a comment, to every listed player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerBonusAdjustmentArgs : TBaseTransportObject
  {
    public TMoney adjustment;
    public string comment;
    public TGuid[] playerGuids;
  }
}
