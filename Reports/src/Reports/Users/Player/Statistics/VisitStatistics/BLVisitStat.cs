/*
 * Builds report rows for per-player visit statistics from a TVisitStat transport record. The
 * abstract base copies the player, total visits, last visit time and trusted flag into read-only
 * fields and shows them as columns. Its getters fall back to null or an empty string when no
 * player is resolved. BLVisitStatByClient adds per-client visit counts from the same record. Each
 * of these counts is tied to a feature key and summed in the totals row. GetOrderProperties lists
 * property names as strings, so they must match the property names exactly.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics
{
  using System;

  using Com.Torsatra.ServiceManager.BaseUI;
  using Com.Torsatra.ServiceManager.BizLogic;
  using Com.Torsatra.ServiceManager.Reports.Base;
  using Com.Torsatra.ServiceManager.Reports.Common;
  using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
  using Com.Torsatra.ServiceManager.Reports.Registrators;
  using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
  using Com.Torsatra.ServiceManager.TransportLayer;

  #region BLVisitStat Class

  internal abstract class BLVisitStat : BLReportBase
  {
    #region Constructors

    protected BLVisitStat(TVisitStat transport, IServer server)
      : base(transport, server)
    {
      // The player can come back null. PlayerAccount, NickName and Network all check for that
      // instead of throwing.
      this.player = TLConverter.GetPlayer(transport.player, server);
      this.totalVisits = transport.totalVisits;
      // The transport date is converted with GetDateTime, and LastVisit displays it in the "G"
      // general date/time format.
      this.lastVisit = transport.lastVisit.GetDateTime();
      this.trusted = transport.trusted;
    }

    /// <summary>
    /// The parameterless constructor leaves every field at its default: a null player, zero visits,
    /// DateTime.MinValue and false.
    /// </summary>
    protected BLVisitStat()
    {
    }

    #endregion

    #region Instance Properties

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink PlayerAccount
    {
      get
      {
        // When there is no player, the column returns no link instead of a link built on a null
        // player.
        if (this.player == null)
        {
          return null;
        }

        return new PlayerExplorerLink(this.player, this.player.IdentifyName);
      }
    }

    [CommonCategory]
    [DisplayText("Total visits")]
    [Summary(SummaryType.Sum)]
    public long TotalVisits
    {
      get
      {
        return this.totalVisits;
      }
    }

    [CommonCategory]
    [DisplayText("Nickname")]
    public string NickName
    {
      get
      {
        if (this.player == null)
        {
          return string.Empty;
        }

        return this.player.NickName;
      }
    }

    [CommonCategory]
    [DisplayText("Last visit date")]
    [DisplayFormatString("G")]
    public DateTime LastVisit
    {
      get
      {
        return this.lastVisit;
      }
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Network
    {
      get
      {
        if (this.player == null)
        {
          return string.Empty;
        }

        return this.player.Network;
      }
    }

    [CommonCategory]
    [DisplayText("Trusted")]
    public bool Trusted
    {
      get
      {
        return this.trusted;
      }
    }

    #endregion

    #region Methods

    public override string GetCaption()
    {
      return "Visits Statistics";
    }

    #endregion

    /// <summary>
    /// Opening a row in the explorer goes to the PlayerAccount column's link, so this string must
    /// stay equal to that property name.
    /// </summary>
    public override string DefaultExplorer
    {
      get
      {
        return "PlayerAccount";
      }
    }

    // Private Fields

    private readonly BLPlayer player;
    private readonly long totalVisits;
    private readonly DateTime lastVisit;
    private readonly bool trusted;
  }

  #endregion

  #region BLVisitStatByClient Class

  /// <summary>
  /// Each client column below is read-only and set once in the constructor, with no further
  /// changes.
  /// </summary>
  [ClassVersion("1.4")]
  internal class BLVisitStatByClient : BLVisitStat
  {
    #region Constructors

    public BLVisitStatByClient(TVisitStat transport, IServer server)
      : base(transport, server)
    {
      // The transport field names don't all line up with the property names. For example, Web
      // takes webClient and Html5Desktop takes html5DesktopClient, so check the mapping when
      // adding a client.
      this.Android = transport.androidClient;
      this.Flash = transport.flashClient;
      this.Html5Casino = transport.html5Casino;
      this.Html5Desktop = transport.html5DesktopClient;
      this.Html5Mobile = transport.html5MobileClient;
      this.Ios = transport.iosClient;
      this.Mac = transport.macClient;
      this.Web = transport.webClient;
      this.Win32 = transport.win32Client;
    }

    protected BLVisitStatByClient()
    {
    }

    #endregion

    #region Instance Properties

    [CommonCategory]
    [DisplayText("Android app")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_ANDROID_AIR)]
    public long Android { get; }

    [CommonCategory]
    [DisplayText("Web (Flash)")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_WEB_FLASH)]
    public long Flash { get; }

    [CommonCategory]
    [DisplayText("HTML5 casino")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_HTML5_CASINO)]
    public long Html5Casino { get; }

    [CommonCategory]
    [DisplayText("Web desktop")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_WEB_HTML5)]
    public long Html5Desktop { get; }

    [CommonCategory]
    [DisplayText("Web mobile")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_WEB_MOBILE_HTML5)]
    public long Html5Mobile { get; }

    [CommonCategory]
    [DisplayText("iOS app")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_IOS_AIR)]
    public long Ios { get; }

    [CommonCategory]
    [DisplayText("macOS app")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_MACOS_AIR)]
    public long Mac { get; }

    [CommonCategory]
    [DisplayText("Windows app")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_WINDOWS_WIN32)]
    public long Win32 { get; }

    [CommonCategory]
    [DisplayText("Website")]
    [Summary(SummaryType.Sum)]
    [Feature(FeatureKeys.CLIENT_WEBSITE)]
    public long Web { get; }

    #endregion

    #region Methods

    public override string[] GetOrderProperties()
    {
      // The list mixes inherited base columns with client columns and ends with LastVisit. A
      // client property left out of this array is not given a position here.
      return new string[] { "PlayerAccount", "NickName", "Network", "Trusted", "TotalVisits", "Web", "Flash", "Html5Casino", "Win32", "Mac", "Android", "Ios", "Html5Desktop", "Html5Mobile", "LastVisit" };
    }

    #endregion
  }

  #endregion
}
