/*
 * Opens the captcha history window through the reports assembly's table action logic, whose type
 * is looked up by name, and reads the window's lines, selected line and ask permission through
 * reflection. Everything that touches the window runs on the UI thread. Messages are pumped until
 * the form exists and holds both lines. Values are copied out to locals and asserted after the UI
 * work returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The captcha history window that the table, hand and session actions of the reports open,
    /// against the server stand-in (its data file holds a passed and an unanswered captcha of one
    /// game session).
    /// </summary>
    public class CaptchaHistoryTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public CaptchaHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task History_of_a_game_session_lists_its_captchas_and_selects_the_one_asked_for()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                Type logic = typeof(ServerExplorerDescriptor).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History.ViewCaptchaHistoryTableActionLogic");
                IReadOnlyList<string[]> lines = null;
                // The start values differ from the expected ones (-2 for the selection, true for
                // canAsk), so a value that is never read cannot pass the assertions.
                int selected = -2;
                bool canAsk = true;
                string title = null;
                UiSteps.OnUiThread(() =>
                {
                    // Call is invoked as a static method (null target) with two GUIDs and the
                    // logged-in server.
                    logic.GetMethod("Call", new[] { typeof(BLBaseGUID), typeof(IServer), typeof(BLBaseGUID) })
                        .Invoke(null, new object[] { new BLBaseGUID(0L, 0xb01), admin, new BLBaseGUID(0L, 0xb11) });
                    Form window = null;
                    // The form is found by its title prefix. Pumping stops only once both lines
                    // are present, so the reads that follow see the full list.
                    UiSteps.PumpUntil(() => (window = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text.StartsWith("Captcha history"))) != null
                                            && ((IReadOnlyList<string[]>)window.GetType().GetProperty("Lines").GetValue(window)).Count == 2);
                    lines = (IReadOnlyList<string[]>)window.GetType().GetProperty("Lines").GetValue(window);
                    selected = (int)window.GetType().GetProperty("SelectedLine").GetValue(window);
                    canAsk = (bool)window.GetType().GetProperty("CanAskCaptcha").GetValue(window);
                    title = window.Text;
                    // The window is closed on the UI thread so it is not left open for other
                    // tests.
                    window.Close();
                });
                Assert.Equal("Captcha history: alice, Rummy 1", title);
                // Column 0 is skipped. The passed captcha shows its answer, a seven-second
                // duration formatted by TimeSpan.ToString, and the user, while the unanswered one
                // leaves those cells empty.
                Assert.Equal(new[] { "2+3", "5", TimeSpan.FromSeconds(7).ToString(), "Passed", "admin" }, lines[0].Skip(1));
                Assert.Equal(new[] { "4+4", "", "", "In progress", "" }, lines[1].Skip(1));
                Assert.Equal(0, selected);
                // Opened from a table rather than for a player, the window does not ask captchas.
                Assert.False(canAsk);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
