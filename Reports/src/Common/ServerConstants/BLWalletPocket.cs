using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the pockets of a wallet, and the pocket kind that an id names.
    /// </summary>
    public class BLWalletPocket
    {
        public BLWalletPocket(TWalletPocket pockets)
        {
            Cash = new BLBaseGUID(0, pockets.cash);
            Bonus = new BLBaseGUID(0, pockets.bonus);
            Tm = new BLBaseGUID(0, pockets.tm);
        }

        public BLBaseGUID Cash { get; }
        public BLBaseGUID Bonus { get; }
        public BLBaseGUID Tm { get; }

        /// <summary>
        /// The pocket kind of that id; null for none or an unknown id.
        /// </summary>
        public PocketType? GetPocketType(BLBaseGUID pocket)
        {
            if (Equals(pocket, Cash))
                return PocketType.Cash;
            if (Equals(pocket, Bonus))
                return PocketType.Bonus;
            if (Equals(pocket, Tm))
                return PocketType.Tm;
            return null;
        }
    }
}
