/*
 * Opens an explorer's root report for one user, runs a referring action on its row and drives the
 * manual referring form through its named controls. The form is driven in this order: wait for
 * campaigns to load, type a login and start the search, wait for Refer to enable, read the
 * referral, then refer and wait for the form to close. Refer logs in and out itself and returns
 * only the campaign captions and the referral text, so each test asserts just those. Every message
 * box is answered OK and recorded, and any message at all fails the run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The manual referring dialog as the agent and affiliate explorers open it: the campaigns
    /// offered, the user found by login and the referral sent (campaigns and users of data.json).
    /// </summary>
    public class ManualReferringTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// One fixture per class, shared by every Refer call for the server URL and admin
        /// credentials.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public ManualReferringTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Runs the explorer's action on its row, finds the user by the login and refers it;
        /// gives the campaigns offered and the referral shown.
        /// </summary>
        private async Task<(string[] campaigns, string referral)> Refer(string explorerId, string id, string caption, string login)
        {
            // Each call opens its own session, so the affiliate test's two calls log in and out
            // separately.
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer(explorerId);
            // The root report is built directly, without a ControllersManager, and its filter gets
            // the one id before loading.
            var root = new ReportGridContext(explorer.RootReport, server);
            ((IGUIDListFilter)root.CurrentFilter).Ids = new BLGUIDList { new BLBaseGUID(id) };
            Assert.True((await root.LoadAsync()).IsLoaded);
            // Selecting the loaded row is what lets the action state be checked and the action run
            // on it.
            root.Select(root.Rows);
            IAction action = explorer.ActionTree.OfType<IAction>().Single(a => a.GetCaption() == caption);
            Assert.Equal(ActionState.Enabled, root.GetActionState(action));
            // These three are assigned inside the UI-thread callback and read after it returns.
            string[] campaigns = null;
            string referral = null;
            List<string> messages = null;
            UiSteps.OnUiThread(() =>
            {
                // The answering is set up before the action runs, so any box the form raises is
                // closed with OK and its text recorded for the empty check below.
                messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                root.RunAction(action);
                // The form is matched by its type name, so the test does not need a reference to
                // the form class.
                Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "ManualReferringForm");
                var campaignBox = (ComboBox)form.Controls["campaignBox"];
                // Campaigns load asynchronously, and the list is read only once it has items.
                UiSteps.PumpUntil(() => campaignBox.Items.Count > 0);
                campaigns = campaignBox.Items.Cast<object>().Select(item => item.ToString()).ToArray();
                var userEdit = (PopupContainerEdit)form.Controls["userEdit"];
                userEdit.Text = login;
                // Clicking the first button of the popup edit starts the lookup of the typed
                // login. The test then waits for referButton to enable before going on.
                userEdit.PerformClick(userEdit.Properties.Buttons[0]);
                var refer = (Button)form.Controls["referButton"];
                UiSteps.PumpUntil(() => refer.Enabled);
                // The referral text is read before clicking, because the form is disposed once the
                // referral is sent.
                referral = form.Controls["referralLabel"].Text;
                refer.PerformClick();
                UiSteps.PumpUntil(() => form.IsDisposed);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            });
            Assert.Empty(messages);
            await ServerManager.Instance.Logout(server);
            return (campaigns, referral);
        }

        [Fact]
        public async Task Agent_refers_a_found_player_under_an_agent_campaign_for_players_only()
        {
            var (campaigns, referral) = await Refer("AgentExplorer", "00000000000000000000000000000701", "Refer player", "newbie");
            Assert.Equal(new[] { "Agent revenue online" }, campaigns);
            Assert.Contains("newbie", referral);
        }

        [Fact]
        public async Task Affiliate_refers_a_found_player_or_sub_affiliate_under_its_campaigns()
        {
            // Both captions run against the same affiliate and login and must offer the same
            // single campaign.
            foreach (var caption in new[] { "Refer player", "Refer affiliate" })
            {
                var (campaigns, referral) = await Refer("WebmasterExplorer", "00000000000000000000000000000601", caption, "newbie");
                Assert.Equal(new[] { "Autumn" }, campaigns);
                Assert.Contains("newbie", referral);
            }
        }
    }
}
