namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetContestParticipantPointsArgs : TBaseTransportObject
  {
  }
}
