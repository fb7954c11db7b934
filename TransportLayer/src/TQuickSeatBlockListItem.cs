/*
 * Lists one quick seat block by name, together with its category, status and type ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockListItem : TIdentifiableTransportObject
  {
    public TGuid category;
    public string name;
    public TGuid status;
    public TGuid type;
  }
}
