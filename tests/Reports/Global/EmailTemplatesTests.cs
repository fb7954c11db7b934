/*
 * Drives the email templates report through the server explorer. It covers state and type texts
 * per row, the state filter turned into transport flags, enabling and disabling templates,
 * deleting only templates that are not system notifications, and editing a template in its
 * property grid dialog. After each action the test reloads until the server's change shows,
 * because the report holds the old rows until it loads again. UI work runs on the UI thread, and
 * each test logs out in finally.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The email templates report against the server stand-in (its data file holds two mass mail
    /// templates, enabled, and a welcome system notification enabled per face, on no face).
    /// </summary>
    public class EmailTemplatesTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public EmailTemplatesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// A null display value gives null text instead of throwing.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        /// <summary>
        /// Single throws when no row or several rows carry the name.
        /// </summary>
        private static BLBase Row(ReportContext report, string name) =>
            report.Rows.Single(row => Text(report, row, "Name") == name);

        /// <summary>
        /// Loads at least once, then keeps reloading until done holds or five seconds pass. The
        /// final assertion lists every row's name and state, so a timeout shows what the report
        /// held.
        /// </summary>
        private static async Task ReloadUntil(ReportContext report, System.Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
                await report.LoadAsync();
            while (!done() && watch.ElapsedMilliseconds < 5000);
            Assert.True(done(), string.Join(";", report.Rows.Select(row => Text(report, row, "Name") + "=" + Text(report, row, "State"))));
        }

        /// <summary>
        /// Selects the row, runs the action, then pumps messages for 300 ms on the UI thread so
        /// that dialogs or callbacks raised by the action are processed before returning.
        /// </summary>
        private static void Switch(ReportContext report, string name, IAction action)
        {
            UiSteps.OnUiThread(() =>
            {
                report.Select(new[] { Row(report, name) });
                report.RunAction(action);
                Stopwatch watch = Stopwatch.StartNew();
                UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
            });
        }

        [Fact]
        public async Task Templates_load_with_their_state_are_switched_and_only_non_system_ones_are_deleted()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ReportContext report = await manager.OpenReport(new EmailTemplatesDescriptor(), explorer);
                Assert.Equal("Enabled", Text(report, Row(report, "Weekly news"), "State"));
                Assert.Equal("Mass player mail", Text(report, Row(report, "Weekly news"), "Type"));
                Assert.Equal("Disabled", Text(report, Row(report, "Welcome"), "State"));

                // Asking for disabled templates only, or those enabled on a face.
                var states = report.CurrentFilter.GetType().GetProperty("TemplateStates").GetValue(report.CurrentFilter);
                // Picking "Disabled" and "Enabled on default" turns off returnEnabled, turns on
                // returnDisabled, and sends the face name "default" in enabledOnFaces.
                states.GetType().GetMethod("SelectItems").Invoke(states, new object[] { new[] { "Disabled", "Enabled on default" } });
                var sent = (TMailTemplatesFilter)report.CurrentFilter.GetTransport();
                Assert.False(sent.returnEnabled);
                Assert.True(sent.returnDisabled);
                Assert.Equal(new[] { "default" }, sent.enabledOnFaces);

                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                // Disable runs directly on this thread, while Enable runs through Switch on the UI
                // thread. Either way, ReloadUntil waits for the new state to show.
                report.Select(new[] { Row(report, "Weekly news") });
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Disable template")));
report.RunAction(Action("Disable template"));
                await ReloadUntil(report, () => Text(report, Row(report, "Weekly news"), "State") == "Disabled");
                Switch(report, "Welcome", Action("Enable template"));
                await ReloadUntil(report, () => Text(report, Row(report, "Welcome"), "State") == "Enabled");

                // The welcome mail is a system notification: it may not be deleted.
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Delete template")));
                UiSteps.OnUiThread(() =>
                {
                    // Yes is preset for message boxes. With both rows selected, one confirmation
                    // is asked, and afterwards only the mass mail template is gone.
                    var questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    report.Select(new[] { Row(report, "Weekly news"), Row(report, "Welcome") });
                    report.RunAction(Action("Delete template"));
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                await ReloadUntil(report, () => report.Rows.All(row => Text(report, row, "Name") != "Weekly news"));
                Assert.Contains(report.Rows, row => Text(report, row, "Name") == "Welcome");
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
        [Fact]
        public async Task Edit_loads_the_template_with_its_texts_and_saves_the_new_name()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ReportContext report = await manager.OpenReport(new EmailTemplatesDescriptor(), explorer);
                BLBase template = Row(report, "Reminder");
                var failures = new List<string>();
                // Failed service calls are collected by their base exception message so the test
                // can assert that saving raised none. The handler is removed after the reload.
                System.EventHandler<AsyncCallEventArgs> failed = (sender, e) => failures.Add(e.Error?.GetBaseException().Message);
                SimplifiedServiceCall.CallFailed += failed;
                UiSteps.OnUiThread(() =>
                {
                    report.Select(new[] { template });
                    // The default action opens the edit dialog, titled with the template's name.
                    report.RunDefaultAction();
                    Form editor = null;
                    UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == Text(report, template, "Name"))) != null);
                    object editable = editor.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    var texts = (System.Collections.IDictionary)editable.GetType().GetProperty("EmailTemplateTexts").GetValue(editable);
                    // The template holds exactly one text, read through reflection.
                    Assert.Equal("Hello {login}", texts.Values.Cast<object>().Select(text => text.GetType().GetProperty("Text").GetValue(text)).Single());
                    List<GridItem> items = UiSteps.GridItems(editor);
                    Assert.Equal(new[] { "Mass player mail", "News: Hello {login}", "login" }, new[] { "Type", "Texts", "Parameters" }.Select(label => items.Single(item => item.Label == label).Value));
                    // Grid items are matched by label. No item may be the raw dictionary property
                    // or show a namespace-qualified type name in its value.
                    Assert.DoesNotContain(items, item => item.Label == "EmailTemplateTexts" || $"{item.Value}".Contains("System.") || $"{item.Value}".Contains("Com.Torsatra."));
                    editable.GetType().GetProperty("Name").SetValue(editable, "Edited");
                    // DialogResult is set to OK before Close and is still OK afterwards. The 300
                    // ms pump lets the save call go out before the UI work returns.
                    editor.DialogResult = DialogResult.OK;
                    editor.Close();
                    Assert.Equal(DialogResult.OK, editor.DialogResult);
                    Stopwatch watch = Stopwatch.StartNew();
                    UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
                });
                await ReloadUntil(report, () => report.Rows.Any(row => Text(report, row, "Name") == "Edited"));
                SimplifiedServiceCall.CallFailed -= failed;
                // The answer, the kept template as updated, carries the parameters the client reads; the languages, not sent, are kept.
                Assert.Empty(failures);
                // "All" in LanguagesString after the save shows the languages were kept unchanged.
                Assert.Equal("All", Text(report, Row(report, "Edited"), "LanguagesString"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
