/*
 * Exposes alias editing as a multi-selection report action. Execute passes the whole selection and
 * its server to SetWebmasterAliasActionLogic. That logic opens the alias dialog, seeded from the
 * first row, and sends one asynchronous call covering all selected rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using Res = Com.Torsatra.ServiceManager.Reports.Properties.Resources;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    /// <summary>
    /// Multi-selection counterpart of the single-row alias action; it has its own permission
    /// string, so each entry point can be granted separately.
    /// </summary>
    internal class SetWebmasterAliasAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return "Set affiliate alias (Server Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Set alias";
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // A fresh logic object is built on each run and keeps no state. The selection must not
            // be empty, because the logic starts from its first element.
            new SetWebmasterAliasActionLogic().Call(selectedObjects, server);
        }
    }
}
