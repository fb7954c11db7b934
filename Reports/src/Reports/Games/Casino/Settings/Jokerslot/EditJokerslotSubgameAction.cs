/*
 * Single-selection action that opens the Jokerslot subgame form for the selected subgame: an
 * active subgame opens in view mode, an inactive one in edit mode.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    class EditJokerslotSubgameAction: SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit Jokerslot subgame";
        }

        protected override string Permission
        {
            get { return "Edit Jokerslot subgame"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selection is not a BLJokerslotSubgame.
            BLJokerslotSubgame subgame = (BLJokerslotSubgame) selectedObject;
            new JokerslotSubgameActionLogic(subgame.Server, subgame.Guid, subgame.Active, GetCaption()).Call();
        }
    }
}
