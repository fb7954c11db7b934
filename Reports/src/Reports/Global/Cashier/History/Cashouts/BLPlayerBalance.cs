/*
 * Holds a player's balance converted from a transport object. The five stored amounts are fixed at
 * construction, and the available and total balances are computed on every read. The constructor
 * is protected, so instances come only from subclasses.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal class BLPlayerBalance
    {
        private readonly Money cash;
        private readonly Money inPlayCash;
        private readonly Money bonus;
        private readonly Money inPlayBonus;
        private readonly Money tournamentMoney;

        protected BLPlayerBalance(TPlayerBalance transport, IServer server)
        {
            cash = TLConverter.GetMoney(transport.cash);
            inPlayCash = TLConverter.GetMoney(transport.inPlayCash);
            bonus = TLConverter.GetMoney(transport.bonus);
            inPlayBonus = TLConverter.GetMoney(transport.inPlayBonus);
            tournamentMoney = TLConverter.GetMoney(transport.tournamentMoney);
        }

        public Money Cash
        {
            get { return cash; }
        }

        public Money InPlayCash
        {
            get { return inPlayCash; }
        }

        /// <summary>
        /// Cash minus the part locked in play; for example, 100 cash with 30 in play gives 70.
        /// </summary>
        public Money AvailableCashBalance
        {
            get { return cash - inPlayCash; }
        }

        public Money Bonus
        {
            get { return bonus; }
        }

        public Money InPlayBonus
        {
            get { return inPlayBonus; }
        }

        /// <summary>
        /// The same rule for bonus money; for example, 50 bonus with 20 in play gives 30.
        /// </summary>
        public Money AvailableBonusBalance
        {
            get { return bonus - inPlayBonus; }
        }

        /// <summary>
        /// Adds the full cash and bonus amounts without subtracting in-play money or adding
        /// tournament money; for example, 100 + 50 gives 150.
        /// </summary>
        public Money Balance
        {
            get { return cash + bonus; }
        }

        public Money TournamentMoney
        {
            get { return tournamentMoney; }
        }
    }
}
