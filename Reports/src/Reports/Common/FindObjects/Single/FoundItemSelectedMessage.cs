namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
    /// <summary>
    /// Sent when a search box's item is chosen.
    /// </summary>
    internal class FoundItemSelectedMessage<T>
    {
        public FoundItemSelectedMessage(T item)
        {
            Item = item;
        }

        public T Item { get; }
    }
}
