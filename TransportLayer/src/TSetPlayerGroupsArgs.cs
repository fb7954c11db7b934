/*
 * Arguments for setting player groups; adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayerGroupsArgs : TBaseTransportObject
  {
  }
}
