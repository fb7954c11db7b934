using System;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Amount of some kind of money; MoneyType names the wallet or currency it is counted in.
    /// </summary>
    public interface IMoney : IComparable
    {
        decimal Value { get; }

        IComparable MoneyType { get; }

        bool IsZero { get; }

        IMoney Add(IMoney money);

        IMoney Clone(decimal value);

        string ToString(IFormatProvider provider);
    }
}
