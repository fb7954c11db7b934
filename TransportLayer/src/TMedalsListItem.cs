/*
 * Medal list entry with name, description, type, weight, active flag and issued count, plus big
 * and small image data as byte arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMedalsListItem : TIdentifiableTransportObject
  {
    public bool active;
    public byte[] bigimageData;
    public string description;
    public int issuedCount;
    public TGuid medalType;
    public string name;
    public byte[] smallimageData;
    public int weight;
  }
}
