/*
 * Mailing list whose send step runs MassBonusListActionLogic on the given filter and server.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.BizLogic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    class BLBonusList : BLMailingListBase
    {
        public BLBonusList()
            : base()
        {            
        }

        protected override void SendList(BLMailingBaseFilter filter, IServer server)
        {
            // The cast requires a BLBonusListFilter; any other filter type throws
            // InvalidCastException.
            var d = new MassBonusListActionLogic((BLBonusListFilter)filter, server);
            d.Call();
        }       
    }

}
