/*
 * Mission subtype of TAbstractMission that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGetSpecificCombinationMission : TAbstractMission
  {
  }
}
