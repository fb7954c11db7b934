/*
 * Turns a server gold jackpot settings transport into an object whose enable flag, amounts and
 * percent can be edited, and turns it back into a transport. The constructor copies creator and
 * date as read-only values and builds one per-game entry for each transport game entry. It then
 * sorts the per-game list by game name. CreateTransport packs the editable values together with
 * the per-game list, and each per-game entry writes its own transport.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Settings of one gold jackpot: amounts, percent, switch and per-game shares.
    /// </summary>
    internal class BLGoldJackpotSettings : BLAbstractJackpotSettings
    {
        private readonly string creatorName;
        private readonly DateTime date;
        private bool enable;
        /// <summary>
        /// The reference never changes and is never null after construction, but its contents can
        /// change through GameTypeSettings.
        /// </summary>
        private readonly List<BLGoldJackpotGameTypeSettings> gameTypeSettings;
        private Money initialAmount;
        private double percent;
        private Money targetAmount;

        public BLGoldJackpotSettings(TGoldJackpotSettings transport, IServer server)
        {
            this.creatorName = transport.creatorName;
            this.date = TLConverterBase.GetDateTime(transport.date);
            // A missing enable flag is read as false.
            this.enable = transport.enable.GetValueOrDefault();

            this.gameTypeSettings = new List<BLGoldJackpotGameTypeSettings>();
            // A null or empty list leaves gameTypeSettings empty rather than null.
            if (!CollectionUtils.IsEmpty(
                transport.gameTypeSettings))
            {
                foreach (var gameParameters in transport.gameTypeSettings)
                {
                    // If one game is missing from the name dictionary or has null target odds, the
                    // entry's constructor throws and the whole settings object fails to load.
                    gameTypeSettings.Add(new BLGoldJackpotGameTypeSettings(gameParameters, server));
                }
            }

            // Sorted by game name for display; this order is kept when sending back.
            this.gameTypeSettings.Sort();
            
            // Both amounts are read with the flag set to false, as the contest settings do for
            // every amount except the fee.
            this.initialAmount =
                ServiceManager.Reports.Common.TLConverter.GetMoney(transport.initialAmount, false);
            // Percent is copied as a plain double in both directions, with no conversion.
            this.percent = transport.percent;
            this.targetAmount =
                ServiceManager.Reports.Common.TLConverter.GetMoney(transport.targetAmount, false);
        }

        public string CreatorName
        {
            get { return this.creatorName; }
        }

        public DateTime Date
        {
            get { return this.date; }
        }
        public bool Enable
        {
            get { return this.enable; }
            set { this.enable = value; }
        }
        /// <summary>
        /// Exposes the live list, so callers can change it directly.
        /// </summary>
        public ICollection<BLGoldJackpotGameTypeSettings> GameTypeSettings
        {
            get { return this.gameTypeSettings; }
        }
        public Money InitialAmount
        {
            get { return this.initialAmount; }
            set { this.initialAmount = value; }
        }
        public double Percent
        {
            get { return this.percent; }
            set { this.percent = value; }
        }

        public Money TargetAmount
        {
            get { return this.targetAmount; }
            set { this.targetAmount = value; }
        }

        /// <summary>
        /// Creator and date are not sent; they come from the server only.
        /// </summary>
        public override TAbstractJackpotSettings CreateTransport()
        {
            // The per-game list is sent in its current order, since sorting happens only in the
            // constructor.
            var transport = 
                new TGoldJackpotSettings
                {
                    enable = this.enable, 
                    initialAmount = ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.initialAmount), 
                    percent = this.percent,
                    targetAmount =  ServiceManager.Reports.Common.TLConverter.PrepareMoney(this.targetAmount),
                    gameTypeSettings = 
                        ServiceManager.Reports.Common.TLConverter.PrepareBizObjectListToTransportArray
                        <TGoldJackpotGameTypeSetting, 
                        BLGoldJackpotGameTypeSettings>(this.gameTypeSettings)
                };
            return transport;
        }
    }
}
