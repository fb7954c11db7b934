using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Converts a jackpot's settings list between the transport and the settings of each jackpot
    /// kind, keeping the order of the list.
    /// </summary>
    internal static class JackpotSettingsTransportConverter
    {
        /// <summary>
        /// A null list gives an empty array; a settings kind with no model fails.
        /// </summary>
        public static BLAbstractJackpotSettings[] GetJackpotSettings(TAbstractJackpotSettings[] transport, IServer server)
        {
            if (transport == null)
                return new BLAbstractJackpotSettings[0];
            return transport.Select(settings => GetJackpotSettings(settings, server)).ToArray();
        }

        private static BLAbstractJackpotSettings GetJackpotSettings(TAbstractJackpotSettings transport, IServer server)
        {
            switch (transport)
            {
                case TGoldJackpotSettings gold:
                    return new BLGoldJackpotSettings(gold, server);
                case TContestJackpotSettings contest:
                    return new BLContestJackpotSettings(contest, server);
                case TWindfallJackpotSettings windfall:
                    return new BLWindfallJackpotSettings(windfall, server);
                case TBountyJackpotSettings bounty:
                    return new BLBountyJackpotSettings(bounty, server);
            }

            throw new TorsatraException($"Unknown jackpot settings type: {transport?.GetType()}");
        }

        /// <summary>
        /// Missing settings are left out.
        /// </summary>
        public static TAbstractJackpotSettings[] PrepareJackpotSettings(params BLAbstractJackpotSettings[] settings)
        {
            return settings.Where(s => s != null).Select(s => s.CreateTransport()).ToArray();
        }
    }
}
