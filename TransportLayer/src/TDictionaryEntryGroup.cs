/*
 * Groups dictionary entry ids under a group id. TSessionData holds several lists of these groups.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "DictionaryEntryGroup")]
  public class TDictionaryEntryGroup : TBaseTransportObject
  {
    [TField(name = "entryIds", type = FieldType.Xsi)]
    public TGuid[] entryIds;

    [TField(name = "groupId", type = FieldType.Xsi)]
    public TGuid groupId;
  }
}
