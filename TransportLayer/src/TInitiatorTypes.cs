namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the types of an operation's initiator (the low part of their ids).
  /// </summary>
  public class TInitiatorTypes : TBaseTransportObject
  {
    public int admin;
    public int affiliate;
    public int agent;
    public int clan;
    public int player;
  }
}
