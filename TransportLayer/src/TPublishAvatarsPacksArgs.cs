/*
 * Arguments for publishing avatar packs: the pack guids, a required timezone, and an optional
 * archive date as a local date-time.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PublishAvatarsPacksArgs")]
  public class TPublishAvatarsPacksArgs : TBaseTransportObject
  {
    [TOptionalField]
    [TField(name = "archiveDate", type = FieldType.Xsi)]
    public TLocalDateTime archiveDate;

    [TField(name = "guids", type = FieldType.Xsi)]
    public TGuid[] guids;

    [TField(name = "timezone", type = FieldType.Xsi)]
    public TTimezone timezone;
  }
}
