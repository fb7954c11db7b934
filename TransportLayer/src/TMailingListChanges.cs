namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The mailing list records named by ids get the selection.
  /// </summary>
  public class TMailingListChanges : TBaseTransportObject
  {
    public TGuid[] ids;
    public bool selection;
  }
}
