namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// One player's session at a rummy table; the record's own id is the game session's.
  /// </summary>
  public class TPlayerRummyTable : TRummyTable
  {
    public TCaptcha captcha;
    public TGuid tableId;
  }
}
