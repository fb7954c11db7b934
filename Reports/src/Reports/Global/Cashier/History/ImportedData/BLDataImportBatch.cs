/*
 * One row of the imported operations report, describing a data import batch. The constructor
 * copies the transport's admin login, comment, date and item counts into readonly fields and
 * derives the status from the counts. The properties only read those fields. File always shows the
 * same Download text behind a link button.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Resource = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData
{
    [ClassVersion("1.1")]
    class BLDataImportBatch : BLReportBase
    {
        /// <summary>
        /// Text shown in the File column of every row; it does not vary with the batch.
        /// </summary>
        private const string IMPORTED_DATA_DOWNLOAD = "Download";
        private const string IMPORTED_DATA_IN_PROGRESS = "In progress";
        private const string IMPORTED_DATA_COMPLETED = "Completed";

        //dto info
        private readonly string admin;
        private readonly string comment;
        private readonly DateTime date;
        private readonly int failedItemsNumber;
        private readonly int succeededItemsNumber;
        private readonly int totalItemsNumber;
        private readonly string status;

        protected BLDataImportBatch(TDataImportBatch transport, IServer server)
            : base(transport, server)
        {
            // transport.admin must be non-null, because its loginName is read without a check.
            admin = transport.admin.loginName;
            // The comment passes through StringUtils.ReplaceEndsOfLines before it is stored, so
            // the MemoString column gets the processed text.
            comment = StringUtils.ReplaceEndsOfLines(transport.comment);           
            date = TLConverterBase.GetDateTime(transport.date);
            failedItemsNumber = transport.failedItemsNumber;
            succeededItemsNumber = transport.succeededItemsNumber;
            totalItemsNumber = transport.totalItemsNumber;
            // A batch is in progress while failed plus succeeded is below the total. With a total
            // of 10, 6 succeeded and 2 failed gives 8, so "In progress"; 7 and 3 give 10, so
            // "Completed". A sum above the total also counts as "Completed".
            status = failedItemsNumber + succeededItemsNumber < totalItemsNumber ? IMPORTED_DATA_IN_PROGRESS : IMPORTED_DATA_COMPLETED;
        }

        /// <summary>
        /// This constructor sets no fields, so they keep their defaults: null strings, zero counts,
        /// DateTime.MinValue and a null status.
        /// </summary>
        protected BLDataImportBatch()
        {
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Admin
        {
            get { return admin; }
        }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment
        {
            get { return comment; }
        }

        /// <summary>
        /// Always returns the Download constant. The actual file is reached through the
        /// IMPORTED_DATA_DOWNLOAD_LINK button.
        /// </summary>
        [CommonCategory]
        [DisplayText("File")]
        [ShowLinkButton("IMPORTED_DATA_DOWNLOAD_LINK")]
        public string File
        {
            get { return IMPORTED_DATA_DOWNLOAD; }
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return date; }
        }

        [CommonCategory]
        [DisplayText("Fails")]
        public int FailedItemsNumber
        {
            get { return failedItemsNumber; }
        }

        [CommonCategory]
        [DisplayText("Processed operations")]
        public int SucceededItemsNumber
        {
            get { return succeededItemsNumber; }
        }

        [CommonCategory]
        [DisplayText("Total operations")]
        public int TotalItemsNumber
        {
            get { return totalItemsNumber; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status
        {
            get { return status; }
        }

        public override string GetCaption()
        {
            return "Imported Operations";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "Date", "Admin", "File", "TotalItemsNumber", "SucceededItemsNumber", "FailedItemsNumber", "Status", "Comment" };
        }
    }
}
