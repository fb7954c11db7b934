/*
 * Identifiable settings pack type that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPredefinedAvatarsSettingsPack : TIdentifiableTransportObject
  {
  }
}
