/*
 * Keys money amounts by wallet and optional pocket, so that amounts with an equal wallet and
 * pocket group and sum together. Equals compares wallets with object.Equals, so two null wallets
 * match. Pockets are compared as nullables, so a null pocket matches only another null pocket.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Key of an amount in a wallet's pocket: amounts of one wallet and pocket sum together.
    /// </summary>
    public class SummableMoneyKey : ISummableValueKey, IEquatable<SummableMoneyKey>
    {
        public SummableMoneyKey(BLBaseGUID wallet, PocketType? pocket)
        {
            Wallet = wallet;
            Pocket = pocket;
        }

        public BLBaseGUID Wallet { get; }

        public PocketType? Pocket { get; }

        public bool Equals(SummableMoneyKey other)
        {
            return other != null && Equals(Wallet, other.Wallet) && Pocket == other.Pocket;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SummableMoneyKey);
        }

        public override int GetHashCode()
        {
            // Mixes the wallet's hash (0 for no wallet), multiplied by 397, with the pocket's hash
            // by XOR. A nullable with no pocket hashes to 0.
            return ((Wallet?.GetHashCode() ?? 0) * 397) ^ Pocket.GetHashCode();
        }
    }
}
