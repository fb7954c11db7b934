/*
 * Shared logic for a pair of table-group actions. Subclasses set the target state and whether to
 * ask first. One server call sets the state of all selected ids, and the report reloads only if
 * that call loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// Enables or disables the selected poker table groups (or boost pools) that are not in that
    /// state yet, after the admin confirms when asked to; the report is then loaded again.
    /// </summary>
    internal abstract class BaseEnableDisablePokerAction : MultiSelectionReportAction
    {
        private readonly bool enable;
        private readonly bool confirm;

        protected BaseEnableDisablePokerAction(bool enable, bool confirm)
        {
            this.enable = enable;
            this.confirm = confirm;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // All, not Any: the action is offered only when every selected item is in the other
            // state, so a mixed selection offers neither. Every selected object must be a
            // PokerBoostPoolsReport for the cast.
            return selectedObjects.All(selected => ((PokerBoostPoolsReport)selected).Active != enable);
        }

        protected override async void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            // The dialog is shown only when confirm is set; with confirm off the call goes ahead
            // at once. The wording follows enable.
            if (confirm && MessageHelper.ShowQuestionMessage(enable ? Resources.QUESTION_ENABLE_TABLE_GROUP : Resources.QUESTION_DISABLE_TABLE_GROUP) != DialogResult.Yes)
            {
                return;
            }

            var args = new TSetPokerTableGroupStatusArgs
            {
                active = enable,
                ids = selectedObjects.Select(selected => TLConverter.PrepareGuid(selected.Guid)).ToArray(),
            };
            // One call carries every selected id. On failure the report is not reloaded.
            AsyncCallEventArgs result = await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_POKER_TABLE_GROUP_STATUS, controller.CurrentServer, new object[] { args }, null);
            if (result.IsLoaded)
            {
                controller.CurrentReportContext.ReloadReport();
            }
        }
    }
}
