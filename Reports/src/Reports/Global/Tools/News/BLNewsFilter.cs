/*
 * Holds the news list filter the user edits: a title text and two multi-choice selectors, each
 * tied by its field attribute to the dictionary of news types or of statuses. GetTransport turns
 * these into the server's filter shape. The serialization constructor lets a saved filter be
 * rebuilt through the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
    /// <summary>
    /// Filter of the news list: title, types and statuses.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    public class BLNewsFilter : BLReportBaseFilter
    {
        private string title;
        /// <summary>
        /// The attribute sits on the field, not on the property, and names the dictionary that the
        /// selector draws from.
        /// </summary>
        [DictionarySelector("DYID_NEWS_TYPE", true)]
        private ListSelector newsTypes;
        [DictionarySelector("DYID_NEWS_STATUS", true)]
        private ListSelector statuses;

        public BLNewsFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Used by binary serialization; all of the restoring is left to the base constructor.
        /// </summary>
        protected BLNewsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Title")]
        public string Title
        {
            get => title;
            set => title = value;
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector NewsTypes
        {
            get => newsTypes;
            set => newsTypes = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        public override object GetTransport()
        {
            // The title goes through PrepareString and each selector becomes an array of ids;
            // InitFilter then fills in the fields the base filter owns, and the filter is
            // returned.
            var filter = new TNewsListFilter
            {
                titleMask = TLConverter.PrepareString(title),
                newsTypes = TLConverter.PrepareGUIDArray(newsTypes),
                statuses = TLConverter.PrepareGUIDArray(statuses)
            };
            InitFilter(filter);
            return filter;
        }
    }
}
