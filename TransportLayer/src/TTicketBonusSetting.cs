/*
 * Bonus setting for a ticket tied to tournament settings, chosen by ticketSettingsId with a
 * required settings summary. Unlike TSpecificTicketBonusSetting, its expiration attribute gives no
 * default value. lbpRate defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketBonusSetting")]
  public class TTicketBonusSetting : TAbstractBonusSetting
  {
    [TOptionalField]
    [TField(name = "expiration", type = FieldType.Xsi)]
    public TExpiration expiration;

    [TOptionalField(defaultValue = "false")]
    [TField(name = "lbpRate", type = FieldType.Xsi)]
    public bool lbpRate;

    [TField(name = "settings", type = FieldType.Xsi)]
    public TTournamentSettingsShortInfo settings;

    [TOptionalField]
    [TField(name = "startingStack", type = FieldType.Xsi)]
    public TDecimal startingStack;

    [TField(name = "ticketSettingsId", type = FieldType.Xsi)]
    public TGuid ticketSettingsId;
  }
}
