using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// A jackpot as the server answers it once saved.
    /// </summary>
    internal class BLJackpotInfo : BLReportBase
    {
        private readonly BLBaseGUID jackpotType;

        public BLJackpotInfo(TJackpot transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            jackpotType = TLConverterBase.GetBaseGUID(transport.jackpotType);
            WalletId = TLConverterBase.GetBaseGUID(transport.moneyType);
            CurrentAmount = TLConverter.GetMoney(transport.currentAmount);
            JackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server).FirstOrDefault();
        }

        [DisplayText("Name")]
        public string Name { get; }

        [DisplayText("Current amount")]
        public Money CurrentAmount { get; }

        /// <summary>
        /// The jackpot's type among the server's jackpot types.
        /// </summary>
        public TypesSelector JackpotType => new TypesSelector(DictionariesEnum.DYID_JACKPOT_TYPE, Server, jackpotType);

        /// <summary>
        /// The wallet of the jackpot's money.
        /// </summary>
        public BLBaseGUID WalletId { get; }

        /// <summary>
        /// The settings of the jackpot's kind; null when it has none.
        /// </summary>
        public BLAbstractJackpotSettings JackpotSettings { get; }
    }
}
