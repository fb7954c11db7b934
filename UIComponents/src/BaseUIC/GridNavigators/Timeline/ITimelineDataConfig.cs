using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    /// <summary>
    /// How a report's rows are shown on a timeline: each row fills one group (a line) and one item
    /// (a bar) on it; an item's LabelId picks its colour among Labels.
    /// </summary>
    public interface ITimelineDataConfig
    {
        string NextCaption { get; }

        string PrevCaption { get; }

        string CategoryCaption { get; }

        IReadOnlyList<TimelineLabel> Labels { get; }

        /// <summary>
        /// Name of the row's link column that opens the row's object.
        /// </summary>
        string LinkName { get; }

        void UpdateTimelineGroup(TimelineGroup timelineGroup, BLBase obj);

        void UpdateTimelineItem(TimelineItem timelineItem, BLBase obj);
    }
}
