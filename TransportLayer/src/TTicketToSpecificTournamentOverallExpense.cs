/*
 * Overall expense row for tickets to one specific tournament: a TMoney amount and the tournament
 * caption.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketToSpecificTournamentOverallExpense")]
  public class TTicketToSpecificTournamentOverallExpense : TAbstractPromoBonusOverallExpenseRow
  {
    [TField(name = "amount", type = FieldType.Xsi)]
    public TMoney amount;

    [TField(name = "caption", type = FieldType.Xsi)]
    public TTournamentCaptionData caption;
  }
}
