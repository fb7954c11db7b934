/*
 * Carries data and callbacks between EditFeesActionLogic and the edit form. The logic points the
 * Action and Func fields at its own methods and fills the lookup and fee properties. The UpdateGUI
 * delegates go the other way: the logic calls them after loads and saves to report success.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class EditFeesBean
    {
        public Action PaymentSystemChanged;

        public Action<bool> UpdateGUIAfterFeesLoading;

        public Action Save;

        /// <summary>
        /// Common fees keyed by currency id; filled only when editing fees for a user.
        /// </summary>
        public IDictionary<BLBaseGUID, ICollection<BLTransactionFeeSettings>> CommonFeeSettings { get; set; }

        public Action AddRange;

        public Action<BLTransactionFeeSettings> DeleteRange;

        /// <summary>
        /// Flat list of ranges kept grouped by currency and sorted within each group; DeleteRange
        /// finds neighbours by position in it.
        /// </summary>
        public List<BLTransactionFeeSettings> FeeSettings { get; set; }

        public Action<bool> UpdateGUIAfterLoading;
        
        public Action<bool> UpdateGUIAfterSaving;

        public enum ErrorType
        {
            LowerBound,
            UpperBound,
            FeeRange,
            FlatFee,
        }

        /// <summary>
        /// Pairs the kind of error with the offending range; Validate returns null instead when all
        /// ranges pass.
        /// </summary>
        public class ValidationResult
        {
            public ValidationResult(ErrorType errorType, BLTransactionFeeSettings transactionFeeSettings)
            {
                ErrorType = errorType;
                TransactionFeeSettings = transactionFeeSettings;
            }

            public BLTransactionFeeSettings TransactionFeeSettings { get; }

            public ErrorType ErrorType { get; }
        }

        public Func<ValidationResult> Validate;

        /// <summary>
        /// Taken from the ModificationDate of the last loaded or saved fees.
        /// </summary>
        public DateTime LastChangedDate { get; set; }

        /// <summary>
        /// Passed unchanged into the save arguments.
        /// </summary>
        public bool DeletePersonalSettings { get; set; }

        public Action Reset;
        
        public string PlayerLogin { get; set; }

        public ValidityData PercentMask { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, string> PaymentSystems { get; set; }

        public BLBaseGUID PaymentSystemId { get; set; }

        public IReadOnlyDictionary<BLBaseGUID, string> OperationTypes { get; set; }

        public BLBaseGUID OperationTypeId { get; set; }

        public IDictionary<BLBaseGUID, string> Currencies { get; set; }

        /// <summary>
        /// Currency for which AddRange creates a range; it must be a key in Currencies.
        /// </summary>
        public BLBaseGUID CurrencyId { get; set; }

        /// <summary>
        /// Set only by the first load, not by reloads after a payment system change.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLTransactionFeePaymentSystem> PaymentSystemsConfig { get; set; }

        public Action<bool> UpdateGUIAfterReset;
    }
}
