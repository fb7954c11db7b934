namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAddContestParticipantArgs : TBaseTransportObject
  {
  }
}
