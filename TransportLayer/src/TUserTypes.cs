namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the user types (the low part of their ids).
  /// </summary>
  public class TUserTypes : TBaseTransportObject
  {
    public int admin;
    public int agent;
    public int bot;
    public int player;
    public int webmaster;
  }
}
