namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    /// <summary>
    /// A line of the timeline; rows with the same Id share it, and ParentId nests it under another.
    /// </summary>
    public class TimelineGroup
    {
        public object Id { get; set; }

        public object ParentId { get; set; }

        public string Caption { get; set; }
    }
}
