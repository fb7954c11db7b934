namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the kinds of link that a message or a banner takes its reader to.
  /// </summary>
  public class TMessageInternalLinkTypes : TBaseTransportObject
  {
    public int tournament;
    public int tournamentSetting;
    public int web;
  }
}
