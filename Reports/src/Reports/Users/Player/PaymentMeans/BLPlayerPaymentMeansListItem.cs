using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans
{
    /// <summary>
    /// A payment means as a player's own list shows it; the calls that change a payment means name
    /// this type too, so that the player's list is reloaded with the Server Explorer's one.
    /// </summary>
    [Serializable]
    internal class BLPlayerPaymentMeansListItem : BLPaymentMeansListItem
    {
        public BLPlayerPaymentMeansListItem(TPaymentMeansListItem transport, IServer server)
            : base(transport, server)
        {
        }
    }
}
