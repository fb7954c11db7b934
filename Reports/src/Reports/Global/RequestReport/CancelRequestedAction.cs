/*
 * Offers a confirm-then-cancel command for one selected requested report, enabled only while that
 * report is processing. After a Yes answer it asks the report's own server, asynchronously, to
 * cancel the report identified by its Guid.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

using BLLogicError = Com.Torsatra.ServiceManager.BizLogic.BLLogicError;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    class CancelRequestedAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cancel request";
        }

        protected override string Permission
        {
            get
            {
                return "Cancel report request";
            }
        }

        protected override bool CheckState( BizLogic.BLBase selectedObject )
        {
            // The selection is cast without a type check, so it must be a BLRequestedReport; any
            // status other than Processing disables the command.
            return ( ( BLRequestedReport )selectedObject ).Status == RequestedReportStatus.Processing;
        }

        protected override void Execute( BizLogic.BLBase selectedObject )
        {
            if( MessageHelper.ShowQuestionMessage( Resources.Q_CANCEL_REQUEST ) != DialogResult.Yes )
            {
                return;
            }

            BLRequestedReport requestedReport = ( BLRequestedReport )selectedObject;

            // The call goes to requestedReport.Server, the server the report belongs to, and
            // nothing here waits for its result.
            SimplifiedServiceCall.AsyncCall( MethodIdCM.CANCEL_REQUESTED_REPORT, requestedReport.Server, new object[ ] { requestedReport.Guid }, typeof( BLRequestedReport ) );
        }
    }
}
