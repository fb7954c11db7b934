/*
 * Represents a source of exchange rates: Code identifies it and LabelDisplay is the text shown to
 * users. Equality and hashing use only the code, while CompareTo and ToString use the label. As a
 * result, sorting orders retrievers by their display text, and two retrievers with the same code
 * count as equal even when their labels differ.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    public class BLCurrencyRateRetriver : ITransportable<TCurrencyRateRetriver>, IComparable<BLCurrencyRateRetriver>
    {
        private string code;
        private string labelDisplay;

        public BLCurrencyRateRetriver(string code, string labelDisplay)
        {
            this.code = code;
            this.labelDisplay = labelDisplay;
        }

        public BLCurrencyRateRetriver(TCurrencyRateRetriver retriver)
        {
            code = retriver.code;
            labelDisplay = retriver.labelDisplay;
        }

        public string Code
        {
            get => code;
            set => code = value;
        }

        public string LabelDisplay
        {
            get => labelDisplay;
            set => labelDisplay = value;
        }

        public TCurrencyRateRetriver CreateTransport()
        {
            return new TCurrencyRateRetriver() {code = code, labelDisplay = labelDisplay};
        }

        /// <summary>
        /// Culture-sensitive string comparison of labels; any non-null label sorts after a null
        /// other or a null other label.
        /// </summary>
        public int CompareTo(BLCurrencyRateRetriver other)
        {
            return labelDisplay.CompareTo(other?.labelDisplay);
        }
        
        /// <summary>
        /// Hashes the code only, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return code.GetHashCode();
        }

        /// <summary>
        /// The exact type check also turns away null and instances of derived types before the
        /// reference test.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }

            BLCurrencyRateRetriver other = (BLCurrencyRateRetriver) obj;

            return code == other.code;
        }

        public override string ToString()
        {
            return labelDisplay;
        }
    }
}
