using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList
{
    /// <summary>
    /// The player mailing list: its mailing goes to the players that its filter finds.
    /// </summary>
    class BLMailingList : BLMailingListBase
    {
        protected override void SendList(BLMailingBaseFilter filter, IServer server)
        {
            new PlayersMailingListActionLogic((BLMailingListFilter)filter, server).Call();
        }
    }
}
