/*
 * Identifiable language with a code and a name. TSessionData.languages lists these for a session.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "Language")]
  public class TLanguage : TIdentifiableTransportObject
  {
    [TField(name = "code", type = FieldType.Xsi)]
    public string code;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;
  }
}
