namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player's summary as the Player Explorer shows it (getPlayersSummary); guid is the
  /// player's id.
  /// </summary>
  public class TPlayerSummaryInfo : TIdentifiableTransportObject
  {
    public bool chatAllowed;
    public TPlayer player;
  }
}
