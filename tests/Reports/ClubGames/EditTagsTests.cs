/*
 * Logs in to the fixture's game server as admin, loads the boost pools report, selects every row
 * and runs its Edit tags action on the UI thread. It then replaces the text in the dialog's token
 * editor and confirms. The check reads what the server received by walking private fields of the
 * fixture down to its object store, not through the client. Logout sits in the finally block so it
 * runs even when an assertion fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// A boost pool's tags edited from the boost pools list against the server stand-in, which
    /// holds the tags in use ("vip", "weekend").
    /// </summary>
    public class EditTagsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by every test of the class through xUnit's class fixture, so server state written
        /// by one test stays visible to later ones.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public EditTagsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Boost_pool_tags_are_sent_as_typed_split_at_commas()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var descriptor = new PokerBoostPoolsDescriptor();
                var report = new ReportGridContext(descriptor, server);
                await report.LoadAsync();
                // The action state is computed from the current selection, so the rows are
                // selected before that state is asserted.
                report.Select(report.Rows);
                IAction edit = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Edit tags");
                Assert.Equal(ActionState.Enabled, report.GetActionState(edit));
                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(edit);
                    Form form = null;
                    // PumpUntil keeps the UI thread's messages flowing until a form captioned Edit
                    // Tags is among the open forms; the lambda also captures that form for the
                    // steps below.
                    UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Edit Tags")) != null);
                    TokenEdit tags = UiSteps.All(form).OfType<TokenEdit>().Single();
                    // Waiting for the two tags already in use shows the dialog has loaded the
                    // server's tags before its text is replaced.
                    UiSteps.PumpUntil(() => tags.Properties.Tokens.Count == 2);
                    // Example: "vip , new year," splits at commas into "vip ", " new year" and an
                    // empty piece; the assertion below expects only "vip" and "new year", so
                    // spaces are trimmed and the empty piece is dropped.
                    tags.TextBox.Text = "vip , new year,";
                    UiSteps.All(form).OfType<SimpleButton>().Single(button => button.Text == "Ok").PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                });
                // Reads a private instance field by name; GetField returns null for a wrong name,
                // so GetValue then throws.
                object Field(object owner, string name) => owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                var store = (global::GameServer.ObjectStore)Field(Field(Field(gameServer, "host"), "platform"), "store");
                // Single fails unless exactly one TableGroupTags record was stored by the edit.
                var sent = (TStrings)store.Find("TableGroupTags", typeof(TStrings), new string[0]).Single();
                Assert.Equal(new[] { "vip", "new year" }, sent.strings);
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }

    }
}
