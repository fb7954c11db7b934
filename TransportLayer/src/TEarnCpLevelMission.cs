/*
 * Declares TEarnCpLevelMission, which adds nothing to TAbstractMission.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEarnCpLevelMission : TAbstractMission
  {
  }
}
