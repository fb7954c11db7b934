namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the tournament kinds: regular, sit'n'go, windfall and live.
  /// </summary>
  public class TTourneyTypes : TBaseTransportObject
  {
    public int live;
    public int regular;
    public int sitAndGo;
    public int windfall;
  }
}
