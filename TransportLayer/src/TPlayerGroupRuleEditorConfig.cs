/*
 * Condition objects for the player group rule editor. TSessionData holds two instances of this
 * class.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayerGroupRuleEditorConfig")]
  public class TPlayerGroupRuleEditorConfig : TBaseTransportObject
  {
    [TField(name = "objects", type = FieldType.Xsi)]
    public TConditionObject[] objects;
  }
}
