namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// What the jackpot form shows beside the jackpot's values.
    /// </summary>
    internal class JackpotBean
    {
        public string CurrencyCode { get; set; }
    }
}
