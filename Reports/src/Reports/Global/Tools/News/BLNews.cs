/*
 * Wraps a news transport for the editor. The constructor copies the title, the text and a type
 * selector out of the transport, and the editor then changes Title and Text. ConverToTransport
 * builds a fresh transport from those edits plus the id, status, dates and type still held in the
 * loaded one. MakeClone blanks the held id, status and dates, so the next conversion carries none
 * of them.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// A news item opened for editing: its title, type and text. A clone drops the id, status and
    /// dates, so that saving it makes a new item.
    /// </summary>
    internal class BLNews : BLBaseLogicTransportable<TNews>
    {
        /// <summary>
        /// The loaded transport, kept so that conversion and MakeClone can reach the fields the
        /// editor does not show.
        /// </summary>
        private readonly TNews news;

        protected BLNews(TNews news, IServer server)
            : base(news, server)
        {
            this.news = news;
            Title = news.title;
            Text = news.text;
            NewsType = TLConverter.GetTypesSelector("DYID_NEWS_TYPE", server, news.newsType);
        }

        [CommonCategory]
        [DisplayText("Title")]
        public string Title { get; set; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector NewsType { get; }

        [CommonCategory]
        [DisplayText("Text")]
        [MemoString]
        public string Text { get; set; }

        /// <summary>
        /// Both ids are cleared: the base Guid and the one in the held transport, because
        /// ConverToTransport copies from the held transport.
        /// </summary>
        public void MakeClone()
        {
            Guid = null;
            news.guid = null;
            news.status = null;
            news.creationDate = null;
            news.publicationDate = null;
        }

        public override string ToString()
        {
            return Title;
        }

        protected override TNews ConverToTransport()
        {
            // The type is taken from the held transport, not from the NewsType selector.
            return new TNews
            {
                guid = news.guid,
                status = news.status,
                creationDate = news.creationDate,
                publicationDate = news.publicationDate,
                title = Title,
                text = Text,
                newsType = news.newsType
            };
        }
    }
}
