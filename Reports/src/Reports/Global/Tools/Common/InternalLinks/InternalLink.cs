using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    /// <summary>
    /// A link of a message or a banner: a web page's address, or the tournament or tournament
    /// setting it opens.
    /// </summary>
    internal class InternalLink
    {
        public InternalLink(InternalLinkType type, string url, BLBaseGUID objectId)
        {
            Type = type;
            Url = url;
            ObjectId = objectId;
        }

        public InternalLinkType Type { get; }

        public string Url { get; }

        public BLBaseGUID ObjectId { get; }
    }
}
