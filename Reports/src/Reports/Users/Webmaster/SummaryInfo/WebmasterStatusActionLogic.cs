/*
 * Sends the lock flag and the GUIDs of the given rows to the server in one asynchronous call. The
 * same method id serves both locking and unlocking.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class WebmasterStatusActionLogic
    {
        public void Call(IList<BLBase> selectedObjects, IServer server, bool lockWebmaster)
        {
            var call = new CasinoServiceMethodCall(MethodIdCM.LOCK_W_MASTER, new object[] { lockWebmaster, TLConverter.PrepareGUIDArray(selectedObjects) }, server);
            call.StartAsync();
        }
    }
}
