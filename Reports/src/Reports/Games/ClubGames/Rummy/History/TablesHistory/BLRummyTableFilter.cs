/*
 * Holds the criteria a user sets for the rummy table history report and turns them into the
 * transport filter the server expects. The criteria are date period, game, currency, stake plus
 * fee, player login and table name, and TableId can be set from code. The date period gets a
 * default range when the filter is built for a server. GetTransport converts each field with the
 * converter helpers, narrows the selected games to the selected wallets, copies the player login
 * upload data into a new login object, and passes the result to the base InitFilter.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
	[Serializable]
	[ClassVersion("1.15")]
	[Paging]
	class BLRummyTableFilter : BLReportBaseFilter
	{
		private BLDateTimeRange datePeriod;
		private RummyGamesMultiSelector gameType;
		[GamesCurrencySelector(false)]
		private WalletGroupedMultiSelector moneyType;
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> playerLogin;
		private BLDecimalPair stakeFee;
        /// <summary>
        /// Marked NonSerialized, so a saved and restored filter never keeps a table id. It has to
        /// be set again before GetTransport if the query should be narrowed to one table.
        /// </summary>
        [NonSerialized] private BLBaseGUID  tableId;
		private string tableName;

		protected BLRummyTableFilter(IServer server) : base(server)
		{
			// Only this constructor sets a default date range, and the UI treats the range's start
			// as required through FromValueRequired.
			datePeriod = BLDateTimeRange.CreateDefaultRange();
		}

        /// <summary>
        /// Deserialization constructor. All restoring is left to the base, and tableId comes back
        /// null.
        /// </summary>
        protected BLRummyTableFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }

		protected BLRummyTableFilter()
		{
		}

		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.UppercaseOnly)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLogin
		{
			get { return playerLogin; }
			set { playerLogin = value; }
		}

		[FilterCategory]
		[DisplayText("Table name")]
		[EditMaskString(EditMaskKeys.UppercaseOnly)]
		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
			}
		}

		[FilterCategory]
        [DisplayText("Date period")]
        [FromValueRequired]
		public BLDateTimeRange DatePeriod
		{
			get { return datePeriod; }
			set { datePeriod = value; }
		}   

		[FilterCategory]
		[DisplayText("Game")]
		public RummyGamesMultiSelector GameType
		{
            get { return gameType; }
            set
            {
                gameType = value;
            }
		}

		[FilterCategory]
		[DisplayText("Currency")]
		public WalletGroupedMultiSelector MoneyType
		{
			get { return moneyType; }
			set
			{
				moneyType = value;
			}
		}

		[FilterCategory]
		[DisplayText("Stake + Fee")]
		public BLDecimalPair StakeFee
		{
			get
			{
				return stakeFee;
			}
			set
			{
				stakeFee = value;
			}
		}

	    public BLBaseGUID TableId
	    {
	        get {   return tableId;     }
	        set {   tableId = value;   }
	    }

        public override Object GetTransport()
		{
			TRummyTableFilter res = new TRummyTableFilter()
			                        	{
			                        		tableName = TLConverter.PrepareString(tableName),
			                        		datePeriod = TLConverter.PrepareDateRange(datePeriod),
			                        		gameNames = gameType.GetGameNames(moneyType.GetSelectedIds()).ToArray(),
			                        		stake = TLConverter.PrepareDecimalRange(stakeFee),
                                            tableId = TLConverter.PrepareGuid(tableId)
			                        	};
			// Gives the login a fresh object each call so that SetUploadFilterData can fill in the
			// typed or uploaded player logins.
			res.login = new TPlayerLogin();
			SetUploadFilterData(PlayerLogin, res.login);
			InitFilter(res);
			return res;
		}

		public override string[] GetOrderProperties()
		{
			// TableId is not listed, so it has no place in the filter editor's order.
			return new[]
				   {
				   	"DatePeriod",
                    "MoneyType",
					"GameType",
					"StakeFee",
                    "PlayerLogin",
					"TableName"
				   };
		}


	}
}
