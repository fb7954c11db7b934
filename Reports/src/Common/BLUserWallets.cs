/*
 * Converts a transport user-wallets record into business-layer GUIDs, giving the list of wallets
 * and the preferred wallet through TLConverterBase.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class BLUserWallets
    {
        public BLUserWallets(TUserWallets userWallets, IServer server)
        {
            this.Wallets = TLConverterBase.GetGUIDsList(userWallets.wallets);
            this.PreferredWallet = TLConverterBase.GetBaseGUID(userWallets.preferredWallet);
        }

        public BLBaseGUID PreferredWallet { get; }

        public IReadOnlyList<BLBaseGUID> Wallets { get; }
    }
}
