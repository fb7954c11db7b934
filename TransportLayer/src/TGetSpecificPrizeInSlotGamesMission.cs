/*
 * Derives from TBaseTransportObject rather than TAbstractMission, so it cannot be stored in a
 * TAbstractMission array such as TMbParameters.missions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGetSpecificPrizeInSlotGamesMission : TBaseTransportObject
  {
  }
}
