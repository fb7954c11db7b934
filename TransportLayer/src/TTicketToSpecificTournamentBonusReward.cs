/*
 * Bonus reward of a ticket to a specific tournament, carrying that tournament's caption data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketToSpecificTournamentBonusReward")]
  public class TTicketToSpecificTournamentBonusReward : TBonusReward
  {
    [TField(name = "tournamentCaption", type = FieldType.Xsi)]
    public TTournamentCaptionData tournamentCaption;
  }
}
