/*
 * System-wide defaults: the country, currency, face name, language and wallet, the downgrade level
 * rule, and the email template ids used for system notifications.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TOptions : TBaseTransportObject
  {
    public TGuid defaultCountryId;
    public TGuid defaultCurencyId;
    public string defaultFaceName;
    public TGuid defaultLanguageId;
    public TGuid defaultWalletId;
    public TGuid downgradeLevelRule;
    /// <summary>
    /// Each field from here to the end holds the TGuid of one email template, one per event, such
    /// as a level change, an email confirmation, a lock, a password change or reset, or a
    /// tournament reminder.
    /// </summary>
    public TGuid playerCpLevelChangeTemplateId;
    public TGuid playerEmailConfirmationExistingPlayerTemplateId;
    public TGuid playerEmailConfirmationNewPlayerTemplateId;
    public TGuid playerLockedTemplateId;
    public TGuid playerPasswordChangedTemplateId;
    public TGuid resetAgentPasswordTemplateId;
    public TGuid resetPlayerPasswordTemplateId;
    public TGuid resetWebmasterPasswordTemplateId;
    public TGuid tournamentParticipationReminderTemplateId;
  }
}
