/*
 * Bonus setting for a ticket to one specific tournament, chosen by ticketTournamentId. Its
 * expiration attribute gives the default Stable and its lbpRate attribute the default false.
 * TTicketBonusSetting targets tournament settings instead.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "SpecificTicketBonusSetting")]
  public class TSpecificTicketBonusSetting : TAbstractBonusSetting
  {
    [TOptionalField(defaultValue = "Stable")]
    [TField(name = "expiration", type = FieldType.Xsi)]
    public TExpiration expiration;

    [TOptionalField(defaultValue = "false")]
    [TField(name = "lbpRate", type = FieldType.Xsi)]
    public bool lbpRate;

    /// <summary>
    /// An optional TDecimal reference, null on a new instance.
    /// </summary>
    [TOptionalField]
    [TField(name = "startingStack", type = FieldType.Xsi)]
    public TDecimal startingStack;

    [TField(name = "ticketTournamentId", type = FieldType.Xsi)]
    public TGuid ticketTournamentId;

    [TOptionalField]
    [TField(name = "tournament", type = FieldType.Xsi)]
    public TTournamentShortInfo tournament;
  }
}
