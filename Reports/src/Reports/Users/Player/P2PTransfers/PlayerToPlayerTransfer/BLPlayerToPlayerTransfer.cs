/*
 * Turns one TPlayerToPlayerTransfer into a report row: all values are read once in the
 * constructor, the sender and receiver become player links, and the status is kept both as its
 * GUID and as its dictionary name for display. Status and TransferType have no DisplayText and are
 * not in GetOrderProperties; ApproveP2PTransferAction sends TransferType back to the server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    /// <summary>
    /// One P2P transfer: who sent how much to whom and when, and its status.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLPlayerToPlayerTransfer : BLReportBase
    {
        public BLPlayerToPlayerTransfer(TPlayerToPlayerTransfer transport, IServer server) : base(transport, server)
        {
            Date = TLConverterBase.GetDateTime(transport.date);
            Sender = new PlayerExplorerLink(new BLPlayer(transport.sender, server));
            Receiver = new PlayerExplorerLink(new BLPlayer(transport.receiver, server));
            Amount = TLConverter.GetMoney(transport.amount, false);
            Status = TLConverterBase.GetBaseGUID(transport.status);
            // The name is looked up once here, so the row keeps it for its whole life.
            StatusString = ServerDictionaries.GetDictionary("DYID_TRANSFER_STATUSES")[Status];
            TransferType = TLConverterBase.GetBaseGUID(transport.transferType);
            Comment = transport.comment;
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected BLPlayerToPlayerTransfer() { }

        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [DisplayText("Sender")]
        [ShowLinkButton(true)]
        public LinkValue Sender { get; }

        [DisplayText("Receiver")]
        [ShowLinkButton(true)]
        public LinkValue Receiver { get; }

        [DisplayText("Amount")]
        public Money Amount { get; }

        [DisplayText("Status")]
        public string StatusString { get; }

        [DisplayText("Comment")]
        [MemoString]
        public string Comment { get; }

        public BLBaseGUID Status { get; }

        /// <summary>
        /// The kind of the transfer, which the server wants back to approve or cancel it.
        /// </summary>
        public BLBaseGUID TransferType { get; }

        public override string GetCaption()
        {
            return "P2P transfer";
        }

        public override string[] GetOrderProperties()
        {
            // Column order by property names written as strings, so a renamed property must be
            // renamed here too; Status and TransferType are left out.
            return new[] { "Date", "Sender", "Receiver", "Amount", "StatusString", "Comment" };
        }
    }
}
