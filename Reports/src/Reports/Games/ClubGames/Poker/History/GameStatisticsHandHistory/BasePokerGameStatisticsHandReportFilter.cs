/*
 * Abstract filter base for the hand-level poker statistics reports. It adds a table-name text
 * field and a player-position list taken from a dictionary selector. Its InitFilter writes these
 * two fields into a TPokerGameStatisticsHandFilter and then passes control to the base filter to
 * fill the shared criteria. Subclasses that override GetTransport must still pass a
 * TPokerGameStatisticsHandFilter, or the cast in InitFilter throws.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    using System;
    using System.Runtime.Serialization;

    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

    using TransportLayer;

    abstract class BasePokerGameStatisticsHandReportFilter : BasePokerGameStatisticsReportFilter
    {
        string tableName;
        protected BasePokerGameStatisticsHandReportFilter(IServer server) : base(server)
        {
        }

        protected BasePokerGameStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BasePokerGameStatisticsHandReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Table")]
        [EditMaskString(EditMaskKeys.TextWithMaskAllCharacters)]
        public String TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        [DictionarySelector("DYID_PLAYER_POSITION", false)]
        ListSelector playerPosition;

        [FilterCategory]
        [DisplayText("Position")]
        public ListSelector PlayerPosition
        {
            get { return playerPosition; }
            set { playerPosition = value; }
        }

        public override object GetTransport()
        {
            // Creates the hand-level transport so that the cast in InitFilter succeeds.
            TPokerGameStatisticsHandFilter filter = new TPokerGameStatisticsHandFilter();
            return InitFilter(filter);
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPokerGameStatisticsHandFilter filter = (TPokerGameStatisticsHandFilter)baseFilter;
            // PrepareString converts the typed table name for the transport, and PrepareGUIDArray
            // turns the selected positions into a GUID array.
            filter.tableName = TLConverter.PrepareString(TableName);
            filter.playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);
            // Shared criteria are filled last by the base class, on the same transport object.
            return base.InitFilter(baseFilter);
        }
    }
}
