/*
 * Holds the state of a manual deposit being entered for a user. Identity fields are taken from the
 * user once, while amount, currency, reference and note are editable. A set of permission and
 * control flags is assigned from outside. Verify returns a list of warnings, whose only check
 * flags a zero amount as a cancelled deposit.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    internal class BLNewDeposit : IBizObjectVerificator
    {
        /// <summary>
        /// Login, Face, UserID and UserType are read from the user once here, while User keeps the
        /// object itself.
        /// </summary>
        public BLNewDeposit(BLUser user)
        {
            Login = user.Name;
            Face = user.Face;
            UserID = user.Guid;
            UserType = user.UserType;
            User = user;
        }

        public string Login { get; }

        public string Face { get; }

        public BLBaseGUID CurrencyType { get; set; }

        public Money Amount { get; set; }

        public string ReferenceNum
        {
            // The getter turns a stored null into an empty string, so readers never see null.
            get { return referenceNum ?? string.Empty; }
            set { referenceNum = value; }
        }

        public string Note
        {
            get { return note ?? string.Empty; }
            set { note = value; }
        }

        public BLBaseGUID UserID { get; }

        public BLBaseGUID UserType { get; }

        public BLUser User { get; }

        public PlayerStatus? UserStatus { get; set; }

        public bool IsTrusted { get; set; }

        public bool EnableFinanceControl { get; set; }

        public bool EnablePaymentsControl { get; set; }

        public bool HasPaymentMeansFeature { get; set; }

        public bool HasViewPaymentMeansPermission { get; set; }

        public bool HasCreatePaymentMeansPermission { get; set; }

        public bool IsReadOnly { get; set; }

        public ICollection<string> Verify()
        {
            var warnings = new List<string>();
            // A Value of zero adds the cancellation warning; any other amount, negative ones
            // included, yields an empty list.
            if (this.Amount.Value == 0)
                warnings.Add(Resources.MANUAL_DEPOSIT_IS_CANCELLED);
            return warnings;
        }

        private string referenceNum;
        private string note;
    }
}
