/*
 * Builds the history row of one tournament run from its transport, resolving the run's status, its
 * display name and an explorer link for its name. The status enum comes from the session's
 * tournament status constants and the status name from the server's status dictionary, so both
 * need a server. Both fall back when either is missing: Unknown and the enum name. Subclasses add
 * the fields of their own kind, and a player entry subclass later replaces Guid, which is why the
 * run's id is also kept in TournamentGuid.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

/// <summary>
/// One tournament run of any kind (regular, sit'n'go, windfall): its setting, dates, buy-in
/// parts, entries and status.
/// </summary>
[ClassVersion("1.0")]
internal abstract class BLBaseTournamentHistory : BLReportBase, ITournamentHistory
{
    protected BLBaseTournamentHistory(TAbstractTournamentHistory transport, IServer server)
        : base(transport, server)
    {
        // Copied before any subclass constructor can overwrite Guid.
        TournamentGuid = Guid;
        Name = transport.name;
        SettingsId = TLConverterBase.GetBaseGUID(transport.settingsId);
        CreationDate = transport.creationDate;
        RegistrationStart = transport.registrationStartDate;
        StartDate = transport.startDate;
        FinishDate = transport.finishDate;
        Game = transport.gameName;
        RegisteredPlayers = transport.registered;
        TotalEntries = transport.totalEntries;
        BuyInPrizeFee = TLConverter.GetMoney(transport.buyInPrizeFee);
        BuyInFee = TLConverter.GetMoney(transport.buyInFee);
        TotalBuyIn = TLConverter.GetMoney(transport.totalBuyIn);
        TourneyType = TLConverterBase.GetBaseGUID(transport.tourneyType);
        StatusId = TLConverterBase.GetBaseGUID(transport.status);
        // A null server skips the session cache and the dictionaries; the status becomes Unknown
        // and the name link null.
        BLConstants constants = server == null ? null : SessionDataCache.Instance[server].Constants;
        BLTournamentStatuses statuses = constants?.TournamentStatuses;
        Status = StatusId == null || statuses == null ? TournamentStatus.Unknown : new TournamentStatusEnumConverter(statuses).CreateEnum(StatusId);
        ServerDictionaries dictionaries = server == null ? null : AllDictionaries.Instance.GetDictionaries(server);
        GUIDDictionary names = dictionaries != null && dictionaries.ContainsDictionary("DYID_TOURNAMENT_STATUS") ? dictionaries.GetDictionary("DYID_TOURNAMENT_STATUS") : null;
        // Falls back to the enum name when the dictionary has no entry, for example "Unknown" with
        // no server.
        StatusName = StatusId != null && names != null && names.TryGetValue(StatusId, out string name) ? name : Status.ToString();
        // Built here in the constructor while Guid still holds the run's id, so a player entry row
        // still links to the run.
        nameLink = CreateNameLink(constants?.TourneyTypes);
    }

    /// <summary>
    /// Leaves every property at its default and nameLink null.
    /// </summary>
    protected BLBaseTournamentHistory()
    {
    }

    /// <summary>
    /// The name as a link to the explorer of the run's kind; a run of another kind gets none.
    /// </summary>
    protected ExplorerLink nameLink;

    [CommonCategory]
    [DisplayText("ID")]
    public string Id => Guid?.ToString();

    /// <summary>
    /// The run's id; it stays when a player's row takes the player entry's id as its Guid.
    /// </summary>
    public BLBaseGUID TournamentGuid { get; }

    [CommonCategory]
    [DisplayText("Name")]
    public string Name { get; }

    [CommonCategory]
    [DisplayText("Name")]
    [ShowLinkButton(false)]
    public ExplorerLink NameLink => nameLink;

    public BLBaseGUID SettingsId { get; }

    [CommonCategory]
    [DisplayText("Setting ID")]
    public string SettingIdString => SettingsId?.ToString();

    [CommonCategory]
    [DisplayText("Creation date")]
    public DateTime? CreationDate { get; }

    [CommonCategory]
    [DisplayText("Registration start")]
    public DateTime? RegistrationStart { get; }

    [CommonCategory]
    [DisplayText("Start date")]
    public DateTime? StartDate { get; }

    [CommonCategory]
    [DisplayText("Finish date")]
    public DateTime? FinishDate { get; }

    [CommonCategory]
    [DisplayText("Game")]
    public string Game { get; }

    /// <summary>
    /// The part of the buy-in that goes to the prize pool.
    /// </summary>
    [CommonCategory]
    [DisplayText("Buy-in prize fee")]
    [DefaultHidden]
    public Money BuyInPrizeFee { get; }

    [CommonCategory]
    [DisplayText("Buy-in fee")]
    [DefaultHidden]
    public Money BuyInFee { get; }

    /// <summary>
    /// What a player pays to enter: the prize part and the fee.
    /// </summary>
    [CommonCategory]
    [DisplayText("Buy-in cost")]
    public Money BuyInCost => BuyInPrizeFee + BuyInFee;

    [CommonCategory]
    [DisplayText("Total buy-in")]
    public Money TotalBuyIn { get; }

    public int RegisteredPlayers { get; }

    [CommonCategory]
    [DisplayText("Players")]
    public int TotalPlayers => RegisteredPlayers;

    [CommonCategory]
    [DisplayText("Entries")]
    public int TotalEntries { get; }

    public BLBaseGUID StatusId { get; }

    public TournamentStatus Status { get; }

    [CommonCategory]
    [DisplayText("Status")]
    public string StatusName { get; }

    public BLBaseGUID TourneyType { get; }

    /// <summary>
    /// Opening the row follows the NameLink property.
    /// </summary>
    public override string DefaultExplorer => "NameLink";

    private ExplorerLink CreateNameLink(BLTourneyTypes types)
    {
        // Any missing piece gives no link instead of throwing.
        if (Guid == null || TourneyType == null || types == null)
            return null;
        if (TourneyType.Equals(types.Regular))
            return new TournamentExplorerLink(Guid, Name, true);
        if (TourneyType.Equals(types.SitAndGo))
            return new SitNGoExplorerLink(Guid, Name, true);
        if (TourneyType.Equals(types.Windfall))
            return new PokerWindfallExplorerLink(Guid, Name, true);
        return null;
    }
}
