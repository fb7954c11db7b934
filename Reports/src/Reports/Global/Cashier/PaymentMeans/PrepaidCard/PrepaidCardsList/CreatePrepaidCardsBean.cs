/*
 * Mutable state shared between CreatePrepaidCardsActionLogic and the form it constructs. The logic
 * writes defaults, limits, the series mask and combo items before showing the form, and reads
 * series, quantity, price, year, path and selections back when creation is triggered.
 * Communication in both directions goes through three public delegate fields rather than events,
 * so each holds at most what was last assigned or combined into it.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class CreatePrepaidCardsBean
    {
        private string series;
        private int quantity;
        private decimal price;
        private int year;
        /// <summary>
        /// Null means no export; any non-null value makes the logic request file content from the
        /// server.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Set by the logic only after a successful creation while FilePath is non-null.
        /// </summary>
        private byte[] fileContent;
        private ComboDictionaryItems< BLBaseGUID > currencies;
        private ComboDictionaryItems< BLBaseGUID > months;
        /// <summary>
        /// The logic always sets this to 1; the maximum comes from the server config.
        /// </summary>
        private int minCardsInTransaction;
        private int maxCardsInTransaction;
        private int minYear;
        private int maxYear;
        /// <summary>
        /// Series-only mask built from the config's series length and notation.
        /// </summary>
        private ValidityData seriesMask;
        private bool emptyExpirationDate;

        public ComboDictionaryItems< BLBaseGUID > Months
        {
            get { return months; }
            set { months = value; }
        }

        public ComboDictionaryItems< BLBaseGUID > Currencies
        {
            get { return currencies; }
            set { currencies = value; }
        }

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        public string Series
        {
            get { return series; }
            set { series = value; }
        }

        public int MinCardsInTransaction
        {
            get { return minCardsInTransaction; }
            set { minCardsInTransaction = value; }
        }

        public int MaxCardsInTransaction
        {
            get { return maxCardsInTransaction; }
            set { maxCardsInTransaction = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public byte[] FileContent
        {
            get { return fileContent; }
            set { fileContent = value; }
        }

        public ValidityData SeriesMask
        {
            get { return seriesMask; }
            set { seriesMask = value; }
        }

        /// <summary>
        /// The logic subscribes CreateCards here; invoking it validates the price and starts the
        /// server request.
        /// </summary>
        public SimpleHandler CreateCards;

        /// <summary>
        /// Invoked by the logic, if set, after the currency load, with true only when loading
        /// succeeded.
        /// </summary>
        public BoolHandler UpdateGUIAfterLoading;

        /// <summary>
        /// Invoked by the logic, if set, after creation, with false on call failure or series
        /// conflict.
        /// </summary>
        public BoolHandler UpdateGUIAfterPrepaidCardsCreation;

        public int MinYear
        {
            get { return minYear; }
            set { minYear = value; }
        }

        public int MaxYear
        {
            get { return maxYear; }
            set { maxYear = value; }
        }

        public bool EmptyExpirationDate
        {
            get { return emptyExpirationDate; }
            set { emptyExpirationDate = value; }
        }
    }
}
