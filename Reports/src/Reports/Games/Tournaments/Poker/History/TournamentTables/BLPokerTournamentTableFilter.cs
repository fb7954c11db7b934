/*
 * Filter for poker tournament table reports that adds a table name and an optional entry number to
 * the base poker table filter. InitFilter copies both values into the transport filter, passing
 * the table name through TLConverter.PrepareString. It then lets the base fill its own fields on
 * that same object and returns the result. The entry number property is tied to the multi-entry
 * tournaments feature.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class BLPokerTournamentTableFilter : BLBasePokerTableFilter
    {
        private string tableName;
        private int? entryNumber;

        protected BLPokerTournamentTableFilter(IServer server) : base(server) { }

        protected BLPokerTournamentTableFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        /// <summary>
        /// The incoming filter must be a TPokerTournamentTableFilter, or the cast throws. A null
        /// EntryNumber is copied through as null.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPokerTournamentTableFilter filter = (TPokerTournamentTableFilter) baseFilter;
            filter.tableName = TLConverter.PrepareString(tableName);
            filter.entryNumber = entryNumber;
            return base.InitFilter(filter);
        }

        [FilterCategory]
        [DisplayText("Table name")]
        [EditMaskString(EditMaskKeys.Table_Name)]
        public string TableName
        {
            get { return tableName; }

            set { tableName = value; }
        }

        [FilterCategory]
        [DisplayText("Entry #")]
        [EditMaskString(EditMaskKeys.Int_Digits)]
        [Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
        public int? EntryNumber
        {
            get { return entryNumber; }

            set { entryNumber = value; }
        }

        public override string[] GetOrderProperties()
        {
            // Filter fields are ordered by property-name strings, and EntryNumber comes last after
            // the player masks.
            return new[] {"DatePeriod", "TableName", "Hand", "PlayerNicknameMask", "PlayerLoginMask", "EntryNumber"};
        }

        protected BLPokerTournamentTableFilter() { }
    }
}
