/*
 * An access rule for one user type and access area: a name, a rule code, a status, a flag for
 * whether it depends on the user session, optional per-language denial messages, and an optional
 * last-change stamp. TUserAccessRuleCheckResult reports a rule's outcome by id and name.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "UserAccessRule")]
  public class TUserAccessRule : TIdentifiableTransportObject
  {
    [TField(name = "accessArea", type = FieldType.Xsi)]
    public TGuid accessArea;

    [TOptionalField]
    [TField(name = "denialMessages", type = FieldType.Xsi)]
    public TUserAccessRuleDenialMessage[] denialMessages;

    /// <summary>
    /// The three last-change fields are optional and independent; nothing here requires them to be
    /// set together.
    /// </summary>
    [TOptionalField]
    [TField(name = "lastChangedDate", type = FieldType.Xsi)]
    public DateTime? lastChangedDate;

    [TOptionalField]
    [TField(name = "lastChangerId", type = FieldType.Xsi)]
    public TGuid lastChangerId;

    [TOptionalField]
    [TField(name = "lastChangerLogin", type = FieldType.Xsi)]
    public string lastChangerLogin;

    [TField(name = "name", type = FieldType.Xsi)]
    public string name;

    [TField(name = "ruleCode", type = FieldType.Xsi)]
    public string ruleCode;

    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid status;

    [TField(name = "userSessionDependent", type = FieldType.Xsi)]
    public bool userSessionDependent;

    [TField(name = "userType", type = FieldType.Xsi)]
    public TGuid userType;
  }
}
