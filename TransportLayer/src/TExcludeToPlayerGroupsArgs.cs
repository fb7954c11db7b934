/*
 * Holds two independent TGuid arrays, player groups and players, in the same shape as
 * TIncludeToPlayerGroupsArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TExcludeToPlayerGroupsArgs : TBaseTransportObject
  {
    public TGuid[] playerGroupGuids;
    public TGuid[] playersGuids;
  }
}
