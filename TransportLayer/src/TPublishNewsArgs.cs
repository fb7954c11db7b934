namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The news items to publish and the date they are published on.
  /// </summary>
  public class TPublishNewsArgs : TBaseTransportObject
  {
    public TGuid[] ids;
    public System.DateTime? publicationDate;
  }
}
