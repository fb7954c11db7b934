using System.Drawing;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    /// <summary>
    /// Colour of the timeline bars that carry its index as LabelId.
    /// </summary>
    public class TimelineLabel
    {
        public Color Color { get; set; }
    }
}
