/*
 * Holds the criteria for listing a bot's poker hands at one table and turns them into a
 * TBotPokerHandFilter. The table id is supplied from outside through TableId, while date period,
 * hand number and player nick are editable filter properties. IsAppliable reports false until a
 * non-empty table id is set. GetTransport relies on that check, because it reads tableId without
 * testing for null.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion( "1.1" )]
    internal class BLBotPokerHandFilter : BLReportBaseFilter
    {
        private BLDateTimeRange datePeriod;
        private long? handNumber;
		private string opponentNick;
		/// <summary>
		/// Unlike the other fields, this one is marked NonSerialized and has no filter-editor
		/// attributes on its property.
		/// </summary>
		[NonSerialized]
        private BLBaseGUID tableId;

        public BLBotPokerHandFilter( SerializationInfo si, StreamingContext ctx ): base( si, ctx )
        {
        }

        public BLBotPokerHandFilter( IServer server ) : base( server )
        {
        }

        public override bool IsAppliable()
        {
            // A null or empty table id means the filter cannot be applied.
            return tableId != null && !tableId.IsEmpty;
        }

        public override object GetTransport()
        {
            TBotPokerHandFilter transport = new TBotPokerHandFilter();

            transport.datePeriod = TLConverter.PrepareDateRange( datePeriod );
            transport.handNumber = handNumber;
            // Throws NullReferenceException if tableId is null, so call this only after
            // IsAppliable returns true.
            transport.gameSessionGuid = tableId.GetGuid();

            // The nick is copied only when StringUtils.IsTrimmedEmptyString returns false for it;
            // otherwise transport.opponentNick keeps its default.
            if( !StringUtils.IsTrimmedEmptyString( opponentNick ) )
            {
                transport.opponentNick = opponentNick;
            }

            // InitFilter's return value is not used here; the same transport object that was
            // filled above is returned.
            InitFilter( transport );

            return transport;
		}

		[FilterCategory]
		[DisplayText( "Date period" )]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

		[FilterCategory]
		[DisplayText( "Hand number" )]
		[EditMaskString( EditMaskKeys.NumbersInteger )]
        public long? HandNumber
        {
            get { return handNumber; }
            set { handNumber = value; }
        }

		[FilterCategory]
		[DisplayText( "Player" )]
		[EditMaskString( EditMaskKeys.UpperCaseTrimmed )]
        public string OpponentNick
        {
            get { return opponentNick; }
            set { opponentNick = value; }
        }

        public BLBaseGUID TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "DatePeriod", "HandNumber", "OpponentNick" };
        }
    }
}
