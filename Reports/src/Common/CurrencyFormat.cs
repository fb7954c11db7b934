/*
 * Immutable money format built from a transport currency format. It copies the code, display
 * fraction digits, symbol and its placement and spacing, converts the id to BLBaseGUID, and
 * exposes them through the IMoneyFormat members.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public struct CurrencyFormat : IMoneyFormat
    {
        private readonly string currencyCode;
        private readonly int fractionDigitsForShow;
        private readonly bool spaceRequired;
        private readonly string symbol;
        private readonly bool symbolPrecedesAmount;

        private readonly BLBaseGUID guid;

        /// <summary>
        /// A struct constructor must assign every readonly field; all values except the GUID are
        /// copied from the transport object unchanged.
        /// </summary>
        public CurrencyFormat(TCurrencyFormat format)
        {
            currencyCode = format.currencyCode;
            fractionDigitsForShow = format.fractionDigitsForShow;
            spaceRequired = format.spaceRequired;
            symbol = format.symbol;
            symbolPrecedesAmount = format.symbolPrecedesAmount;
            guid = TLConverterBase.GetBaseGUID(format.guid);
        }

        // only read-only values
        public string CurrencyCode => currencyCode;
        public int FractionDigitsForShow => fractionDigitsForShow;
        public bool SpaceRequired => spaceRequired;
        public string Symbol => symbol;
        public bool SymbolPrecedesAmount => symbolPrecedesAmount;

        public BLBaseGUID Guid => guid;

        /// <summary>
        /// Currency formats carry no suffix, so this always returns null.
        /// </summary>
        public string Suffix { get { return null; } }
    }
}
