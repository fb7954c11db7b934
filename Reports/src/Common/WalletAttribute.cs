using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// What a wallet type is: the flags its transport carries.
    /// </summary>
    [Flags]
    public enum WalletAttribute
    {
        None = 0,
        Accountable = 1,
        Clans = 2,
        CurrencyCode = 4,
        External = 8,
        Internal = 16,
        Persistent = 32,
        PlayMoney = 64,
        Points = 128,
        Resettable = 256
    }
}
