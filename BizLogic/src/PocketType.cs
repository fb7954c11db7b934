namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Pocket of a wallet that an amount is in: cash, bonus money or tournament money.
    /// </summary>
    public enum PocketType
    {
        Cash,
        Bonus,
        Tm
    }
}
