/*
 * Registration rules for one profile field: whether it can be changed, its profile and
 * registration statuses, and the allowed status ranges. Each range appears twice, once plain and
 * once for email confirmation, and all eight fields are required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RegistrationField")]
  public class TRegistrationField : TBaseTransportObject
  {
    [TField(name = "changeable", type = FieldType.Xsi)]
    public bool changeable;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "profileStatus", type = FieldType.Xsi)]
    public TGuid profileStatus;

    [TField(name = "profileStatusesRange", type = FieldType.Xsi)]
    public TGuid[] profileStatusesRange;

    /// <summary>
    /// Kept apart from profileStatusesRange. This class does not choose which of the two applies.
    /// </summary>
    [TField(name = "profileStatusesRangeForEmailConfirmation", type = FieldType.Xsi)]
    public TGuid[] profileStatusesRangeForEmailConfirmation;

    [TField(name = "registrationStatus", type = FieldType.Xsi)]
    public TGuid registrationStatus;

    [TField(name = "registrationStatusesRange", type = FieldType.Xsi)]
    public TGuid[] registrationStatusesRange;

    [TField(name = "registrationStatusesRangeForEmailConfirmation", type = FieldType.Xsi)]
    public TGuid[] registrationStatusesRangeForEmailConfirmation;
  }
}
