/*
 * Declares no members over TAbstractMission, so only the type itself differs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWinHandsAgainstCombinationMission : TAbstractMission
  {
  }
}
