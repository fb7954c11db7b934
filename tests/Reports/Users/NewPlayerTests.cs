/*
 * Runs the Server Explorer's Create new player action and fills the new profile in its
 * property-grid window on the UI thread. It saves with OK, then reads the players' personal data
 * back from the server to check what was sent. The property order the window shows is captured
 * before editing, so the test can check that the editable Account field is offered rather than
 * AccountReadonly. The language is never set, so the last assertion checks the default the save
 * supplies.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// Creating a player from the Server Explorer's tree, the profile filled in its window.
    /// </summary>
    public class NewPlayerTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public NewPlayerTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task New_player_filled_in_and_saved_is_sent_with_the_entered_account_and_the_default_language()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create new player");
                string[] shown = null;
                UiSteps.OnUiThread(() =>
                {
                    create.Call(new ActionArgs(explorer));
                    Form form = null;
                    UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<PropertyGrid>().Any())) != null);
                    var player = (BLReportBase)form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    // Kept in the outer variable and asserted only after the UI callback returns.
                    shown = player.GetOrderProperties();
                    player.GetType().GetProperty("Account").SetValue(player, "newbie");
                    player.GetType().GetProperty("Nickname").SetValue(player, "Newbie");
                    player.GetType().GetProperty("ActiveEmail").SetValue(player, "newbie@example.com");
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                    // The callback returns only once the window has closed or been hidden after
                    // OK.
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                });

                Assert.Contains("Account", shown);
                Assert.DoesNotContain("AccountReadonly", shown);
                // Requests personal data with an empty id array; the result is then searched by
                // nickname, so the call must include the new player for Single to pass.
                AsyncCallEventArgs read = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PLAYERS_PERSONAL, admin, new object[] { new TGuid[0] }, null);
                TPlayerPersonal sent = read.Objects.OfType<TPlayerPersonal>().Single(personal => personal.nickname == "Newbie");
                Assert.Equal("newbie", sent.player.login);
                Assert.Equal("newbie@example.com", sent.activeEmail);
                // The default language expected for the new player.
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(sent.language));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
