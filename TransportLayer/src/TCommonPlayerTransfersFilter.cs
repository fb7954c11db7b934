namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Which P2P transfers of all players are wanted: their period, a login of the sender or the
  /// receiver, and their statuses.
  /// </summary>
  public class TCommonPlayerTransfersFilter : TBaseFilter
  {
    public TDateRange datePeriod;
    public string playerLogin;
    public TGuid[] statuses;
  }
}
