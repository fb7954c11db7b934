/*
 * Holds two independent TGuid arrays, player groups and players, in the same shape as
 * TExcludeToPlayerGroupsArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIncludeToPlayerGroupsArgs : TBaseTransportObject
  {
    public TGuid[] playerGroupGuids;
    public TGuid[] playersGuids;
  }
}
