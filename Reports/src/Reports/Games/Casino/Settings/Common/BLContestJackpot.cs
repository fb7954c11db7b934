/*
 * Holds one contest jackpot as an editable business object, built either from a BLJackpotInfo or
 * from a TJackpot transport plus a server. The transport route converts GUIDs and money through
 * the converter helpers and takes the contest settings from the first entry that the settings
 * converter returns. CurrentAmount is the only value that can change after construction.
 * ConverToTransport writes the jackpot type and the current amount into a fresh TJackpot.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLContestJackpot : BLBaseLogicTransportable<TJackpot>
    {
        private readonly BLBaseGUID jackpotType;
        private readonly string name;
        private readonly BLBaseGUID moneyType;
        private Money currentAmount;
        private readonly BLContestJackpotSettings settings;

        public BLContestJackpot(BLJackpotInfo jackpotInfo)
            : base(jackpotInfo.Guid)
        {
            // The selected jackpot type is wrapped in a new BLBaseGUID. The settings cast below
            // throws InvalidCastException if JackpotSettings holds a different settings type.
            jackpotType = new BLBaseGUID(jackpotInfo.JackpotType.Selected);
            name = jackpotInfo.Name;
            moneyType = jackpotInfo.WalletId;
            currentAmount = jackpotInfo.CurrentAmount;
            settings = (BLContestJackpotSettings)jackpotInfo.JackpotSettings;
        }

        public BLContestJackpot(TJackpot jackpot, IServer server) : base(jackpot)
        {
            this.jackpotType = TLConverterBase.GetBaseGUID(jackpot.jackpotType);
            this.name = jackpot.name;
            this.moneyType = TLConverterBase.GetBaseGUID(jackpot.moneyType);
            this.currentAmount =
                ServiceManager.Reports.Common.TLConverter.GetMoney(jackpot.currentAmount, false);
            // Only the first converted settings object is kept. With a null or empty result,
            // settings stays null, so Settings can return null.
            ICollection<BLAbstractJackpotSettings> jackpotSettings = JackpotSettingsTransportConverter.GetJackpotSettings(jackpot.settings, server);
            if (jackpotSettings != null && jackpotSettings.Count > 0)
            {
                this.settings = (BLContestJackpotSettings)jackpotSettings.First();
            }
        }

        public string Name
        {
            get { return name; }
        }

        public BLBaseGUID MoneyType
        {
            get { return moneyType; }
        }

        public Money CurrentAmount
        {
            get { return currentAmount; }
            // The setter replaces the amount that ConverToTransport sends, so the last value set
            // is the one written to the transport.
            set { currentAmount = value; }
        }

        public BLContestJackpotSettings Settings
        {
            get { return settings; }
        }

        override protected TJackpot ConverToTransport()
        {
            TJackpot t = new TJackpot();
            t.jackpotType = ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.jackpotType);
            t.currentAmount = ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.currentAmount);

            return t;
        }
    }
}
