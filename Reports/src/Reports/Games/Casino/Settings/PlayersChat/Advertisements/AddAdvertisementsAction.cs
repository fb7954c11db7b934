/*
 * Tree action that opens the advertisements editor for a server in create mode.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class AddAdvertisementsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Add advertisement";
        }

        protected override string Permission
        {
            get { return "Add advertisement"; }
        }

        protected override void Execute(IServer server)
        {
            // The server-only constructor sets the operation type to Create, so no advertisement
            // is preselected.
            new AdvertisementsActionLogic(server).Call();
        }
    }
}
