/*
 * Remote game session row seen from the player's side, differing from BLRemoteGameSession only in
 * how the gain or loss is computed.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    [ClassVersion("1.0")]
    internal class BLRemoteGameSessionForPlayer : BLRemoteGameSession
    {
        protected BLRemoteGameSessionForPlayer()
        {
        }

        protected BLRemoteGameSessionForPlayer(TRemoteGameSession transport, IServer server) : base(transport, server)
        {
        }

        /// <summary>
        /// Win minus Bet, with no buy-in involved: a player who bet 50 and won 30 shows -20.
        /// </summary>
        protected override Money GetGainLoss()
        {
            return Win - Bet;
        }
    }
}
