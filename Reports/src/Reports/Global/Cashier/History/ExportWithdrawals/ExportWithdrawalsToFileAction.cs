/*
 * Adds a report action that exports the selected export-withdrawals rows as CSV text shown in a
 * save-file dialog. Execute casts the selection to BLExportWithdrawals. GenerateFile writes a
 * heading line and then one line per withdrawal. Both headings and values are placed by indexing
 * an array with CsvFileFields, so the enum order alone fixes the column positions. Only some
 * columns are filled from the withdrawal; the rest are fixed strings or left unassigned.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    public class ExportWithdrawalsToFileAction : MultiSelectionReportAction
    {
        /// <summary>
        /// Each member's numeric value is its column index, and the member count sets the column
        /// count. Inserting or reordering members moves the columns in both the heading and the
        /// data lines.
        /// </summary>
        private enum CsvFileFields
        {
            PaymentType,
            CustRefNumber,
            SourceAccountNumber,
            SourceNarration,
            DestinationAccountNumber,
            Currency,
            Amount,
            DestinationNarration,
            DestinationBank,
            DestinationBankIFSCode,
            BeneficiaryName,
            BeneficiaryAccountType,
            SenderToReceiver1,
            SenderToReceiver2,
            SenderToReceiver3,
            SenderToReceiver4,
            SenderToReceiver5,
            SenderToReceiver6,
            ChequeNumber,
            SignatoryCode1,
            SignatoryCode2,
            PrintLocation,
            DrawnOnLocation,
            PayeeName,
            CorrBank
        }
        public override string GetCaption()
        {
            return "Export to file";
        }

        protected override string Permission => "Export withdrawals (BankWire for Renlelix)";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Cast throws InvalidCastException if any selected object is not a
            // BLExportWithdrawals.
            var withdrawals = selectedObjects.Cast<BLExportWithdrawals>().ToList();

            GUIUtils.ShowSaveCSVFileDialog(GenerateFile(withdrawals));
        }

        private string GenerateFile(List<BLExportWithdrawals> withdrawals)
        {
            // The field array is created once and reused for every row. Each row assigns the same
            // indices, so no value from an earlier withdrawal carries into a later line, while the
            // unassigned indices stay null in all lines.
            int fieldCount = System.Enum.GetValues(typeof(CsvFileFields)).Length;
            string[] fields = new string[fieldCount];
            var csv = new StringBuilder();
            csv.AppendLine(ColumnHeadings(fieldCount));
            foreach (var withdrawal in withdrawals)
            {
                fields[(int)CsvFileFields.PaymentType] = "NTF";
                fields[(int)CsvFileFields.CustRefNumber] = withdrawal.CustRefNumber;
                fields[(int)CsvFileFields.SourceAccountNumber] = "000000000000";
                // Combines the cust ref number, a literal N and the user login value; for example,
                // ref 123 and login bob give 123Nbob.
                fields[(int)CsvFileFields.SourceNarration] = $"{withdrawal.CustRefNumber}N{ withdrawal.UserLogin.Value}";
                fields[(int)CsvFileFields.DestinationAccountNumber] = withdrawal.PaymentMeansNumber;
                fields[(int)CsvFileFields.Currency] = "INR";
                // The N format with the invariant culture writes two decimals with comma group
                // separators; for example, 1234.5 becomes 1,234.50.
                fields[(int)CsvFileFields.Amount] = withdrawal.Amount.Value.ToString("N", CultureInfo.InvariantCulture);
                fields[(int)CsvFileFields.DestinationNarration] = $"PRISAVO { withdrawal.UserLogin.Value}";
                //Field 8 requires no value.
                fields[(int)CsvFileFields.DestinationBankIFSCode] = withdrawal.BankIFSCCode;
                fields[(int)CsvFileFields.BeneficiaryName] = withdrawal.BeneficiaryName;
                fields[(int)CsvFileFields.BeneficiaryAccountType] = "SAVINGS";

                // Joins the fields with commas through CSVHelper. The heading line is built the
                // same way, so both have fieldCount entries.
                csv.AppendLine(CSVHelper.GetLine(fields, ","));
            }

            return csv.ToString();
        }

        /// <summary>
        /// Builds the heading line with one label per CsvFileFields member, including columns that
        /// GenerateFile never fills.
        /// </summary>
        private string ColumnHeadings(int columnsCount)
        {
            string[] fields = new string[columnsCount];
            fields[(int)CsvFileFields.PaymentType] = "Payment Type";
            fields[(int)CsvFileFields.CustRefNumber] = "Cust Ref Number";
            fields[(int)CsvFileFields.SourceAccountNumber] = "Source Account Number";
            fields[(int)CsvFileFields.SourceNarration] = "Source Narration";
            fields[(int)CsvFileFields.DestinationAccountNumber] = "Destination Account Number";
            fields[(int)CsvFileFields.Currency] = "Currency";
            fields[(int)CsvFileFields.Amount] = "Amount";
            fields[(int)CsvFileFields.DestinationNarration] = "Destination Narration";
            fields[(int)CsvFileFields.DestinationBank] = "Destination bank";
            fields[(int)CsvFileFields.DestinationBankIFSCode] = "Destination Bank IFS Code";
            fields[(int)CsvFileFields.BeneficiaryName] = "Beneficiary Name";
            fields[(int)CsvFileFields.BeneficiaryAccountType] = "Beneficiary Account Type";
            fields[(int)CsvFileFields.SenderToReceiver1] = "Sender to Receiver 1";
            fields[(int)CsvFileFields.SenderToReceiver2] = "Sender to Receiver 2";
            fields[(int)CsvFileFields.SenderToReceiver3] = "Sender to Receiver 3";
            fields[(int)CsvFileFields.SenderToReceiver4] = "Sender to Receiver 4";
            fields[(int)CsvFileFields.SenderToReceiver5] = "Sender to Receiver 5";
            fields[(int)CsvFileFields.SenderToReceiver6] = "Sender to Receiver 6";
            fields[(int)CsvFileFields.ChequeNumber] = "Cheque Number";
            fields[(int)CsvFileFields.SignatoryCode1] = "Signatory Code 1";
            fields[(int)CsvFileFields.SignatoryCode2] = "Signatory Code 2";
            fields[(int)CsvFileFields.PrintLocation] = "Print Location";
            fields[(int)CsvFileFields.DrawnOnLocation] = "Drawn on Location";
            fields[(int)CsvFileFields.PayeeName] = "Payee Name";
            fields[(int)CsvFileFields.CorrBank] = "Corr Bank";

            return CSVHelper.GetLine(fields, ",");
        }
    }
}
