/*
 * Action on a selected player that resets poker and/or Chinese poker disconnection protection
 * settings. CheckState enables it only for an enabled player for whom at least one game kind both
 * has its feature turned on and has a setting id. Execute applies the same two checks to choose
 * which boxes the dialog shows and checks. It then collects the ids of the kinds left checked and
 * sends them in one RESET_PLAYER_DISCONNECTION_PROTECTION_SETTING call.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class ResetPlayerDisconnectionProtectionSettingAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Reset disconnection settings";
		}

		protected override string Permission
        {
            get { return "Reset player disconnection settings (Player Explorer)"; }
        }

        /// <summary>
        /// The selected object must be a BLPlayerSummaryInfoForPlayer; any other type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var player = (BLPlayerSummaryInfoForPlayer)selectedObject;
            var server = selectedObject.Server;
            return UserHelper.IsPlayerEnabled(player)
                   && (IsPokerEnabled(player, server) || IsChineseEnabled(player, server));
        }

        protected override void Execute(BLBase selectedObject)
        {
            var player = (BLPlayerSummaryInfoForPlayer) selectedObject;
            var server = selectedObject.Server;
            // For example, with only the poker feature on and a poker setting id present, only the
            // poker box is shown, and it starts checked.
            var form = new ResetPlayerDisconnectionProtectionSettingForm(player.Account.ToString(), IsPokerEnabled(player, 
                server), IsChineseEnabled(player, server));
            // Cancel or closing the dialog leaves without any service call.
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // With both boxes checked the list holds two ids, poker first. The dialog keeps Reset
            // disabled while no box is checked, so an OK result brings at least one id.
            ICollection<BLBaseGUID> guids = new List<BLBaseGUID>();

            if (form.ResetPoker)
            {
                guids.Add(player.PokerDpSettingId);
            }
            
            if (form.ResetChinese)
            {
                guids.Add(player.ChineseDpSettingId);
			}

			// Started without waiting for a result; this method does not handle the response.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_PLAYER_DISCONNECTION_PROTECTION_SETTING, server,
                new object[] { TLConverter.PrepareGUIDArray(guids) },
                new[] { typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) });
        }

        /// <summary>
        /// Both the CHINESE_POKER_RING_GAMES feature and a non-null setting id are needed, so a
        /// null id is never sent for this kind.
        /// </summary>
        private static bool IsChineseEnabled(BLPlayerSummaryInfoForPlayer playerInfo, IServer server)
        {
            return FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CHINESE_POKER_RING_GAMES), server) &&
                   playerInfo.ChineseDpSettingId != null;
        }

        /// <summary>
        /// Needs both the POKER_RING_GAMES feature and a non-null poker setting id.
        /// </summary>
        private static bool IsPokerEnabled(BLPlayerSummaryInfoForPlayer playerInfo, IServer server)
        {
            return FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.POKER_RING_GAMES), server) &&
                   playerInfo.PokerDpSettingId != null;
        }
    }
}
