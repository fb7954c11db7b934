/*
 * Holds report-wide defaults read from a transport options object: the default country, language,
 * currency, wallet and face name, plus the identifiers of the notification templates. The
 * constructor converts each identifier with TLConverterBase.GetBaseGUID. It builds a
 * DowngradeLevelRule only when the transport carries one, using a converter seeded from the server
 * constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common;

public class BLOptions
{
    public BLBaseGUID DefaultCountryId { get; }
    public BLBaseGUID DefaultLanguageId { get; }
    public BLBaseGUID DefaultCurrencyId { get; }
    public BLBaseGUID DefaultWalletId { get; }
    public string DefaultFaceName { get; }
    public BLBaseGUID ResetPlayerPasswordTemplateId { get; }
    public BLBaseGUID ResetWebmasterPasswordTemplateId { get; }
    public BLBaseGUID ResetAgentPasswordTemplateId { get; }
    public BLBaseGUID PlayerEmailConfirmationExistingPlayerTemplateId { get; }
    public BLBaseGUID PlayerEmailConfirmationNewPlayerTemplateId { get; }
    public BLBaseGUID PlayerCpLevelChangeTemplateId { get; }
    public BLBaseGUID PlayerLockedTemplateId { get; }
    public BLBaseGUID PlayerPasswordChangedTemplateId { get; }
    public BLBaseGUID TournamentParticipationReminderTemplateId { get; }
    /// <summary>
    /// Stays at its type's default when the transport options carry no downgrade rule.
    /// </summary>
    public DowngradeLevelRule DowngradeLevelRule { get; }

    public BLOptions(TOptions transport, BLConstants constants)
    {
        // Each identifier below goes through the same converter, so all defaults and template ids
        // share one BLBaseGUID form.
        this.DefaultCountryId = TLConverterBase.GetBaseGUID(transport.defaultCountryId);
        this.DefaultLanguageId = TLConverterBase.GetBaseGUID(transport.defaultLanguageId);
        this.DefaultCurrencyId = TLConverterBase.GetBaseGUID(transport.defaultCurencyId);
        this.DefaultWalletId = TLConverterBase.GetBaseGUID(transport.defaultWalletId);
        // The face name is copied as a plain string and is not converted.
        this.DefaultFaceName = transport.defaultFaceName;
        this.ResetPlayerPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetPlayerPasswordTemplateId);
        this.ResetWebmasterPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetWebmasterPasswordTemplateId);
        this.ResetAgentPasswordTemplateId = TLConverterBase.GetBaseGUID(transport.resetAgentPasswordTemplateId);
        this.PlayerEmailConfirmationExistingPlayerTemplateId = TLConverterBase.GetBaseGUID(transport.playerEmailConfirmationExistingPlayerTemplateId);
        this.PlayerEmailConfirmationNewPlayerTemplateId = TLConverterBase.GetBaseGUID(transport.playerEmailConfirmationNewPlayerTemplateId);
        this.PlayerLockedTemplateId = TLConverterBase.GetBaseGUID(transport.playerLockedTemplateId);
        this.PlayerPasswordChangedTemplateId = TLConverterBase.GetBaseGUID(transport.playerPasswordChangedTemplateId);
        this.PlayerCpLevelChangeTemplateId = TLConverterBase.GetBaseGUID(transport.playerCpLevelChangeTemplateId);
        this.TournamentParticipationReminderTemplateId = TLConverterBase.GetBaseGUID(transport.tournamentParticipationReminderTemplateId);
        // With no downgrade rule, constants is never read, so the rest of the options still load
        // when constants is null.
        if (transport.downgradeLevelRule != null)
        {
            // The converter takes its identifiers from constants.DowngradeLevelRuleId, so the
            // resulting rule depends on those constants as well as on the transport value.
            DowngradeLevelRuleEnumConverter converter = new(constants.DowngradeLevelRuleId);
            this.DowngradeLevelRule = converter.CreateEnum(transport.downgradeLevelRule);
        }
    }
}
