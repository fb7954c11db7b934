using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Sends the ticks of mailing list rows to the server, which keeps them for the list's query,
    /// and reloads the report to show them.
    /// </summary>
    internal class ChangeMailingListStateActionLogic
    {
        private readonly BLMailingListBase list;
        private readonly IReportContext reportContext;
        private readonly IServer server;

        public ChangeMailingListStateActionLogic(BLMailingListBase list, IReportContext reportContext, IServer server)
        {
            this.list = list;
            this.reportContext = reportContext;
            this.server = server;
        }

        /// <summary>
        /// Gives each record its state: one change a state, naming the records that get it.
        /// </summary>
        public void Call(IReadOnlyDictionary<BLBaseGUID, bool> states)
        {
            IEnumerable<TMailingListChanges> changes = states.GroupBy(pair => pair.Value).Select(group => new TMailingListChanges
            {
                ids = TLConverter.PrepareGUIDArray(group.Select(pair => pair.Key)),
                selection = group.Key
            });
            _ = SendAndReload(changes.Select(change => new object[] { change }).ToList(), MethodIdCM.CHANGE_MAILING_LIST_RECORD_STATE);
        }

        /// <summary>
        /// Ticks or clears all the records of the list's query.
        /// </summary>
        public void Call(bool selected)
        {
            _ = SendAndReload(new[] { new object[] { this.list.QueryId, selected } }, MethodIdCM.CHANGE_WHOLE_MAILING_LIST_RECORD_STATE);
        }

        private async Task SendAndReload(IReadOnlyList<object[]> calls, MethodId methodId)
        {
            foreach (object[] parameters in calls)
            {
                if (!(await SimplifiedServiceCall.AsyncCallTask(methodId, this.server, parameters)).IsLoaded)
                    return;
            }
            this.reportContext.ReloadReport();
        }
    }
}
