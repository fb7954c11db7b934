using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;

/// <summary>
/// Every filter value here is gathered only through GetTransport; subclasses add the operation type
/// selector.
/// </summary>
internal abstract class BLBaseTournamentActionsHistoryFilter : BLReportBaseFilter, IGUIDListFilter
{
    private BLDateTimeRange date;

    [FilterCategory]
    [DisplayText("Date period")]
    public BLDateTimeRange Date
    {
        get
        {
            return date;
        }
        set
        {
            date = value;
        }
    }

    private string initiatorMask;

    [FilterCategory]
    [DisplayText("Initiator")]
    [EditMaskString(EditMaskKeys.All)]
    [InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent, InitiatorType.Affiliate)]
    public string InitiatorMask
    {
        get
        {
            return initiatorMask;
        }
        set
        {
            initiatorMask = value;
        }
    }

    /// <summary>
    /// The QueryFilterSelector attribute ties this upload field to the PlayerLogin query filter
    /// key.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string> playerMask;

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.EscSpaceReturnBackspaceCtrlVLetter)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerMask
    {
        get
        {
            return playerMask;
        }
        set
        {
            playerMask = value;
        }
    }

    [FilterCategory]
    [DisplayText("Operation type")]
    public abstract ListSelector OperationTypes { get; set; }

    /// <summary>
    /// Marked NonSerialized, so field serialization skips the tournament list and it must be set
    /// again through Ids after restore.
    /// </summary>
    [NonSerialized]
    private BLGUIDList tournamentGuids;

    /// <summary>
    /// IGUIDListFilter member that narrows the query to specific tournaments; GetTransport sends it
    /// as tournamentGuids.
    /// </summary>
    public BLGUIDList Ids
    {
        get
        {
            return tournamentGuids;
        }
        set
        {
            tournamentGuids = value;
        }
    }

    protected BLBaseTournamentActionsHistoryFilter()
    {
    }

    protected BLBaseTournamentActionsHistoryFilter(IServer server)
        : base(server)
    {
    }

    protected BLBaseTournamentActionsHistoryFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    /// <summary>
    /// Lists the filter fields in the sequence they are ordered for the filter editor; Ids has no
    /// entry in this list.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(Date),
            nameof(OperationTypes),
            nameof(PlayerMask),
            nameof(InitiatorMask)
        };
    }

    public override object GetTransport()
    {
        // OperationTypes is read through the abstract property, so the subclass's selector
        // supplies the GUIDs. The date range is prepared with a false flag.
        var tTournamentActionsHistoryFilter = new TTournamentActionsHistoryFilter
        {
            date = TLConverter.PrepareDateRange(date, false),
            initiatorMask = TLConverter.PrepareString(initiatorMask),
            operationTypes = TLConverter.PrepareGUIDArray(OperationTypes),
            tournamentGuids = TLConverter.PrepareGUIDArray(tournamentGuids)
        };

        // The login object has to exist before SetUploadFilterData fills it from PlayerMask.
        tTournamentActionsHistoryFilter.login = new TPlayerLogin();
        SetUploadFilterData(PlayerMask, tTournamentActionsHistoryFilter.login);
        // InitFilter runs after every field is set, on the finished transport object.
        InitFilter(tTournamentActionsHistoryFilter);
        return tTournamentActionsHistoryFilter;
    }
}
