/*
 * A mission transport type that adds nothing to the fields of TAbstractMission.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccumulateWinningsInCasinoGamesMission : TAbstractMission
  {
  }
}
