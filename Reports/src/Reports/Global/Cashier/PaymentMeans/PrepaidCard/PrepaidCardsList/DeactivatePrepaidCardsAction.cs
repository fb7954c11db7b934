/*
 * Menu action that deactivates the selected prepaid cards. It is enabled only when every selection
 * is Active, and it hands the collected card GUIDs to DeactivatePrepaidCardsActionLogic for
 * confirmation and the server call.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class DeactivatePrepaidCardsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Deactivate card";
        }

        protected override string Permission
        {
            get { return "Deactivate prepaid card"; }
        }

        protected override bool CheckState( IList< BLBase > selectedObjects )
        {
            // First throws on an empty selection; the status constants of the first object's
            // server are used for all cards.
            IServer server = selectedObjects.First().Server;
            ServerConstants.BLPrepaidCardStatuses statuses = SessionDataCache.Instance[ server ].Constants.PrepaidCardStatuses;
            bool result = true;
            // Stricter than cancellation: only Active passes, and the loop stops at the first card
            // that fails.
            foreach ( BLPrepaidCard cardBase in selectedObjects )
            {
                if ( cardBase.Status.Selected.Equals( statuses.Active ) == false )
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        protected override void Execute( IList< BLBase > selectedObjects, IServer server )
        {
            // Capacity is preset to the selection size; GUIDs keep selection order.
            ICollection< BLBaseGUID > prepaidCardsIds = new List< BLBaseGUID >( selectedObjects.Count );
            foreach ( BLBase selectedObject in selectedObjects )
            {
                prepaidCardsIds.Add( selectedObject.Guid );
            }
            new DeactivatePrepaidCardsActionLogic( server, prepaidCardsIds ).Call();
        }
    }
}
