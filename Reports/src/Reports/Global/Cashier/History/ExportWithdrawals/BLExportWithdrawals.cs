/*
 * Represents one row of the export withdrawals report, built once from a TExportWithdrawal
 * transport object and a server. The constructor converts each transport value into a display form
 * (a user link, a Money amount, a date and a short internal ID) and stores it in readonly fields,
 * so the row does not change afterwards. Read-only properties expose these fields to the report
 * grid. ExportWithdrawalsToFileAction reads the same properties to write its CSV export.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    [ClassVersion("1.0")]
    class BLExportWithdrawals : BLReportBase
    {
        /// <summary>
        /// Parameterless constructor with no initialization; every field keeps its default value.
        /// </summary>
        protected BLExportWithdrawals() { }
        protected BLExportWithdrawals(TExportWithdrawal withdrawal, IServer server)
            : base(withdrawal, server)
        {
            bankIFSCCode = withdrawal.bankIfscCode;
            beneficiaryName = withdrawal.beneficiaryName;
            // The user reference is resolved through the server so the row can carry a link to the
            // user; UserLogin.Value is later used in the CSV narration fields.
            var user = TLConverter.GetUser(withdrawal.user, server);
            userLogin = new UserExplorerLink(user);
            paymentMeansNumber = withdrawal.paymentMeansNumber;
            // The displayed amount comes from chargedAmount of the transport object.
            withdrawAmount = TLConverter.GetMoney(withdrawal.chargedAmount);
            custRefNumber = withdrawal.custRefNumber;
            panCardNumber = withdrawal.panCardNumber;
            startDate = TLConverterBase.GetDateTime(withdrawal.startDate);
            
            // The internal ID goes from its transport GUID form to the short string form, the same
            // form the filter's InternalId property shows and accepts.
            var guid = TLConverterBase.GetBaseGUID(withdrawal.internalId);
            internalId = BLHelper.GuidToShortString(guid);
        }

        readonly string internalId;
        readonly UserExplorerLink userLogin;
        readonly string paymentMeansNumber;
        readonly Money withdrawAmount;
        /// <summary>
        /// These four are kept as the raw transport strings, without conversion.
        /// </summary>
        readonly string custRefNumber, beneficiaryName, bankIFSCCode, panCardNumber;
        readonly DateTime startDate;

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get { return startDate; }
        }

        [CommonCategory]
        [DisplayText("Internal ID")]
        public string InternalId
        {
            get { return internalId; }
        }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin
        {
            get { return userLogin; }
        }

        [CommonCategory]
        [DisplayText("Cust ref number")]
        public string CustRefNumber
        {
            get { return custRefNumber; }
        }

        [CommonCategory]
        [DisplayText("Beneficiary name")]
        public string BeneficiaryName
        {
            get { return beneficiaryName; }
        }

        [CommonCategory]
        [DisplayText("Payment means")]
        public string PaymentMeansNumber
        {
            get { return paymentMeansNumber; }
        }
        
        [CommonCategory]
        [DisplayText("Amount")]
        public Money Amount
        {
            get { return withdrawAmount; }
        }

        [CommonCategory]
        [DisplayText("Bank IFSC code")]
        public string BankIFSCCode
        {
            get { return bankIFSCCode; }
        }
        
        [CommonCategory]
        [DisplayText("Pan card number")]
        public string PanCardNumber
        {
            get { return panCardNumber; }
        }

        public override string GetCaption()
        {
            return "Export withdrawals";
        }

        /// <summary>
        /// Names must match the property names above exactly; this list sets the column order,
        /// starting with the creation date.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDate", 
                "InternalId",
                "UserLogin",
                "CustRefNumber",
                "BeneficiaryName",
                "PaymentMeansNumber",
                "Amount",
                "BankIFSCCode",
                "PanCardNumber",                
            };
        }
    }
}
