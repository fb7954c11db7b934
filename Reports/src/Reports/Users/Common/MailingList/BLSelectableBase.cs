using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// A row of a mailing list that the server keeps ticked or not: the ticked rows are the ones
    /// the mailing goes to.
    /// </summary>
    [Serializable]
    internal abstract class BLSelectableBase : BLReportBase
    {
        protected BLSelectableBase()
        {
        }

        protected BLSelectableBase(TIdentifiableTransportObject record, IServer server)
            : base(record, server)
        {
        }

        [CommonCategory]
        [DisplayText("Selection")]
        public bool Selection { get; protected set; }
    }
}
