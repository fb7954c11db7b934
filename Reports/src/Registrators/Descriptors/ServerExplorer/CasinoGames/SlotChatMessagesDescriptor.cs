using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the history of the messages of the casino games' chat channels, by date, face,
/// channel, sender and text.
/// </summary>
public class SlotChatMessagesDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Chat messages history";

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_CHAT_MESSAGES_BY_FILTER;

    public override Type TargetObjectType => typeof(BLSlotChatMessage);

    public override Type FilterReportType => typeof(BLSlotChatMessageFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino chat messages history");
}
