/*
 * Arguments for uploading a filter: its guid, its type, and the items as plain strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "UploadFilterArgs")]
  public class TUploadFilterArgs : TBaseTransportObject
  {
    [TField(name = "filterGuid", type = FieldType.Xsi)]
    public TGuid filterGuid;

    [TField(name = "filterType", type = FieldType.Xsi)]
    public TGuid filterType;

    [TField(name = "items", type = FieldType.Xsi)]
    public string[] items;
  }
}
