using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    /// <summary>
    /// The settings of a windfall's jackpot: the windfall setting it belongs to and that setting's
    /// status (a tournament settings status), which decides whether the setting can be edited.
    /// </summary>
    internal class BLWindfallJackpotSettings : BLAbstractJackpotSettings
    {
        public BLWindfallJackpotSettings(TWindfallJackpotSettings transport, IServer server)
        {
            WindfallSettingsId = TLConverterBase.GetBaseGUID(transport.windfallSettingsId);
            WindfallStatus = TLConverterBase.GetBaseGUID(transport.windfallStatus);
        }

        public BLBaseGUID WindfallSettingsId { get; }

        public BLBaseGUID WindfallStatus { get; }

        public override TAbstractJackpotSettings CreateTransport()
        {
            return new TWindfallJackpotSettings { windfallSettingsId = WindfallSettingsId.PrepareGuid(), windfallStatus = WindfallStatus.PrepareGuid() };
        }
    }
}
