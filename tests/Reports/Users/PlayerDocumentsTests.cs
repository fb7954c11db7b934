/*
 * Runs the Player Explorer summary's Attach document action for one player and drives its Windows
 * Forms dialog on the UI thread. Message boxes are answered with OK and their texts collected. A
 * first OK without a file is checked by the error it shows and by the form staying open. The
 * form's private content, fileName and memoEdit fields are then set by reflection, as browsing for
 * a file would set them, and a second OK must close the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// Attaching a document to a player from the Player Explorer's summary.
    /// </summary>
    public class PlayerDocumentsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PlayerDocumentsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Document_is_refused_without_a_file_and_sent_once_one_is_read()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLBaseGUID(0L, 83L);
            ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(
                ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(player, server));
            ReportContext summary = ControllersManager.Instance.Controllers.Last();
            var row = ReportSteps.PlayerSummaryRow(summary, server, player, "ann");
            summary.Select(new[] { row });
            IAction attach = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Attach document");
            Assert.Equal(ActionState.Enabled, summary.GetActionState(attach));

            List<string> errors = null;
            bool closed = false;
            UiSteps.OnUiThread(() =>
            {
                // Set up before the action runs, so every message box it raises is answered and
                // its text recorded.
                errors = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                summary.RunAction(attach);
                // RunAction returns with the form still open, and the form is found by its
                // caption.
                Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Attach document");
                // Reads a private instance field of the form by name; it throws if no field has
                // that name.
                T Field<T>(string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Field<Button>("okButton").PerformClick();
                // Pumps messages until the missing-file error has been shown once.
                UiSteps.PumpUntil(() => errors.Count == 1);
                Assert.False(form.IsDisposed);

                // The file as the browse button reads it.
                form.GetType().GetField("content", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new byte[] { 1, 2, 3 });
                form.GetType().GetField("fileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "passport.pdf");
                Field<Control>("memoEdit").Text = "Passport";
                Field<Button>("okButton").PerformClick();
                UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                // Set only after the form closed, so the assertion below shows the callback
                // reached its end.
                closed = true;
            });

            Assert.Equal("Choose the file of the document.", errors.Single());
            Assert.True(closed);
            ControllersManager.Instance.CloseExplorer(explorer);
            await ServerManager.Instance.Logout(server);
        }
    }
}
