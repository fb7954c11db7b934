/*
 * Carries the guids of the avatar packs to set as predefined.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SetPredefinedAvatarsSettingsArgs")]
  public class TSetPredefinedAvatarsSettingsArgs : TBaseTransportObject
  {
    [TField(name = "packIds", type = FieldType.Xsi)]
    public TGuid[] packIds;
  }
}
