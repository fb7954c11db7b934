namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// How amounts of one currency or wallet are written: the symbol and its side, the space
    /// between symbol and amount, the decimal places shown and a text after the amount.
    /// </summary>
    public interface IMoneyFormat
    {
        string Symbol { get; }

        bool SymbolPrecedesAmount { get; }

        bool SpaceRequired { get; }

        int FractionDigitsForShow { get; }

        string Suffix { get; }
    }
}
