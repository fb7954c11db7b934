/*
 * Abstract, read-only report row for a cashier adjustment. The transport constructor converts a
 * TBaseAdjustment into a date, a Money amount, an initiator name and a comment once. The
 * attributed properties expose these values for display. The parameterless constructor leaves
 * every field at its default.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
    [ClassVersion("1.0")]
    internal abstract class BLBaseAdjustment : BLReportBase
    {
        private readonly DateTime date;

        private readonly string initiator;

        private readonly Money amount;

        private readonly string comment;

        protected BLBaseAdjustment(TBaseAdjustment adjustment, IServer server) : base(adjustment, server)
        {
            date = TLConverterBase.GetDateTime(adjustment.date);
            // Converts the transport amount into Money with the flag set to false.
            amount = TLConverter.GetMoney(adjustment.amount, false);
            // A missing initiator becomes an empty string, so Initiator is never null on a row
            // built from transport.
            initiator = adjustment.initiator != null ? adjustment.initiator.name : string.Empty;
            // Copied as is, so the comment can be null.
            comment = adjustment.comment;
        }

        /// <summary>
        /// Here date stays DateTime.MinValue and initiator and comment stay null.
        /// </summary>
        protected BLBaseAdjustment()
        {
        }

        [DescriptionText("Transaction date")]
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator => initiator;

        [CommonCategory]
        [DisplayText("Amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money Amount => amount;

        [MemoString]
        [CommonCategory]
        [DisplayText("Comment")]
        public string Comment => comment;

        public override string[] GetOrderProperties() =>
            new[]
            {
                PropertyName(() => Date),
                PropertyName(() => Initiator),
                PropertyName(() => Amount),
                PropertyName(() => Comment)
            };
    }
}
