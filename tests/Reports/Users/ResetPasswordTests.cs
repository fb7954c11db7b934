/*
 * Checks the reset password window opened from the Webmaster Explorer's root report for one user.
 * The report is filtered to a single user id, loaded and fully selected. The Reset password action
 * is then run on the UI thread, with every message box answered OK and recorded. A password
 * containing a space is refused with one message and the window stays open. A generated password
 * is then saved, which closes the window without any further message.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The reset password window of a user, against the server stand-in.
    /// </summary>
    public class ResetPasswordTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ResetPasswordTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task A_password_against_the_rule_is_refused_and_a_generated_one_is_sent_and_closes_the_window()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("WebmasterExplorer");
            var summary = new ReportGridContext(explorer.RootReport, server);
            ((IGUIDListFilter)summary.CurrentFilter).Ids = new BLGUIDList { new BLBaseGUID("00000000000000000000000000000601") };
            await summary.LoadAsync();
            summary.Select(summary.Rows);
            IAction reset = summary.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Reset password");
            UiSteps.OnUiThread(() =>
            {
                var messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                summary.RunAction(reset);
                // The window is found by its type name among the open forms, so it must still be
                // open when RunAction returns.
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "ResetUserPasswordForm");
                // The single label names the user and the role the password is for.
                Assert.Contains("north-partner (Nora North), webmaster", window.Controls.OfType<Label>().Single().Text);
                Control password = window.Controls.Find("passwordEdit", true).Single();
                password.Text = "with space";
                ((Button)window.Controls.Find("saveButton", true).Single()).PerformClick();
                // The refusal shows up as the first message box, and the window not being disposed
                // shows it was left open.
                UiSteps.PumpUntil(() => messages.Count == 1);
                Assert.False(window.IsDisposed);

                ((Button)window.Controls.Find("generateButton", true).Single()).PerformClick();
                // A generated password has eight characters: a letter followed by seven letters or
                // digits.
                Assert.Matches("^[A-Za-z][A-Za-z0-9]{7}$", password.Text);
                ((Button)window.Controls.Find("saveButton", true).Single()).PerformClick();
                UiSteps.PumpUntil(() => window.IsDisposed);
                // The successful save adds no message, so the count stays at the one from the
                // refusal.
                Assert.Single(messages);
            });
            await ServerManager.Instance.Logout(server);
        }
    }
}
