/*
 * Removes the awards selected in a report once the user confirms. Execute asks a yes/no question,
 * collects the GUID of each selected award and sends them all in one server call. The list of
 * types passed with that call names both award item classes, BLPlayerAward and
 * BLPlayerAwardForPlayer. The caption and the permission are fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// Action to remove player awards.
    /// </summary>
    class RemoveAwardAction : MultiSelectionReportAction
    {
        #region Overrides
        /// <summary>
        /// Action caption. 
        /// </summary>
        /// <returns> Action caption. </returns>
        public override string GetCaption()
        {
            return "Remove";
        }
        /// <summary>
        /// Permission for action.
        /// </summary>
        protected override string Permission
        {
            get { return "Remove award"; }
        }

        /// <summary>
        /// Action execution logic
        /// </summary>
        /// <param name="selectedObjects">Selected awards.</param>
        /// <param name="server">Server object.</param>
        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var result = MessageHelper.ShowQuestionMessage(Resources.Q_REMOVE_AWARDS);
            
            // Any answer other than Yes returns without collecting GUIDs or calling the server.
            if (result == DialogResult.Yes)
            {
                // The capacity is set to the selection size, since one GUID is added per award;
                // three selected rows give three GUIDs.
                ICollection<BLBaseGUID> guids = new List<BLBaseGUID>(selectedObjects.Count);
                // The foreach casts each selected object to BLPlayerAward, so a selection holding
                // any other BLBase type throws InvalidCastException here, before any call is made.
                foreach (BLPlayerAward awardForPlayer in selectedObjects)
                {
                    guids.Add(awardForPlayer.Guid);
                }
                // All GUIDs go in one request as a single array argument rather than one call per
                // award.
                SimplifiedServiceCall.AsyncCall(
                    MethodIdCM.REMOVE_PLAYER_AWARD,
                    server,
                    new object[]
                    {
                        TLConverter.PrepareGUIDArray(guids)
                    },
                    new List<Type>
                    {
                        typeof(BLPlayerAward),
                        typeof(BLPlayerAwardForPlayer)
                    });
            }
        }
        #endregion
    }
}
