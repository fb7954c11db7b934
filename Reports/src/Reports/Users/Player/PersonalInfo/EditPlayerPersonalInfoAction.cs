/*
 * Opens the selected player's personal information for editing and saves it through
 * SET_PLAYERS_PERSONAL. The action is guarded by a named permission and by whether the player is
 * enabled.
 */
#region Using Directives

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using System;
using System.Collections.Generic;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    class EditPlayerPersonalInfoAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit personal information";
        }

        /// <summary>
        /// The cast assumes the selection is always a BLPlayerPersonal. Any other type throws
        /// InvalidCastException instead of disabling the action.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return UserHelper.IsPlayerEnabled(((BLPlayerPersonal)selectedObject).Player);
        }

        protected override string Permission => "Edit player personal information (Player Explorer)";

        protected override MethodId SaveMethodId => MethodIdCM.SET_PLAYERS_PERSONAL;

        protected override IReadOnlyList<Type> AdditionalTypes => new List<Type> { typeof(BLPlayerSummaryInfoForPlayer) };

        protected override BLBase GetObject(BLBase selectedObject)
        {
            // Edits go through a PlayerPersonalEditable wrapper because every property of
            // BLPlayerPersonal is get-only.
            return new PlayerPersonalEditable((BLPlayerPersonal)selectedObject);
        }
    }
}
