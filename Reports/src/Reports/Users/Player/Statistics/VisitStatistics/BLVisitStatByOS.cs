/*
 * Variant of the visit statistics row that breaks visits down by operating system. It reuses the
 * base player, total, trusted and last-visit columns and adds seven per-OS counts, set once from
 * the TVisitStat record. Unlike the per-client variant, these columns have no Summary or Feature
 * attributes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
  using Com.Torsatra.ServiceManager.BaseUI;
  using Com.Torsatra.ServiceManager.BizLogic;
  using Com.Torsatra.ServiceManager.TransportLayer;

  #region BLVisitStatByOS Class

  [ClassVersion("1.2")]
  internal class BLVisitStatByOS : BLVisitStat
  {
    #region Constructors

    public BLVisitStatByOS(TVisitStat transport, IServer server)
      : base(transport, server)
    {
      this.Android = transport.androidVisits;
      this.ChromeOs = transport.chromeOsVisits;
      this.Ios = transport.iosVisits;
      this.Linux = transport.linuxVisits;
      this.Mac = transport.macVisits;
      // Other is filled from otherOsVisits, not from a field named after the property.
      this.Other = transport.otherOsVisits;
      this.Windows = transport.windowsVisits;
    }

    protected BLVisitStatByOS()
    {
    }

    #endregion

    #region Instance Properties

    [CommonCategory]
    [DisplayText("Android")]
    public long Android { get; }

    [CommonCategory]
    [DisplayText("Chrome OS")]
    public long ChromeOs { get; }

    [CommonCategory]
    [DisplayText("iOS")]
    public long Ios { get; }
    
    [CommonCategory]
    [DisplayText("Linux")]
    public long Linux { get; }

    [CommonCategory]
    [DisplayText("Mac")]
    public long Mac { get; }

    [CommonCategory]
    [DisplayText("Other OS")]
    public long Other { get; }

    [CommonCategory]
    [DisplayText("Windows")]
    public long Windows { get; }
    #endregion

    #region Methods

    public override string[] GetOrderProperties()
    {
      // The OS columns sit between TotalVisits and LastVisit. Each string must match a property
      // name in this class or its base.
      return new string[] { "PlayerAccount", "NickName", "Network", "Trusted", "TotalVisits", "Windows", "Linux", "Mac", "Android", "Ios", "ChromeOs", "Other", "LastVisit" };
    }

    #endregion
  }

  #endregion
}
