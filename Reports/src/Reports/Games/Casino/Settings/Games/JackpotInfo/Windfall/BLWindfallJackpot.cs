using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    /// <summary>
    /// The jackpot of a windfall, as its pot adjustment dialog edits it: its name, wallet, current
    /// amount and the windfall setting it belongs to. It is sent back as it came with the amount
    /// changed.
    /// </summary>
    internal class BLWindfallJackpot : BLBaseLogicTransportable<TJackpot>
    {
        private readonly TJackpot transport;

        public BLWindfallJackpot(TJackpot transport, IServer server)
            : base(transport, server)
        {
            this.transport = transport;
            Name = transport.name;
            WalletId = TLConverterBase.GetBaseGUID(transport.moneyType);
            CurrentAmount = transport.currentAmount?.value?.GetDecimal() ?? 0;
            WindfallJackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server)
                .OfType<BLWindfallJackpotSettings>().FirstOrDefault();
        }

        public string Name { get; }

        public BLBaseGUID WalletId { get; }

        public decimal CurrentAmount { get; set; }

        public BLWindfallJackpotSettings WindfallJackpotSettings { get; }

        protected override TJackpot ConverToTransport()
        {
            transport.currentAmount = TLConverter.PrepareMoney(CurrentAmount, WalletId);
            return transport;
        }
    }
}
