namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A player's summary as the Player Explorer shows it (getPlayersSummary); guid is the
  /// player's id.
  /// </summary>
  public class TPlayerSummaryInfo : TIdentifiableTransportObject
  {
    public bool chatAllowed;
    /// <summary>
    /// The player's own disconnection protection settings of poker and of chinese poker, if any.
    /// </summary>
    public TGuid chineseDpSettingId;
    public TGuid pokerDpSettingId;
    public string phone;
    public bool phoneVerified;
    public TPlayer player;
    public TPlayerLevelInfo playerLevelInfo;
  }
}
