namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A news item: its title, type and text, its status, and when it was created and published.
  /// </summary>
  public class TNews : TIdentifiableTransportObject
  {
    public System.DateTime? creationDate;
    public TGuid newsType;
    public System.DateTime? publicationDate;
    public TGuid status;
    public string text;
    public string title;
  }
}
