namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The kinds of top players filters, sent with the constants; no file names its ids, so it
  /// carries none.
  /// </summary>
  public class TTopPlayersFilterTypes : TBaseTransportObject
  {
  }
}
