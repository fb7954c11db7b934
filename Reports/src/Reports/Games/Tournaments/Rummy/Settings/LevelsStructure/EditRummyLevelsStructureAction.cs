/*
 * Menu action for one selected rummy levels structure. It is offered under a shared permission
 * key, and its state check depends on the selected item's own Editable flag.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure
{
    class EditRummyLevelsStructureAction : SingleSelectionAction
    {
        public override string GetCaption() => "Edit rummy levels structure";

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        /// <summary>
        /// Casts the selection to BLRummyLevelsStructure, so any other selected type throws
        /// InvalidCastException. The item's Editable value is returned unchanged as the state
        /// result that SingleSelectionAction receives.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var levelsStructure = (BLRummyLevelsStructure)selectedObject;
            return levelsStructure.Editable;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var levelsStructure = (BLRummyLevelsStructure)selectedObject;
        }
    }
}
