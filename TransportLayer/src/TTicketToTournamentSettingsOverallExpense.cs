/*
 * Overall expense row for tickets to tournament settings: a TMoney amount and the settings
 * caption.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketToTournamentSettingsOverallExpense")]
  public class TTicketToTournamentSettingsOverallExpense : TAbstractPromoBonusOverallExpenseRow
  {
    [TField(name = "amount", type = FieldType.Xsi)]
    public TMoney amount;

    [TField(name = "caption", type = FieldType.Xsi)]
    public TTournamentSettingsCaptionData caption;
  }
}
