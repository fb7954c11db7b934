/*
 * Report row for one quick seat block, built from a transport list item. The type and status texts
 * come from the server's dictionaries and the status enum from the session constants. The category
 * name comes from the session's category configs. The enum and the category id are kept beside the
 * texts for the report's actions.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    /// <summary>
    /// One block of the clients' quick seat lobby: its name, kind, status and the category it
    /// stands in.
    /// </summary>
    [ClassVersion("1.0")]
    internal class QuickSeatBlockReport : BLReportBase
    {
        protected QuickSeatBlockReport(TQuickSeatBlockListItem transport, IServer server)
            : base(transport, server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            Name = transport.name;
            // These are display texts only. Actions compare StatusValue instead, which does not
            // depend on wording.
            Type = TLConverter.GetDictionaryValueByKey(DictionariesEnum.DYID_QUICKSEAT_BLOCK_TYPE, transport.type, server);
            Status = TLConverter.GetDictionaryValueByKey(DictionariesEnum.DYID_QUICKSEAT_BLOCK_STATUS, transport.status, server);
            StatusValue = new QuickSeatBlockStatusEnumConverter(sessionData.Constants.QuickSeatBlockStatuses).CreateEnum(transport.status);
            // A null category id gives a null name. An id missing from the session's configs also
            // gives a null name, but CategoryId stays set, so the edit action is still offered.
            CategoryId = TLConverterBase.GetBaseGUID(transport.category);
            Category = CategoryId != null && sessionData.QuickSeatCategories.TryGetValue(CategoryId, out QuickSeatCategoryConfig category)
                ? category.Name
                : null;
        }

        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        protected QuickSeatBlockReport()
        {
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public string Type { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Category")]
        public string Category { get; }

        /// <summary>
        /// No display attributes: the status action compares this value against its target.
        /// </summary>
        public QuickSeatBlockStatus StatusValue { get; }

        /// <summary>
        /// The category edit action is offered only while this is not null.
        /// </summary>
        public BLBaseGUID CategoryId { get; }

        public override string GetCaption()
        {
            return "Quick seats";
        }
    }
}
