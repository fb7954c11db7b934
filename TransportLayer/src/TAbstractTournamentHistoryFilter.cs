namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// History filter of tournament runs; a null field leaves that criterion out.
  /// </summary>
  public class TAbstractTournamentHistoryFilter : TAbstractTournamentFilter
  {
    public TDecimalRange buyInCost;
    public TDecimalRange buyInFee;
    public TDecimalRange buyInPrizeFee;
    public TDateRange finishDate;
    public string[] gameNames;
    public string name;
    public TGuid settingsId;
    public TDateRange startDate;
    public TGuid[] statuses;
    public TGuid tournamentId;
    public TGuid tourneyType;
  }
}
