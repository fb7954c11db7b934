using System.Collections;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// The list of a mailing list report: the rows of its last load, the query they were loaded by
    /// (the server keeps the ticks of the rows per query), and the sending of the mailing.
    /// </summary>
    internal abstract class BLMailingListBase : BLViewListBase, IReadOnlyList<BLBase>
    {
        private List<BLBase> rows = new List<BLBase>();

        /// <summary>
        /// The id of the query of the last load, made here and sent in the filter's queryId.
        /// </summary>
        public string QueryId { get; private set; }

        public int Count => rows.Count;

        public BLBase this[int index] => rows[index];

        /// <summary>
        /// The list of the controller's open mailing list report; null before it has loaded.
        /// </summary>
        public static BLMailingListBase Of(IController controller)
        {
            return (controller.CurrentNode as BLReportNode)?.List as BLMailingListBase;
        }

        public void SetRows(IEnumerable<BLBase> loaded)
        {
            rows = new List<BLBase>(loaded);
        }

        /// <summary>
        /// Sends the mailing to the recipients that the filter finds.
        /// </summary>
        public void Send(BLMailingBaseFilter filter, IServer server)
        {
            SendList(filter, server);
        }

        protected abstract void SendList(BLMailingBaseFilter filter, IServer server);

        /// <summary>
        /// The transport filter with a new query id, asking for the first page when it names none.
        /// </summary>
        protected override object[] GetLoadParameters()
        {
            var transport = (TBaseFilter)FilterLoad.GetTransport();
            QueryId = System.Guid.NewGuid().ToString("N");
            transport.queryId = QueryId;
            if (transport.maxCountRecord == null)
            {
                transport.firstRecord = 0;
                transport.maxCountRecord = ReportContext.PAGE_SIZE;
            }
            return new object[] { transport };
        }

        public IEnumerator<BLBase> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
