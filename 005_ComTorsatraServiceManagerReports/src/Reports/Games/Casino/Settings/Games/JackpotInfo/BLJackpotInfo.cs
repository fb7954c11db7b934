using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// A jackpot as the server answers it once saved.
    /// </summary>
    internal class BLJackpotInfo : BLReportBase
    {
        public BLJackpotInfo(TJackpot transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            CurrentAmount = TLConverter.GetMoney(transport.currentAmount);
            JackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server).FirstOrDefault();
        }

        [DisplayText("Name")]
        public string Name { get; }

        [DisplayText("Current amount")]
        public Money CurrentAmount { get; }

        /// <summary>
        /// The settings of the jackpot's kind; null when it has none.
        /// </summary>
        public BLAbstractJackpotSettings JackpotSettings { get; }
    }
}
