/*
 * Declares TEarnCompPointsMission, which adds nothing to TAbstractMission.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEarnCompPointsMission : TAbstractMission
  {
  }
}
