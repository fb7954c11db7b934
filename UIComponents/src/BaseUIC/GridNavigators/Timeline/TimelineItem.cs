using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    /// <summary>
    /// A bar on the line GroupId, from Start to End; no End means it still runs.
    /// </summary>
    public class TimelineItem
    {
        public object Id { get; set; }

        public object GroupId { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// Tooltip text; may hold simple HTML such as &lt;b&gt;.
        /// </summary>
        public string Description { get; set; }

        public int LabelId { get; set; }
    }
}
