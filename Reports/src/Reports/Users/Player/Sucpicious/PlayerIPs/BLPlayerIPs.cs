/*
 * Represents one row of the player IP report: how a player used one IP address, with a count of
 * logins and counts of sessions per game type. The constructor copies each count from a TPlayerIp
 * transport, converts the last-use time and computes Total once. Every property is therefore a
 * read-only view of values fixed at construction. GetOrderProperties and GetCaption give the
 * column order and the title.
 */
#region

using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerIPs;

[ClassVersion("1.2")]
internal class BLPlayerIPs : BLReportBase
{
    private readonly int              casinoSessions;
    private readonly string           ip;
    private readonly DateTime         lastUsed;
    private readonly string           location;
    private readonly int              logins;
    private readonly string           playerLogin;
    private readonly int              pokerSessions;
    private readonly int              pokerSitNGos;
    private readonly int              pokerTournaments;
    /// <summary>
    /// Computed in the constructor, not read from the transport.
    /// </summary>
    private readonly int              total;
    private readonly int              pokerWindfalls;
    private readonly int              chinesePokerSessions;
    /// <summary>
    /// Spelled SiNGos here and in the property and order list, while the transport field it comes
    /// from is chinesePokerSitNGos.
    /// </summary>
    private readonly int              chinesePokerSiNGos;
    private readonly int              chinesePokerTournaments;
    private readonly int              chinesePokerWindfalls;

    public BLPlayerIPs(TPlayerIp transport, IServer server) :
        base(transport, server)
    {
        casinoSessions = transport.casinoSessions;
        ip = transport.ip;
        // The transport timestamp goes through TLConverterBase.GetDateTime rather than being
        // assigned directly.
        lastUsed = TLConverterBase.GetDateTime(transport.lastUsed);
        location = transport.location;
        logins = transport.logins;
        playerLogin = transport.playerLogin;
        pokerSessions = transport.pokerSessions;
        pokerSitNGos = transport.pokerSitNGos;
        pokerTournaments = transport.pokerTournaments;
        pokerWindfalls = transport.pokerWindfalls;
        chinesePokerSessions = transport.chinesePokerSessions;
        chinesePokerSiNGos = transport.chinesePokerSitNGos;
        chinesePokerTournaments = transport.chinesePokerTournaments;
        chinesePokerWindfalls = transport.chinesePokerWindfalls;

        // Adds logins and every poker and Chinese poker count but leaves out casinoSessions; for
        // example, 3 logins, 2 poker sessions and 4 casino sessions, with all other counts zero,
        // give a Total of 5.
        total = this.logins + this.pokerSessions + this.pokerSitNGos + this.pokerTournaments + this.pokerWindfalls + chinesePokerSessions + chinesePokerSiNGos + chinesePokerTournaments + chinesePokerWindfalls;
    }

    /// <summary>
    /// Leaves all fields at their defaults, so Total is 0 and the string fields are null.
    /// </summary>
    protected BLPlayerIPs()
    {
    }

    /// <summary>
    /// The Feature attribute ties this column to a feature key, as on the poker columns below;
    /// Logins, Total, Location, Ip, LastUsed and PlayerLogin carry none.
    /// </summary>
    [CommonCategory]
    [DisplayText("Casino sessions")]
    [Feature(FeatureKeys.CASINO_GAMES)]
    public int CasinoSessions
    {
        get => casinoSessions;
    }

    [CommonCategory]
    [DisplayText("IP address")]
    public string Ip
    {
        get => ip;
    }

    [CommonCategory]
    [DisplayText("Last used")]
    [DisplayFormatString("G")]
    public DateTime LastUsed
    {
        get => lastUsed;
    }

    [CommonCategory]
    [DisplayText("Location")]
    public string Location
    {
        get => location;
    }

    [CommonCategory]
    [DisplayText("Logins")]
    public int Logins
    {
        get => logins;
    }

    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerLogin
    {
        get => playerLogin;
    }

    [CommonCategory]
    [DisplayText("Poker sessions")]
    [Feature(FeatureKeys.POKER_RING_GAMES)]
    public int PokerSessions
    {
        get => pokerSessions;
    }

    [CommonCategory]
    [DisplayText("Poker sit'n'gos")]
    [Feature(FeatureKeys.POKER_TOURNAMENTS)]
    public int PokerSitNGos
    {
        get => pokerSitNGos;
    }

    [CommonCategory]
    [DisplayText("Poker tournaments")]
    [Feature(FeatureKeys.POKER_TOURNAMENTS)]
    public int PokerTournaments
    {
        get => pokerTournaments;
    }

    [CommonCategory]
    [DisplayText("Total")]
    public int Total
    {
        get => total;
    }

    [CommonCategory]
    [DisplayText("Poker windfalls")]
    [Feature(FeatureKeys.WINDFALL)]
    public int PokerWindfalls
    {
        get => pokerWindfalls;
    }

    [CommonCategory]
    [DisplayText("Chinese poker sessions")]
    [Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
    public int ChinesePokerSessions
    {
        get => chinesePokerSessions;
    }

    [CommonCategory]
    [DisplayText("Chinese poker sit'n'gos")]
    [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
    public int ChinesePokerSiNGos
    {
        get => chinesePokerSiNGos;
    }

    [CommonCategory]
    [DisplayText("Chinese poker tournaments")]
    [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
    public int ChinesePokerTournaments
    {
        get => chinesePokerTournaments;
    }

    [CommonCategory]
    [DisplayText("Chinese poker windfalls")]
    [Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
    public int ChinesePokerWindfalls
    {
        get => chinesePokerWindfalls;
    }

    public override string[] GetOrderProperties()
    {
        // The strings must match the property names exactly, including the ChinesePokerSiNGos
        // spelling; Total sits right after the address and time columns, ahead of the counts it
        // sums, and CasinoSessions comes last.
        return new[]
               {
                   "PlayerLogin", "Ip", "Location", "LastUsed", "Total", "Logins", "PokerSessions", "PokerSitNGos", "PokerWindfalls", "PokerTournaments",
                   "ChinesePokerSessions", "ChinesePokerSiNGos", "ChinesePokerTournaments", "ChinesePokerWindfalls", "CasinoSessions"
               };
    }

    public override string GetCaption()
    {
        return "Player IPs";
    }
}
