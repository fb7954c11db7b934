/*
 * Asks the user to confirm, then sends one asynchronous deactivation request carrying all card
 * GUIDs, without waiting for or handling the reply.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class DeactivatePrepaidCardsActionLogic
    {
        private readonly IServer server;
        private readonly ICollection< BLBaseGUID > cardsIds;

        public DeactivatePrepaidCardsActionLogic( IServer server, ICollection< BLBaseGUID > cardsIds )
        {
            this.server = server;
            this.cardsIds = cardsIds;
        }

        public void Call()
        {
            // Only an explicit No aborts; any other answer proceeds.
            if ( MessageHelper.ShowQuestionMessage( Resources.Q_DEACTIVATE_PREPAID_CARDS ) == DialogResult.No )
            {
                return;
            }
            CasinoServiceMethodCall simplifiedServiceCall = new CasinoServiceMethodCall( MethodIdCM.DEACTIVATE_PREPAID_CARDS,
                                                                                       new object[] { TLConverter.PrepareGUIDArray( cardsIds ) }, server );
            // Fire-and-forget: failures are not observed here.
            simplifiedServiceCall.StartAsync();
        }
    }
}
