namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// The settings of a windfall's jackpot: the windfall setting it belongs to and that
    /// setting's status.
    /// </summary>
    public class TWindfallJackpotSettings : TAbstractJackpotSettings
    {
        public TGuid windfallSettingsId;
        public TGuid windfallStatus;
    }
}
