/*
 * Read-only copy of the server's answer to a prepaid card range check: four independent error
 * flags plus the low and high card numbers. Every value is copied once in the constructor and
 * never changes afterward, so callers may read the properties in any order.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class BLPrepaidCardsRangeCheckResult
    {
        private readonly bool emptyRangeError;
        private readonly string highCardNumber;
        private readonly bool invalidStatusError;
        private readonly string lowCardNumber;
        private readonly bool multipleOwnersError;
        private readonly bool tooManyCardsError;

        /// <summary>
        /// Copies every transport field one-to-one; no flag is derived or combined here.
        /// </summary>
        public BLPrepaidCardsRangeCheckResult( TPrepaidCardsRangeCheckResult result )
        {
            emptyRangeError = result.emptyRangeError;
            highCardNumber = result.highCardNumber;
            invalidStatusError = result.invalidStatusError;
            lowCardNumber = result.lowCardNumber;
            multipleOwnersError = result.multipleOwnersError;
            tooManyCardsError = result.tooManyCardsError;
        }

        public bool EmptyRangeError
        {
            get { return emptyRangeError; }
        }

        public string HighCardNumber
        {
            get { return highCardNumber; }
        }

        public bool InvalidStatusError
        {
            get { return invalidStatusError; }
        }

        public string LowCardNumber
        {
            get { return lowCardNumber; }
        }

        public bool MultipleOwnersError
        {
            get { return multipleOwnersError; }
        }

        public bool TooManyCardsError
        {
            get { return tooManyCardsError; }
        }
    }
}
