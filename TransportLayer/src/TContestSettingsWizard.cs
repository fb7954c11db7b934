/*
 * Holds the settings that define a contest type: localized names and descriptions, faces,
 * schedule, game and player filter rules, prize options and limits, priority and visibility.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestSettingsWizard : TIdentifiableTransportObject
  {
    public bool automaticPrizePayment;
    public string[] availableOnFace;
    public TMoney cashDropJackpotAmount;
    public bool closeOnInstantPrizesLimitReached;
    public TGuid contestType;
    public TMoney convertedTotalPaid;
    public TCurrentContest currentContest;
    public TLocalizedString[] descriptions;
    public TGuid gamesFilterRuleGuid;
    public bool hasContests;
    public bool hiddenContests;
    /// <summary>
    /// A single bonus setting, distinct from the instantPrizes flag below despite the similar name.
    /// </summary>
    public TAbstractBonusSetting instantPrize;
    public bool instantPrizes;
    public int? instantPrizesCountPerPlayerLimit;
    public int? instantPrizesCountTotalLimit;
    public TLocalizedString[] names;
    /// <summary>
    /// Typed as the base transport object, so any subtype, such as TCashDropParameters, fits; check
    /// its runtime type.
    /// </summary>
    public TBaseTransportObject parameters;
    public TMoney payoutLimit;
    public TGuid paytableTemplateId;
    public TGuid playersFilterRuleGuid;
    public int priority;
    public bool registrationRequired;
    public TBaseSchedule schedule;
    /// <summary>
    /// A plain int paired with the TGuid period type on the next line.
    /// </summary>
    public int showInactiveContestsPeriod;
    public TGuid showInactiveContestsPeriodType;
    public TGuid status;
    public bool visibleOnlyByPlayerFilter;
  }
}
