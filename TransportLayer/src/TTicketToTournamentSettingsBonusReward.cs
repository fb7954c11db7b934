/*
 * Bonus reward of a ticket to tournament settings, carrying the settings caption data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "TicketToTournamentSettingsBonusReward")]
  public class TTicketToTournamentSettingsBonusReward : TBonusReward
  {
    [TField(name = "tournamentSettingsCaption", type = FieldType.Xsi)]
    public TTournamentSettingsCaptionData tournamentSettingsCaption;
  }
}
