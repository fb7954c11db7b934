using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The flags of a wallet type from its transport: a trial wallet holds play money, and a
    /// wallet of a currency has a currency code.
    /// </summary>
    public static class WalletAttributeTransportConverter
    {
        public static WalletAttribute Convert(TWalletType walletType)
        {
            WalletAttribute attribute = WalletAttribute.None;
            if (walletType.accountable) attribute |= WalletAttribute.Accountable;
            if (walletType.clans) attribute |= WalletAttribute.Clans;
            if (walletType.currency != null) attribute |= WalletAttribute.CurrencyCode;
            if (walletType.external) attribute |= WalletAttribute.External;
            if (walletType.@internal) attribute |= WalletAttribute.Internal;
            if (walletType.persistent) attribute |= WalletAttribute.Persistent;
            if (walletType.trial) attribute |= WalletAttribute.PlayMoney;
            if (walletType.points) attribute |= WalletAttribute.Points;
            if (walletType.resettable) attribute |= WalletAttribute.Resettable;
            return attribute;
        }
    }
}
