using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Settings of a game's tables that only some games have.
    /// </summary>
    public abstract class BLAdditionalGameSettings
    {
        public abstract TAdditionalGameTableSettings CreateTransport();
    }
}
