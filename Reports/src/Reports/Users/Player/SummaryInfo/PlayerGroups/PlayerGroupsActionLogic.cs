/*
 * Runs the shared flow of the include and exclude group actions. It loads the server's player
 * groups, lets the admin choose some in a dialog, and sends one call naming the chosen groups and
 * the distinct players. Subclasses supply only the dialog title, the method id and the argument
 * object, which Call uses in that order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
    /// <summary>
    /// Puts players into the player groups the admin picks, or takes them out: the admin picks
    /// the groups, and one call names the players and the groups.
    /// </summary>
    internal abstract class PlayerGroupsActionLogic
    {
        private readonly IReadOnlyList<IPlayerSummaryInfo> players;
        private readonly IServer server;

        protected PlayerGroupsActionLogic(IReadOnlyList<IPlayerSummaryInfo> players, IServer server)
        {
            this.players = players;
            this.server = server;
        }

        protected abstract string Title { get; }

        protected abstract MethodId Method { get; }

        protected abstract TBaseTransportObject CreateArgs(TGuid[] playersGuids, TGuid[] playerGroupGuids);

        public async void Call()
        {
            // The loaded groups are copied into a new dictionary, which is what the choice form
            // receives.
            var groups = new Dictionary<BLBaseGUID, string>(await PlayerGroupsSelector.GetGroups(this.server));
            // With no groups, the admin sees only a warning; no dialog opens and nothing is sent.
            if (groups.Count == 0)
            {
                MessageHelper.ShowWarningMessage("There are no player groups.");
                return;
            }
            IReadOnlyList<BLBaseGUID> chosen;
            using (var form = new MailingListChoiceForm(Title, groups, true, null))
            {
                // Cancelling the dialog ends the action before any call is made.
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                chosen = form.SelectedIds;
            }
            // Distinct drops repeated player guids, so each player is named once however many rows
            // they fill.
            TGuid[] playersGuids = TLConverter.PrepareGUIDArray(this.players.Select(player => (BLBaseGUID)player.Player.Guid).Distinct());
            SimplifiedServiceCall.AsyncCall(Method, this.server, new object[] { CreateArgs(playersGuids, TLConverter.PrepareGUIDArray(chosen)) });
        }
    }
}
