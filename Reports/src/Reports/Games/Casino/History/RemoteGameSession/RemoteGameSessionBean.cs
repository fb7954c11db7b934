/*
 * Holds the values of one remote game session in plain get/set properties, with no logic of its
 * own. The buy-in amounts are Money, while the bets, win and house revenue are bare decimals, so
 * their currency has to come from CurrencyCode and SelectedWalletType. PayoutChanged and Save are
 * delegate slots that the bean never calls: whoever fills the bean assigns them, and whoever uses
 * it invokes them. Payout and SeamlessWalletFeatureEnabled are auto-properties, and setting them
 * triggers nothing.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    class RemoteGameSessionBean
    {
        #region private properties

        private string playerNickname;
        private DateTime startDate;
        private Money buyIn;
        private Money bonusBuyIn;
        private Money gameBonusBuyIn;
        /// <summary>
        /// Unlike the buy-ins above, these amounts carry no currency of their own, so they are only
        /// meaningful together with CurrencyCode.
        /// </summary>
        private decimal bet;
        private decimal bonusBet;
        private decimal gameBonusBet;
        private decimal win;
        private decimal houseRevenue;
        private string comment;
        private string game;
        private string remoteSystem;
        private bool isCasinoGame;
        private BLWalletType selectedWalletType;
        private string currencyCode;
        /// <summary>
        /// Stored for callers that format the amounts; nothing in this class reads it.
        /// </summary>
        private IFormatProvider formatProvider;

        #endregion

        #region public properties

        public string PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public Money BuyIn
        {
            get { return buyIn; }
            set { buyIn = value; }
        }

        public Money BonusBuyIn
        {
            get { return bonusBuyIn; }
            set { bonusBuyIn = value; }
        }

        public Money GameBonusBuyIn
        {
            get { return gameBonusBuyIn; }
            set { gameBonusBuyIn = value; }
        }
        
        public decimal HouseRevenue
        {
            get { return houseRevenue; }
            set { houseRevenue = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public decimal Bet
        {
            get { return bet; }
            set { bet = value; }
        }

        public decimal BonusBet
        {
            get { return bonusBet; }
            set { bonusBet = value; }
        }

        public decimal GameBonusBet
        {
            get { return gameBonusBet; }
            set { gameBonusBet = value; }
        }

        public decimal Win
        {
            get { return win; }
            set { win = value; }
        }

        public string Game
        {
            get { return game; }
            set { game = value; }
        }

        public string RemoteSystem
        {
            get { return remoteSystem; }
            set { remoteSystem = value; }
        }

        public bool IsCasinoGame
        {
            get { return isCasinoGame; }
            set { isCasinoGame = value; }
        }

        public BLWalletType SelectedWalletType
        {
            get { return selectedWalletType; }
            set { selectedWalletType = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        public IFormatProvider FormatProvider
        {
            get { return formatProvider; }
            set { formatProvider = value; }
        }

        #endregion


        /// <summary>
        /// This is a public field, not an event, so it is null until someone assigns it, and any
        /// code may replace or invoke it; callers must check for null before invoking.
        /// </summary>
        public Action PayoutChanged;

        /// <summary>
        /// The meaning of the returned bool is set by whoever assigns the delegate; like
        /// PayoutChanged, it stays null unless assigned.
        /// </summary>
        public Func<bool> Save;

        /// <summary>
        /// This has no backing field and no change hook, so setting Payout does not invoke
        /// PayoutChanged; whoever changes it must raise that notification.
        /// </summary>
        public Money Payout { get; set; }

        public bool SeamlessWalletFeatureEnabled { get; set; }
    }
}
