/*
 * Assigns one comp points level to several selected players at once. AssignCompPointsLevelAction
 * is enabled only when every selected player has an allowed status, and it passes each player with
 * its level info to AssignCompPointsLevelActionLogic. The logic fills an
 * AssignCompPointsLevelBean, opens the form with it and then loads the level names asynchronously.
 * The bean is the state shared with the form: it carries the Save and View handlers to the form
 * and the UpdateGUI callbacks back from it.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal class AssignCompPointsLevelAction : MultiSelectionReportAction
    {
        public override string GetCaption() => "Assign level";

        protected override string Permission => "Assign level (Server Explorer)";

        /// <summary>
        /// Enabled only if every selected player is Active, Locked or Restricted, and an empty
        /// selection passes because All is true for no items. The cast throws if a selected object
        /// is not a BLPlayerSummaryInfo.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var selectedPlayers = selectedObjects
                .Cast<BLPlayerSummaryInfo>()
                .Select(player => player.Status);

            return selectedPlayers.All(playerStatus =>
            {
                switch (playerStatus)
                {
                    case PlayerStatus.Active:
                    case PlayerStatus.Locked:
                    case PlayerStatus.Restricted:
                        return true;
                }
                return false;
            });
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Keyed by player, so two selections with equal BLPlayer keys make ToDictionary throw.
            var playerLevelInfos = selectedObjects
                .Cast<BLPlayerSummaryInfo>()
                .ToDictionary(playerSummaryInfo => playerSummaryInfo.Player, playerSummaryInfo => playerSummaryInfo.PlayerLevelInfo);

            new AssignCompPointsLevelActionLogic(playerLevelInfos, server).Call();
        }
    }

    internal class AssignCompPointsLevelActionLogic
    {
        private readonly AssignCompPointsLevelBean bean;
        private readonly ICollection<BLBaseGUID> playerIds;
        private readonly IServer server;

        public AssignCompPointsLevelActionLogic(IDictionary<BLPlayer, BLPlayerLevelInfo> playerLevelInfos, IServer server)
        {
            this.server = server;

            // Save and View point back into this object, so the form starts saving and template
            // viewing through them.
            bean = new AssignCompPointsLevelBean
            {
                Save = Save,
                View = ViewEmailTemplate
            };
            var count = playerLevelInfos.Count;
            ICollection<string> levels = new List<string>(count);
            ICollection<string> players = new List<string>(count);
            playerIds = new List<BLBaseGUID>(count);

            // All three lists are filled in the same loop, so index i in each refers to the same
            // player. For players A then B, each list holds A's entry first and B's second.
            foreach (var playerLevelInfo in playerLevelInfos)
            {
                var player = playerLevelInfo.Key;
                playerIds.Add(player.Guid);
                players.Add(player.Account);
                levels.Add(playerLevelInfo.Value.CompPointsLevelName);
            }
            bean.LevelsGuid = playerLevelInfos.Keys.Select(id => id.CompPointsLevel.Guid).ToList();
            bean.Players = players;
            bean.LevelsInfo = new LevelsInfo(levels);
            // Sending a notification is offered only when the server has the email notification
            // feature.
            bean.EnableSendNotification = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public void Call()
        {
            // Options are read when the form opens, and ViewEmailTemplate later takes the template
            // id from them.
            bean.Options = SessionDataCache.Instance[server].Options;
            var assignCompPointsLevelForm = new AssignCompPointsLevelForm(bean);
            // The form appears before the levels arrive; LevelsLoadingCompleted fills them later
            // and reports through UpdateGUIAfterLoading.
            assignCompPointsLevelForm.Show();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, LevelsLoadingCompleted);
        }

        private void LevelsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // On failure CompPointsLevels and Priority stay unset, and the form only receives
            // false.
            if (eventArgs.IsLoaded)
            {
                var playerLevelNames = CollectionUtils.GetFirstElement<BLPlayerLevelNames>(eventArgs.Objects);
                bean.CompPointsLevels = ComboHelper.CreateComboDictionaryItems(playerLevelNames.CompPointsLevelNames);
                bean.Priority = playerLevelNames.CompPointsLevels.ToDictionary(item => item.Key, item => item.Value);

            }
            bean.UpdateGUIAfterLoading?.Invoke(eventArgs.IsLoaded);
        }

        private void ViewEmailTemplate()
        {
            // The second argument is true when the user lacks the "Edit email template"
            // permission.
            new EmailTemplateActionLogic(bean.Options.PlayerCpLevelChangeTemplateId, !IsEditTemplateEnabled(), server).Call();
        }

        private bool IsEditTemplateEnabled()
        {
            return PermissionsUtils.Check("Edit email template", server);
        }

        private void Save()
        {
            // SelectedKey is the level chosen in the form, and it is sent with the whole player
            // GUID array, so every selected player gets the same level.
            var levelGuid = bean.CompPointsLevels.SelectedKey;
            var returnTypePreferences = new[] { typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.ASSIGN_COMP_POINTS_LEVEL_TO_PLAYER, server, new object[] { levelGuid, TLConverter.PrepareGUIDArray(playerIds), bean.Reason, bean.SendNotification }, returnTypePreferences, SavingCompleted);
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // Only success or failure is passed on to the form; the returned objects are not read
            // here.
            bean.UpdateGUIAfterSaving?.Invoke(eventArgs.IsLoaded);
        }
    }

    internal class AssignCompPointsLevelBean

    {
        public SimpleHandler Save { get; set; }
        public Action View { get; set; }
        public BoolHandler UpdateGUIAfterLoading { get; set; }
        public BoolHandler UpdateGUIAfterSaving { get; set; }
        public ComboDictionaryItems<BLBaseGUID> CompPointsLevels { get; set; }
        public string Reason { get; set; }
        public bool SendNotification { get; set; }
        public bool EnableSendNotification { get; set; }
        public ICollection<string> Players { get; set; }
        public LevelsInfo LevelsInfo { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> Priority { get; set; }
        public BLOptions Options { get; set; }
        public IReadOnlyList<BLBaseGUID> LevelsGuid { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
