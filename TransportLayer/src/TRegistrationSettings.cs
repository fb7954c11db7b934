/*
 * Registration and login settings for a set of faces: email activation and confirmation, password
 * rules, failed-login handling, phone verification texts, per-field rules, and avatar packs for
 * new players. Only avatarsPacksForNewPlayers and passwordStrengthThreshold are optional.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [IsReadOnlyForAdministrator]
  [TClass(name = "RegistrationSettings")]
  public class TRegistrationSettings : TIdentifiableTransportObject
  {
    [TOptionalField]
    [TField(name = "avatarsPacksForNewPlayers", type = FieldType.Xsi)]
    public TAvatarsPackComboItem[] avatarsPacksForNewPlayers;

    /// <summary>
    /// These three failed-login fields, plus faces, also appear in TFailedLoginSettings, which can
    /// refer back to a registration settings record.
    /// </summary>
    [TField(name = "declineLoginPeriod", type = FieldType.Xsi)]
    public int declineLoginPeriod;

    [TField(name = "emailActivation", type = FieldType.Xsi)]
    public bool emailActivation;

    [TField(name = "emailConfirmation", type = FieldType.Xsi)]
    public bool emailConfirmation;

    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "failedLoginAction", type = FieldType.Xsi)]
    public TGuid failedLoginAction;

    [TField(name = "failedLoginThreshold", type = FieldType.Xsi)]
    public int failedLoginThreshold;

    [TField(name = "fields", type = FieldType.Xsi)]
    public TRegistrationField[] fields;

    /// <summary>
    /// A plain int, so it holds 0 on a new instance.
    /// </summary>
    [TField(name = "minPasswdLength", type = FieldType.Xsi)]
    public int minPasswdLength;

    [TOptionalField]
    [TField(name = "passwordStrengthThreshold", type = FieldType.Xsi)]
    public TGuid passwordStrengthThreshold;

    [TField(name = "phoneVerification", type = FieldType.Xsi)]
    public bool phoneVerification;

    /// <summary>
    /// Lists of TSmsLocalizedText, each entry with its own language, template id and text. Existing
    /// players and new players get separate lists.
    /// </summary>
    [TField(name = "phoneVerificationMessageForExistingPlayers", type = FieldType.Xsi)]
    public TSmsLocalizedText[] phoneVerificationMessageForExistingPlayers;

    [TField(name = "phoneVerificationMessageForNewPlayers", type = FieldType.Xsi)]
    public TSmsLocalizedText[] phoneVerificationMessageForNewPlayers;

    [TField(name = "smsTemplateParameters", type = FieldType.Xsi)]
    public string[] smsTemplateParameters;
  }
}
