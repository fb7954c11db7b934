namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TInternalLink : TIdentifiableTransportObject
  {
    /// <summary>
    /// The tournament or tournament setting linked to, for those kinds of link.
    /// </summary>
    public TGuid objectId;
    public TGuid type;
    public string url;
  }
}
