/*
 * One jackpot as an editable row of the jackpots page. It keeps the transport it was read from so
 * unedited fields can be sent back unchanged. Every editable property writes through Set, which
 * raises Changed only when the new value differs, and ResetChanged clears it again.
 * ConverToTransport rebuilds a jackpot from the kept fields plus the current editable values.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// One jackpot of a game as a row of the jackpots page: its amounts, the bots' part and its
    /// share of the game's jackpot charge. Changed tells whether a value was set to a new one
    /// since ResetChanged, as only changed jackpots are sent back.
    /// </summary>
    internal class BLJackpotSettings : BLBaseEditable<TJackpot>
    {
        /// <summary>
        /// The original transport is kept only so that ConverToTransport can copy back the fields
        /// this class does not edit.
        /// </summary>
        private readonly TJackpot transport;
        private Money currentAmount;
        private Money initialAmount;
        private bool simulated;
        private Money simulatedAmount;
        private decimal singleIncreaseByBots;
        private Money lowerBoundForBotToHitJackpot;
        private Money upperBoundForBotToHitJackpot;
        private double percent;

        public BLJackpotSettings(TJackpot transport, IServer server)
            : base(transport, server)
        {
            this.transport = transport;
            // WalletId must be set before the amounts below, because ToMoney uses it for amounts
            // that are missing.
            WalletId = TLConverterBase.GetBaseGUID(transport.moneyType);
            Name = transport.name;
            OwnerName = transport.owner?.name;
            BotPeriodSeconds = transport.botPeriodSeconds;
            // The constructor writes the fields directly instead of through the setters, so a
            // freshly read jackpot starts with Changed false.
            currentAmount = ToMoney(transport.currentAmount);
            initialAmount = ToMoney(transport.initialAmount);
            // A missing simulated flag reads as false, and a missing single increase below reads
            // as 0.
            simulated = transport.simulated.GetValueOrDefault();
            simulatedAmount = ToMoney(transport.simulatedAmount);
            singleIncreaseByBots = transport.singleIncreaseByBots?.GetDecimal() ?? 0;
            lowerBoundForBotToHitJackpot = ToMoney(transport.lowerBoundForBotToHitJackpot);
            upperBoundForBotToHitJackpot = ToMoney(transport.upperBoundForBotToHitJackpot);
            percent = transport.percent;
        }

        public BLBaseGUID WalletId { get; }

        [DisplayText("Name")]
        public string Name { get; }

        [DisplayText("Owner")]
        public string OwnerName { get; }

        public int? BotPeriodSeconds { get; }

        /// <summary>
        /// It stays true after any edit until ResetChanged, even when the value is later set back
        /// to the original.
        /// </summary>
        public bool Changed { get; private set; }

        [DisplayText("Current amount")]
        public Money CurrentAmount
        {
            get => currentAmount;
            set => Set(ref currentAmount, value);
        }

        [DisplayText("Initial amount")]
        public Money InitialAmount
        {
            get => initialAmount;
            set => Set(ref initialAmount, value);
        }

        public bool Simulated
        {
            get => simulated;
            set => Set(ref simulated, value);
        }

        public Money SimulatedAmount
        {
            get => simulatedAmount;
            set => Set(ref simulatedAmount, value);
        }

        public decimal SingleIncreaseByBots
        {
            get => singleIncreaseByBots;
            set => Set(ref singleIncreaseByBots, value);
        }

        public Money LowerBoundForBotToHitJackpot
        {
            get => lowerBoundForBotToHitJackpot;
            set => Set(ref lowerBoundForBotToHitJackpot, value);
        }

        public Money UpperBoundForBotToHitJackpot
        {
            get => upperBoundForBotToHitJackpot;
            set => Set(ref upperBoundForBotToHitJackpot, value);
        }

        /// <summary>
        /// The jackpot's share of the game's jackpot charge, as a fraction.
        /// </summary>
        [DisplayText("Share")]
        public double Percent
        {
            get => percent;
            set => Set(ref percent, value);
        }

        /// <summary>
        /// The part of each bet that goes to this jackpot: the game's jackpot charge times the
        /// share. Only shown; it is not sent.
        /// </summary>
        [DisplayText("Jackpot %")]
        public double JackpotPercent { get; set; }

        public void ResetChanged()
        {
            Changed = false;
        }

        /// <summary>
        /// Compares with object.Equals. Setting a value equal to the current one changes neither
        /// the field nor Changed, so only real edits mark the row.
        /// </summary>
        private void Set<T>(ref T field, T value)
        {
            if (!Equals(field, value))
            {
                field = value;
                Changed = true;
            }
        }

        private Money ToMoney(TMoney money)
        {
            // A missing amount becomes zero in the jackpot's own wallet, so the row always has a
            // value to show and edit.
            return money == null ? new Money(0, WalletId) : TLConverter.GetMoney(money);
        }

        /// <summary>
        /// The jackpot as it came, with the values that can be edited here.
        /// </summary>
        protected override TJackpot ConverToTransport()
        {
            // Amounts that were missing on arrival are sent back as zero money, not null.
            // JackpotPercent is left out.
            return new TJackpot
            {
                guid = transport.guid,
                botPeriodSeconds = transport.botPeriodSeconds,
                face = transport.face,
                jackpotType = transport.jackpotType,
                moneyType = transport.moneyType,
                name = transport.name,
                number = transport.number,
                owner = transport.owner,
                settings = transport.settings,
                status = transport.status,
                currentAmount = TLConverter.PrepareMoney(currentAmount),
                initialAmount = TLConverter.PrepareMoney(initialAmount),
                simulated = simulated,
                simulatedAmount = TLConverter.PrepareMoney(simulatedAmount),
                singleIncreaseByBots = singleIncreaseByBots.PrepareDecimal(),
                lowerBoundForBotToHitJackpot = TLConverter.PrepareMoney(lowerBoundForBotToHitJackpot),
                upperBoundForBotToHitJackpot = TLConverter.PrepareMoney(upperBoundForBotToHitJackpot),
                percent = percent
            };
        }
    }
}
