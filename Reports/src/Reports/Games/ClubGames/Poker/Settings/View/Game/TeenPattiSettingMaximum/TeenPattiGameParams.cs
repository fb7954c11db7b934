using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum
{
    /// <summary>
    /// The teen patti parameters of a table group, kept as the server sent them and sent back
    /// with the group.
    /// </summary>
    internal class TeenPattiGameParams
    {
        private readonly TTeenPattiGameParams transport;

        public TeenPattiGameParams(TTeenPattiGameParams transport)
        {
            this.transport = transport;
        }

        public TTeenPattiGameParams CreateTransport()
        {
            return transport;
        }
    }
}
