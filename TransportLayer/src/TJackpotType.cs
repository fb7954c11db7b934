namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The codes of the kinds of jackpots.
  /// </summary>
  public class TJackpotType : TBaseTransportObject
  {
    public int badBeat;
  }
}
