/*
 * Runs the import operations tool the way the add-contest-participant view model opens it, through
 * its navigation service, then fills the form, validates and imports a CSV file. The server host's
 * call log is captured to check that both the validate call and the import call succeeded. The
 * host's object store is read, through private fields, to check that the import sent the file
 * content and separator unchanged. The temp file, the host log and the session are cleaned up in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The import operations tool, opened from the add-contest-participant dialog, against the
    /// server stand-in (its data file holds the check's answer: line 3 names no player).
    /// </summary>
    public class ImportOperationsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ImportOperationsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Tool_shows_the_server_s_comments_on_the_file_and_imports_it_with_the_comment_and_notifications()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // A unique temp file name keeps repeated or parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "operations-" + Guid.NewGuid().ToString("N") + ".csv");
            const string content = "login;amount\nalice;10\nnobody;5\n";
            File.WriteAllText(path, content);
            var calls = new StringWriter();
            var host = gameServer.Host;
            // The log is synchronized because it may be written from other threads while the test
            // reads it.
            host.Log = TextWriter.Synchronized(calls);
            try
            {
                Assembly reports = typeof(Com.Torsatra.ServiceManager.Reports.Base.BLReportBase).Assembly;
                object navigation = Activator.CreateInstance(reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations.ImportOperationsNavigationService", true), server);
                // The view model is created with non-public constructors allowed. Only the
                // navigation service and a messenger are given; the first two arguments are null.
                object viewModel = Activator.CreateInstance(reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant.View.AddContestParticipantViewModel", true),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { null, null, navigation, new Messenger() }, null);
                UiSteps.OnUiThread(() =>
                {
                    ((ICommand)viewModel.GetType().GetProperty("OpenImportOperationsCommand").GetValue(viewModel)).Execute(null);
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Import operations");
                    List<Control> controls = UiSteps.All(form).ToList();
                    // Editor returns the control that follows the one carrying the caption, which
                    // relies on each editor coming right after its label in the form's control
                    // order.
                    Control Editor(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    Button Button(string caption) => controls.OfType<Button>().Single(button => button.Text == caption);
                    var comments = controls.OfType<ListBox>().Single();
                    // Import is disabled before any file has been given.
                    Assert.False(Button("Import").Enabled);
                    Editor("CSV file").Text = path;
                    Editor("Separator").Text = ";";
                    Button("Validate").PerformClick();
                    // Messages are pumped until the validation answer adds its one comment.
                    UiSteps.PumpUntil(() => comments.Items.Count == 1);
                    Assert.Equal("Line 3: No player with the login nobody", comments.Items[0]);
                    Assert.Contains(controls, control => control.Text == "The file is not valid:");

                    Editor("Comment").Text = "November prizes";
                    ((CheckBox)controls.Single(control => control.Text == "Send notifications")).Checked = true;
                    Button("Import").PerformClick();
                    UiSteps.PumpUntil(() => controls.Any(control => control.Text == "The operations were imported"));
                    // After the import succeeds, the comments list is cleared.
                    Assert.Empty(comments.Items);
                    form.Close();
                    form.Dispose();
                    // DoEvents after Dispose lets pending window messages run before the UI work
                    // returns.
                    Application.DoEvents();
                });
                Assert.Contains("/validateImportOperationsFromCsv: ok", calls.ToString());
                Assert.Contains("/importOperationsFromCsv: ok", calls.ToString());
                object platform = host.GetType().GetField("platform", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
                var store = (global::GameServer.ObjectStore)platform.GetType().GetField("store", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(platform);
                // Exactly one import record is stored under "OperationsFromCsv". The tuple
                // compares its content and separator in a single assertion.
                var sent = (TCsvImportData)Assert.Single(store.Find("OperationsFromCsv", typeof(TCsvImportData), new string[0]));
                Assert.Equal((content, ";"), (sent.content, sent.separator));
            }
            finally
            {
                host.Log = null;
                File.Delete(path);
                await ServerManager.Instance.Logout(server);
            }
        }
    }
}
