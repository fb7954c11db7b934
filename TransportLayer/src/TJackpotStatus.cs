namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The codes of the states of a jackpot.
  /// </summary>
  public class TJackpotStatus : TBaseTransportObject
  {
    public int active;
  }
}
