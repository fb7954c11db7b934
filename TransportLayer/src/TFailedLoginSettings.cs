/*
 * Failed-login settings for a set of faces: a threshold, an action and a decline period.
 * TRegistrationSettings carries the same four fields, and this class can point to one of those
 * records through registrationSettings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "FailedLoginSettings")]
  public class TFailedLoginSettings : TIdentifiableTransportObject
  {
    [TField(name = "declineLoginPeriod", type = FieldType.Xsi)]
    public int declineLoginPeriod;

    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "failedLoginAction", type = FieldType.Xsi)]
    public TGuid failedLoginAction;

    [TField(name = "failedLoginThreshold", type = FieldType.Xsi)]
    public int failedLoginThreshold;

    [TOptionalField]
    [TField(name = "registrationSettings", type = FieldType.Xsi)]
    public TGuid registrationSettings;
  }
}
