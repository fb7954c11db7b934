namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A promotional code as the codes list shows it; the memos are the server's summaries of its
  /// rewards, usage types and limits.
  /// </summary>
  public class TPromoCodeListItem : TIdentifiableTransportObject
  {
    public string agentLogin;
    public string creatorLogin;
    public System.DateTime? creationDate;
    public string name;
    public TGuid status;
    public string rewardMemo;
    public string usageTypeMemo;
    public string limitsMemo;
    public long usageNumber;
    public System.DateTime? statusChangeDate;
  }
}
