/*
 * Menu action for viewing one selected rummy levels structure. Unlike the edit action it overrides
 * no CheckState, so it keeps whatever state check SingleSelectionAction provides, under the same
 * permission key.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure
{
    class ViewRummyLevelsStructureAction : SingleSelectionAction
    {
        public override string GetCaption() => "View rummy levels structure";

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            var levelsStructure = (BLRummyLevelsStructure)selectedObject;
        }
    }
}
