/*
 * Turns one news transport into a read-only list row. The title and both dates are copied as they
 * are, and the type and status become selectors looked up in their dictionaries on the given
 * server. The row's caption is its title, and GetOrderProperties names the columns the list can
 * sort by.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// A row of the news list.
    /// </summary>
    [ClassVersion("1.0")]
    public class BLNewsListItem : BLReportBase
    {
        public BLNewsListItem(TNews news, IServer server)
            : base(news, server)
        {
            Title = news.title;
            NewsType = TLConverter.GetTypesSelector("DYID_NEWS_TYPE", server, news.newsType);
            Status = TLConverter.GetTypesSelector("DYID_NEWS_STATUS", server, news.status);
            // Both dates stay nullable and pass through unchanged, null included.
            CreationDate = news.creationDate;
            PublicationDate = news.publicationDate;
        }

        [CommonCategory]
        [DisplayText("Title")]
        public string Title { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector NewsType { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Created")]
        public DateTime? CreationDate { get; }

        [CommonCategory]
        [DisplayText("Published")]
        public DateTime? PublicationDate { get; }

        public override string GetCaption()
        {
            return Title;
        }

        public override string[] GetOrderProperties()
        {
            // The names are built with nameof, so renaming a property keeps this list in step; the
            // order here is the order returned.
            return new[] { nameof(Title), nameof(NewsType), nameof(Status), nameof(CreationDate), nameof(PublicationDate) };
        }
    }
}
