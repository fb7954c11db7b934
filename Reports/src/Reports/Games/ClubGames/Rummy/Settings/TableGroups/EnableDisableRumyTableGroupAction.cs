/*
 * Base for the enable and disable actions: a subclass fixes the target Active state and the
 * confirmation question. Execute then sends a copy of the selected group carrying that state to
 * the server once the user agrees.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal abstract class EnableDisableRumyTableGroupAction : SingleSelectionAction
    {
        private readonly bool enabled;
        private readonly string question;

        protected EnableDisableRumyTableGroupAction(bool enabled, string question)
        {
            this.enabled = enabled;
            this.question = question;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // Returns true only when the group's current Active differs from the target; for
            // example, the enable action (enabled true) matches only inactive groups.
            return !(((BLRummyTableGroup)selectedObject).Active == enabled);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLRummyTableGroup rummyTableGroup = (BLRummyTableGroup)selectedObject;
            // The change goes onto a BLNewRummyTableGroup copy, so the selected group's own Active
            // is not set here.
            BLNewRummyTableGroup workingRummyTableGroup = new BLNewRummyTableGroup(rummyTableGroup);

            workingRummyTableGroup.Active = enabled;

            if (MessageHelper.ShowQuestionMessage(question) == DialogResult.No)
            {
                return;
            }

            var coreMethodCall = new CasinoServiceMethodCall(MethodIdCM.SET_RUMMY_TABLE_GROUP_STATUS,
                new object[] { workingRummyTableGroup }, rummyTableGroup.Server);

            // The call is started asynchronously and its result is not awaited here.
            coreMethodCall.StartAsync();
        }
    }
}
