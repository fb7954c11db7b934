/*
 * Converts the server's list of coins that can be bought into Money values, keeping transport
 * order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings

    using System.Collections.Generic;

    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using TransportLayer;

    #endregion Usings

    /// <summary>
    ///     Список доступных монет которые можно будет купить.
    /// </summary>
    internal class BLJokerslotSupportedCoins
    {
        #region Fields

        private readonly List<Money> coins = new List<Money>();

        #endregion Fields

        #region Constructors, destructors

        public BLJokerslotSupportedCoins(TJokerslotSupportedCoins jokerslotSupportedCoins, IServer server)
        {
            foreach (TMoney money in jokerslotSupportedCoins.coins)
            {
                this.coins.Add(TLConverter.GetMoney(money));
            }
        }

        #endregion Constructors, destructors

        #region Public properties

        /// <summary>
        /// Returns the internal list itself, so changes made through it change this object's coins.
        /// </summary>
        public IList<Money> Coins => this.coins;

        #endregion Public properties
    }
}
