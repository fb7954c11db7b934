/*
 * Turns the server's prepaid card settings into read-only values and builds the regular-expression
 * masks that card series and full card numbers must match. GetMask picks a character class from
 * the notation (radix): 10 allows digits and 36 allows digits and uppercase letters. The first
 * character may never be zero. Any other notation throws, but only when a mask property is read,
 * not when the object is built.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    public class BLPrepaidCardsConfig
    {
        private const int DIGITS_NOTATION = 10;
        private const int DIGITS_AND_CHARS_NOTATION = 36;

        // for example: [1-9][0-9]{4} for 5 digits
        private const String DIGITS_MASK_TEMPLATE = "[1-9][0-9]{{{0}}}";

        // for example: [1-9A-Z][0-9A-Z]{4} for 5 chars
        private const String DIGITS_AND_CHARS_MASK_TEMPLATE = "[1-9A-Z][0-9A-Z]{{{0}}}";

        private readonly int maxCardsInTransaction;
        /// <summary>
        /// Radix of card numbers; GetMask accepts only 10 and 36.
        /// </summary>
        private readonly int notation;
        private readonly int numberLength;
        private readonly int pinLength;

        private readonly int seriesLength;

        public BLPrepaidCardsConfig( TPrepaidCardsConfig config )
        {
            maxCardsInTransaction = config.maxCardsInTransaction;
            notation = config.notation;
            numberLength = config.numberLength;
            pinLength = config.pinLength;
            seriesLength = config.seriesLength;
        }

        public int MaxCardsInTransaction
        {
            get { return maxCardsInTransaction; }
        }

        public int Notation
        {
            get { return notation; }
        }

        public int NumberLength
        {
            get { return numberLength; }
        }

        public int PinLength
        {
            get { return pinLength; }
        }

        public int SeriesLength
        {
            get { return seriesLength; }
        }

        /// <summary>
        /// The first character is matched on its own, so the repeat count is length - 1; for
        /// example, length 5 in base 36 gives "[1-9A-Z][0-9A-Z]{4}". The full length is passed
        /// alongside the pattern.
        /// </summary>
        private ValidityData GetMask( int length )
        {
            String mask;
            switch ( notation )
            {
                case DIGITS_NOTATION:
                    mask = String.Format( DIGITS_MASK_TEMPLATE, length - 1 );
                    break;
                case DIGITS_AND_CHARS_NOTATION:
                    mask = String.Format( DIGITS_AND_CHARS_MASK_TEMPLATE, length - 1 );
                    break;
                default:
                    throw new TorsatraException( "Unsupported notation for prepaid cards" );
            }
            return new ValidityData( mask, length );
        }

        public ValidityData SeriesMaskData
        {
            get { return GetMask( seriesLength ); }
        }

        public ValidityData CardsMaskData
        {
            // A full card is the series followed by the number, so series 3 and number 6 give 9
            // characters, "[1-9][0-9]{8}" in base 10.
            get { return GetMask( seriesLength + numberLength ); }
        }
    }
}
