using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Which wallet types a list offers: a wallet type belongs when it has all the flags of any
    /// one of the given combinations.
    /// </summary>
    public class WalletAttributes
    {
        /// <summary>Every wallet type.</summary>
        public static readonly WalletAttributes All = new WalletAttributes(WalletAttribute.None);

        /// <summary>Wallets of money that is accounted for.</summary>
        public static readonly WalletAttributes General = new WalletAttributes(WalletAttribute.Accountable);

        /// <summary>Wallets of money that is accounted for, and wallets of points.</summary>
        public static readonly WalletAttributes GeneralPoints = new WalletAttributes(WalletAttribute.Accountable, WalletAttribute.Points);

        /// <summary>Wallets that games are played from: the platform's own and external ones.</summary>
        public static readonly WalletAttributes Games = new WalletAttributes(WalletAttribute.Internal, WalletAttribute.External);

        /// <summary>Wallets that jackpots are kept in: those of games.</summary>
        public static readonly WalletAttributes Jackpot = Games;

        /// <summary>Wallets of play money, which is free.</summary>
        public static readonly WalletAttributes Free = new WalletAttributes(WalletAttribute.PlayMoney);

        private readonly IReadOnlyList<WalletAttribute> combinations;

        public WalletAttributes(params WalletAttribute[] combinations)
        {
            this.combinations = combinations;
        }

        public static implicit operator WalletAttributes(WalletAttribute walletAttribute)
        {
            return new WalletAttributes(walletAttribute);
        }

        public bool Contains(WalletAttribute walletAttribute)
        {
            return combinations.Any(required => (walletAttribute & required) == required);
        }
    }
}
