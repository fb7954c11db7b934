/*
 * Filter for the per-player remote game session report. It keeps all criteria and the transport
 * building of BLRemoteGameSessionFilter and changes only the property order list.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    [Serializable]
    [ClassVersion("1.5")]
    [Paging]
    internal class BLRemoteGameSessionForPlayerFilter : BLRemoteGameSessionFilter
    {
        protected BLRemoteGameSessionForPlayerFilter(IServer server) : base(server)
        {
        }

        protected BLRemoteGameSessionForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGameSessionForPlayerFilter()
        {
        }

        /// <summary>
        /// Leaves out PlayerShortId, PlayerLogin and PlayerNickname, which remain fields of the
        /// base filter and are still copied into the transport by GetTransport.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "StartDate", "Wallets", "Games", "SessionId", "Statuses" };
        }
    }
}
