/*
 * Switches a Jokerslot subgame between published and disabled with one casino service call. The
 * action applies only once all of the subgame's files are loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    internal class PublishDisableJokerslotSubgameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Publish/Disable";
        }

        protected override string Permission
        {
            get { return "Publish/Disable Jokerslot subgame"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The state check passes only when the subgame reports AllFilesLoaded, so a subgame
            // whose files are still missing cannot be switched.
            return ((BLJokerslotSubgame)selectedObject).AllFilesLoaded;
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLJokerslotSubgame subgame = (BLJokerslotSubgame)selectedObject;
            // The flag sent is the negation of the current Active value. An active subgame is sent
            // false and disabled, and an inactive one is sent true and published. The call's
            // result is not read here.
            var methodCall = new CasinoServiceMethodCall(MethodIdCM.SET_JOKERSLOT_SUBGAME_ACTIVE, new object[] { subgame.Guid, !subgame.Active }, subgame.Server);
            methodCall.Call();
        }
    }
}
