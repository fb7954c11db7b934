/*
 * Holds a game's bank control as read from its transport and builds the transport back from the
 * current values. Controlled and the available amount can be changed; the reserved amount and the
 * gain percent are carried through unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    /// <summary>
    /// Bank control of a game: whether the bank is controlled and the bank amounts.
    /// </summary>
    internal class BLAutocontrol : ITransportable<TAutocontrol>
    {
        /// <summary>
        /// Never exposed; it is kept only so that CreateTransport sends back the value that came
        /// in.
        /// </summary>
        private readonly double gainPercent;

        public BLAutocontrol(TAutocontrol transport)
        {
            Controlled = transport.controlled;
            BankAvailableAmount = TLConverter.GetMoney(transport.bankAvailableAmount);
            BankReservedAmount = TLConverter.GetMoney(transport.bankReservedAmount);
            gainPercent = transport.gainPercent;
        }

        public bool Controlled { get; set; }

        public Money BankAvailableAmount { get; set; }

        /// <summary>
        /// Read-only here: the reserved amount is sent back exactly as it was received.
        /// </summary>
        public Money BankReservedAmount { get; }

        public TAutocontrol CreateTransport()
        {
            // Each call builds a new transport, converting both amounts back with the money
            // converter.
            return new TAutocontrol
            {
                controlled = Controlled,
                bankAvailableAmount = TLConverter.PrepareMoney(BankAvailableAmount),
                bankReservedAmount = TLConverter.PrepareMoney(BankReservedAmount),
                gainPercent = gainPercent
            };
        }
    }
}
