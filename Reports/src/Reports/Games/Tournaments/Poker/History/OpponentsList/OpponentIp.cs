namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// An IP address a player used in a game shared with an opponent.
    /// </summary>
    class OpponentIp
    {
        public string Ip { get; set; }
    }
}
