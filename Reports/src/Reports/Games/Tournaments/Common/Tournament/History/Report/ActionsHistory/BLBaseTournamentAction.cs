/*
 * Turns one transport record of a tournament action into a read-only report row with display-ready
 * properties. The protected constructor copies the plain fields, flattens line endings in the
 * details, and resolves the initiator to a login. It hands the money columns to
 * TournamentActionAmount. OperationType is left for a subclass to fill. GetOrderProperties
 * supplies the column sequence.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using ExplorerLink = Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;

internal abstract class BLBaseTournamentAction : BLReportBase
{
    [CommonCategory]
    [DisplayText("Date")]
    [DisplayFormatString("G")]
    public DateTime Date { get; }

    [CommonCategory]
    [DisplayText("Details")]
    [MemoString]
    public string Details { get; }

    [CommonCategory]
    [DisplayText("Initiator")]
    public string Initiator { get; }

    [CommonCategory]
    [DisplayText("Operation type")]
    public TypesSelector OperationType { get; protected set; }

    /// <summary>
    /// Builds a new link object on every read from the two private fields below, so it has no state
    /// of its own to keep in step.
    /// </summary>
    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public ExplorerLink.PlayerExplorerLink PlayerLogin => new ExplorerLink.PlayerExplorerLink(playerGuid, playerLogin, true);

    [CommonCategory]
    [DisplayText("Tournament")]
    public string Tournament { get; }

    [CommonCategory]
    [DisplayText("Amount")]
    public TournamentActionAmount Amount { get; }

    private readonly BLGUID playerGuid;

    private readonly string playerLogin;

    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(Tournament),
            nameof(Initiator),
            nameof(Date),
            nameof(PlayerLogin),
            nameof(OperationType),
            nameof(Amount),
            nameof(Details)
        };
    }

    /// <summary>
    /// Leaves every property at its default, so Amount and OperationType are null on an instance
    /// built this way.
    /// </summary>
    protected BLBaseTournamentAction()
    {
    }

    protected BLBaseTournamentAction(TTournamentAction transport, IServer server)
        : base(transport, server)
    {
        Date = TLConverterBase.GetDateTime(transport.date);
        // Line endings in the details text are replaced before storing, since the column is a memo
        // string.
        Details = StringUtils.ReplaceEndsOfLines(transport.details);
        playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
        playerLogin = transport.playerLogin;
        Tournament = transport.tournament;
        // With no initiator in the transport, Initiator stays null instead of being resolved
        // through BLInitiator.
        if (transport.initiator != null)
        {
            var blinitiator = new BLInitiator(transport.initiator);
            Initiator = Users.Common.UserHelper.GetLoginOrSystem(blinitiator);
        }

        // Amount reads the same transport and server, and builds its own text and summable values
        // from them.
        Amount = new TournamentActionAmount(transport, server);
    }
}
