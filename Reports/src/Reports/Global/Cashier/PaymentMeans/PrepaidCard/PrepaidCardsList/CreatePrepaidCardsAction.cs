/*
 * Tree action that opens the create-cards workflow, handing the server and its own caption, used
 * as the form title, to CreatePrepaidCardsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class CreatePrepaidCardsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create prepaid cards";
        }

        protected override string Permission
        {
            get { return "Create prepaid cards"; }
        }

        protected override void Execute( IServer server )
        {
            new CreatePrepaidCardsActionLogic( server, GetCaption() ).Call();
        }
    }
}
