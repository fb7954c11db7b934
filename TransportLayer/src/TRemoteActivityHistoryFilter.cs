/*
 * Filters remote activity history by activity, category, date range, faces, ids, player login or
 * nickname, remote system, source, status and wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivityHistoryFilter : TBaseFilter
  {
    public TGuid[] activity;
    public TGuid[] category;
    public string comment;
    public TDateRange date;
    public string[] faces;
    public TGuid[] internalIds;
    public TPlayerLogin login;
    public TPlayerNickName nickname;
    public TGuid[] playerIds;
    public TGuid[] remoteSystem;
    /// <summary>
    /// A nullable bool, so null is a third state distinct from true and false.
    /// </summary>
    public bool? rsAmount;
    public TGuid[] sourceId;
    public TGuid[] statuses;
    public TGuid[] wallets;
  }
}
