namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.ImageLoader.View
{
    /// <summary>
    /// Sent, with the image loader as token, when the image's address changes.
    /// </summary>
    internal class SourceUrlChangedMessage
    {
        public SourceUrlChangedMessage(string sourceUrl)
        {
            SourceUrl = sourceUrl;
        }

        public string SourceUrl { get; }
    }
}
