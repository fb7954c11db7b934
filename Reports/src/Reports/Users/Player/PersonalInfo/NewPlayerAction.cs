/*
 * Creates a blank player object, registers this action as the one that saves it, and opens it.
 * Save later sends the object to the server through SET_PLAYERS_PERSONAL, the same method the edit
 * action uses.
 */
#region Using Directives

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    public class NewPlayerAction : ServerTreeAction, ISaver
    {
        public override string GetCaption()
        {
            return "Create new player";
        }

        protected override string Permission => "Create new player";

        protected override void Execute(IServer server)
        {
            BLBase newObject = new BLNewPlayerPersonal(server);
            // Registration happens before opening, so the opened object already has this action as
            // its saver.
            ActionManager.Instance.SaveAction.RegisterSaver(newObject, this);
            OpenObjectManager.Instance.OpenObject(newObject);
        }

        public void Save(BLBase obj)
        {
            // The object is passed as the only argument of the server call.
            new CasinoServiceMethodCall(MethodIdCM.SET_PLAYERS_PERSONAL, new object[] {obj}, typeof(BLPlayerSummaryInfo), obj.Server).Call();
        }
    }
}
