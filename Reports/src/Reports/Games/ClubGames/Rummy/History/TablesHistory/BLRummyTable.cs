/*
 * Turns one transport row of rummy table history into a read-only report row and can convert it
 * back for server calls. The constructor converts each transport field once into a readonly field,
 * and the property getters only return those stored values. It uses the session cache for the
 * server to resolve the game by name, and that game's wallet to find the currency code and wallet
 * type. Whether the Hands cell acts as a link is also settled once here, from the hand count and
 * the wallet type.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
	[Serializable]
	[ClassVersion("1.11")]
	class BLRummyTable : BLReportBaseEditable<TRummyTable>
	{
		private readonly Money averagePot;
		private readonly DateTime finishDate;
		private readonly BLBaseGame game;
		private readonly string currencyCode;
		private readonly int hands;
		private readonly NumericLinkValue handsLink;
		private readonly int limit;
		private readonly string name;
		private readonly Money pot;
		private readonly Money rake;
		private readonly Money fee;
		private readonly Money stake;
		private readonly int rakedHandsPercent;
		private readonly DateTime startDate;
        private readonly BLDecimalPair stakeFee;
        private readonly Money compPoints;

		protected BLRummyTable(TRummyTable info, IServer server) : base(info, server)
		{
			averagePot = TLConverter.GetMoney(info.averagePot);
			finishDate = TLConverter.GetDateTime(info.finishDate);
			// The game lookup, currency and wallet type all come from this server's session data,
			// so rows from different servers resolve against their own game configuration.
			var sessionData = SessionDataCache.Instance[server];
			game = sessionData.GamesConfig.RummyGamesDictionary[info.gameName];
            BLBaseGUID walletID = game.Wallet;
            currencyCode = sessionData.GetWalletCurrencyCode(walletID);
            compPoints = TLConverter.GetMoney(info.compPoints);
            stake = TLConverter.GetMoney(info.stake);
			name = info.name;
            pot = TLConverter.GetMoney(info.pot);
            rake = TLConverter.GetMoney(info.rake);
			limit = info.scoreLimit;
            fee = TLConverter.GetMoney(info.fee);
            rakedHandsPercent = info.rakedHandsPercent;
			startDate = TLConverter.GetDateTime(info.startDate);
			// Stake and fee are kept as separate Money values and also combined into one pair for
			// the single "Stake + Fee" column.
			stakeFee = TLConverter.GetDecimalPair(info.stake, info.fee);
			BLWalletType walletType = sessionData.GetWalletType(walletID);
			this.hands = info.hands;
			// A table with no hands never shows a link, and neither does a table whose wallet
			// lacks the External flag. For example, hands = 12 with an External wallet gives a
			// link, while hands = 0 never does.
			bool showHandLink = hands != 0 && walletType.WalletAttribute.HasFlag(WalletAttribute.External);
			// The link's Showlink flag is what the detailed hand history action checks before it
			// is enabled for this row.
			this.handsLink = new NumericLinkValue(hands, showHandLink);
		}

		[CommonCategory]
		[DisplayText("Avg. pot")]
		[EditMaskString(EditMaskKeys.OptionalAnyCurrency)]
		public Money AveragePot
		{
			get { return averagePot; }
		}

		[CommonCategory]
		[DisplayText("Finish date")]
		[DisplayFormatString("G")]
		public DateTime FinishDate
		{
			get { return finishDate; }
		}

		[CommonCategory]
		[DisplayText("Game")]
		public string GameType
		{
			get { return game.Caption; }
		}

		[CommonCategory]
		[DisplayText("Hands")]
		[ShowLinkButton("Hands")]
		[Summary(SummaryType.Sum)]
		public NumericLinkValue Hands
		{
			// Returns the link wrapper rather than the plain int, so the grid can draw a button
			// and still sum the hand counts in the summary row.
			get { return handsLink; }
		}

		[CommonCategory]
		[DisplayText("Stake + Fee")]
		public BLDecimalPair StakeFee
		{
			get
			{
				return stakeFee;
			}
		}

		/// <summary>
		/// Has no display attributes and is not in the column order; the grid shows the fee through
		/// StakeFee instead.
		/// </summary>
		public Money Fee
		{
			get { return fee; }
		}

		[CommonCategory]
		[DisplayText("Currency")]
		public string MoneyType
		{
			get { return currencyCode; }
		}

		[CommonCategory]
		[DisplayText("Name")]
		public string Name
		{
			get { return name; }
		}

		[CommonCategory]
		[DisplayText("Pot")]
		[EditMaskString(EditMaskKeys.OptionalAnyCurrency)]
		public Money Pot
		{
			get
			{
				return pot;
			}
		}

		[CommonCategory]
        [DisplayText("Limit")]
        public int Limit
        {
            get
            {
                return limit;
            }
        }

		[CommonCategory]
		[DisplayText("Raked hands %")]
		[EditMaskString(EditMaskKeys.Xint)]
		public int RakedHandsPercent
		{
			get { return rakedHandsPercent; }
		}

		[CommonCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("g")]
		public DateTime StartDate
		{
			get { return startDate; }
		}

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(Registrators.FeatureKeys.COMP_POINTS)]
        public Money CompPoints
        {
            get { return compPoints; }
        }

		[CommonCategory]
		[DisplayText("Rake")]
		[EditMaskString(EditMaskKeys.OptionalAnyCurrency)]
		public Money Rake
		{
			get { return rake; }
		}

		/// <summary>
		/// Rebuilds a transport object from the start and finish dates, game name, score limit,
		/// hand count, stake, name, pot and fee. Average pot, rake, raked hands percent and comp
		/// points are not copied back.
		/// </summary>
		protected override TRummyTable ConverToTransport()
		{
			var res = new TRummyTable()
			{
				startDate = TLConverter.PrepareDateTime(startDate),
				finishDate = TLConverter.PrepareDateTime(finishDate),
				gameName = game.Name,
				scoreLimit = limit,
				hands = hands,
				stake = TLConverter.PrepareMoney(stake),
				name = name,
				pot = TLConverter.PrepareMoney(pot),
				fee = TLConverter.PrepareMoney(fee)
			};
			return res;
		}

		public override string GetCaption()
		{
            return "Rummy Table History";
		}

		public override string[] GetOrderProperties()
		{
			// Column order is given by property name, so each string must match a property name
			// exactly for the column to be placed.
			return new[]
				   {
				   	"MoneyType", "GameType", "Limit", "StakeFee", "Name", "Hands", "Pot", "Rake",
						"AveragePot", "RakedHandsPercent", "CompPoints", "StartDate", "FinishDate"
				   };
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		protected BLRummyTable()
		{
		}
	}
}
