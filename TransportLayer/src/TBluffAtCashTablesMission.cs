/*
 * Declares TBluffAtCashTablesMission, which adds nothing to TAbstractMission.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBluffAtCashTablesMission : TAbstractMission
  {
  }
}
