namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the kinds of bonus history record.
  /// </summary>
  public class TPromoBonusHistoryTypes : TBaseTransportObject
  {
    public int FRAUD;
  }
}
