/*
 * Lists a blind structure by name, with an editable flag that defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBlindStructureListItem : TIdentifiableTransportObject
  {
    public bool editable;
    public string name;
  }
}
