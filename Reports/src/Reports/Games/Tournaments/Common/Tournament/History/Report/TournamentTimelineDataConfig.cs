/*
 * Configures the timeline view for tournament history rows. Each row becomes an item spanning its
 * start and finish dates. Items are grouped by tournament settings, so tournaments sharing
 * settings appear on one line. GetLabelId picks a label index from the status, and that index
 * selects an entry in Labels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

internal class TournamentTimelineDataConfig : ITimelineDataConfig
{
    public string NextCaption => "Next Tournament";

    public string PrevCaption => "Previous Tournament";

    public string CategoryCaption => "Tournament settings";

    /// <summary>
    /// A new list on every read; each label's position, 0 to 3, is the id that GetLabelId returns.
    /// </summary>
    public IReadOnlyList<TimelineLabel> Labels => new List<TimelineLabel>
    {
        new TimelineLabel
        {
            Color = Color.FromArgb(207, 216, 230)
        },
        new TimelineLabel
        {
            Color = Color.FromArgb(213, 236, 188)
        },
        new TimelineLabel
        {
            Color = Color.FromArgb(239, 200, 201)
        },
        new TimelineLabel
        {
            Color = Color.FromArgb(221, 221, 221)
        }
    };

    public void UpdateTimelineGroup(TimelineGroup timelineGroup, BLBase obj)
    {
        // The cast throws if the row is not a BLBaseTournamentHistory.
        BLBaseTournamentHistory bLBaseTournamentHistory = (BLBaseTournamentHistory)obj;
        // The group id comes from SettingsId, and the item below uses the same id to join this
        // group; a null ParentId keeps groups flat.
        timelineGroup.Id = new BLBaseGUID(bLBaseTournamentHistory.SettingsId);
        timelineGroup.ParentId = null;
        timelineGroup.Caption = bLBaseTournamentHistory.Name;
    }

    public void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj)
    {
        BLBaseTournamentHistory bLBaseTournamentHistory = (BLBaseTournamentHistory)obj;
        // The row object itself serves as the item id.
        timelineItem.Id = bLBaseTournamentHistory;
        timelineItem.GroupId = new BLBaseGUID(bLBaseTournamentHistory.SettingsId);
        timelineItem.Start = bLBaseTournamentHistory.StartDate;
        timelineItem.End = bLBaseTournamentHistory.FinishDate;
        // For 12 registered players the caption reads "12 players".
        timelineItem.Caption = string.Format("{0} players", bLBaseTournamentHistory.RegisteredPlayers);
        // The status name is wrapped in bold tags and placed on the first line of the description,
        // with the registered count below it.
        string text = string.Format("<b>{0}</b>", bLBaseTournamentHistory.StatusName);
        timelineItem.Description = string.Format("{0}\nRegistered: {1}", text, bLBaseTournamentHistory.RegisteredPlayers);
        timelineItem.LabelId = GetLabelId(bLBaseTournamentHistory.Status);
    }

    public string LinkName => "NameLink";

    /// <summary>
    /// Active states map to 0, Completed to 1, and the three cancel states listed to 2. Everything
    /// else maps to 3, including CanceledNotPaid.
    /// </summary>
    private static int GetLabelId(TournamentStatus status)
    {
        if (new TournamentStatus[5]
        {
            TournamentStatus.Seating,
            TournamentStatus.Running,
            TournamentStatus.LateRegistration,
            TournamentStatus.Paused,
            TournamentStatus.Dealing
        }.Contains(status))
        {
            return 0;
        }
        if (status == TournamentStatus.Completed)
        {
            return 1;
        }
        if (new TournamentStatus[3]
        {
            TournamentStatus.Cancelling,
            TournamentStatus.CanceledBeforeStart,
            TournamentStatus.CanceledAfter
        }.Contains(status))
        {
            return 2;
        }
        return 3;
    }
}
