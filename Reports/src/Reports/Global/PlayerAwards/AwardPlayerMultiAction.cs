/*
 * Enabled only when every selected row carries player summary info. The action loads the medal
 * list, lets the admin pick one active medal and enter a comment in a choice form, then sends one
 * award call per distinct player. Nothing is sent if the list fails to load, if no medal is
 * active, or if the form is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// Awards a medal to the players of the selected rows: the admin picks one of the active
    /// medals and writes a comment, and each player gets the award.
    /// </summary>
    class AwardPlayerMultiAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Award player";
        }

        protected override string Permission
        {
            get { return "Award player"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.All(row => row is IPlayerSummaryInfo);
        }

        /// <summary>
        /// Declared async void because the override returns void, so the caller can neither await
        /// this method nor catch its exceptions.
        /// </summary>
        protected override async void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.LIST_MEDALS, server,
                new object[] { new TMedalsListFilter { status = true } }, typeof(BLMedalListItem));
            // When IsLoaded is false the action ends silently, with no message shown.
            if (!args.IsLoaded)
                return;
            // Only active medals are offered, whatever the list returned; each is keyed by its id
            // and shown by its name.
            var medals = args.Objects.OfType<BLMedalListItem>().Where(medal => medal.Active)
                .ToDictionary(medal => (BLBaseGUID)medal.Guid, medal => medal.Name);
            if (medals.Count == 0)
            {
                MessageHelper.ShowWarningMessage("There is no active medal.");
                return;
            }
            BLBaseGUID medalId;
            string comment;
            using (var form = new MailingListChoiceForm("Award player", medals, false, "Comment"))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                // Uses the first selected id as the medal to award.
                medalId = form.SelectedIds[0];
                comment = TLConverter.PrepareString(form.TextEdit.Text);
            }
            // Distinct drops repeated players, so two rows for one player give one award. The
            // calls are not awaited, and each reply is read as BLPlayerAward or
            // BLPlayerAwardForPlayer.
            foreach (BLBaseGUID playerId in selectedObjects.Cast<IPlayerSummaryInfo>().Select(row => (BLBaseGUID)row.Player.Guid).Distinct())
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_PLAYER_AWARD, server,
                    new object[] { new TCreatePlayerAward { playerId = TLConverter.PrepareGuid(playerId), medalId = TLConverter.PrepareGuid(medalId), comment = comment } },
                    new List<Type> { typeof(BLPlayerAward), typeof(BLPlayerAwardForPlayer) });
            }
        }
    }
}
