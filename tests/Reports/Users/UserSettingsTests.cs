/*
 * Checks the Settings reports of the Server Explorer's Agents, Players and Affiliates folders, the
 * agent's promotional codes and the verification actions of the player summary. Open reaches a
 * report by folder and title under Settings, and Text reads a cell's display text by column name.
 * Run drives an action on the UI thread: it answers Yes to every question, optionally finds the
 * property grid window the action opens, applies a change to its selected object and closes it
 * with OK or Cancel, then pumps messages a little longer. After a save the tests poll with
 * ReloadUntil or repeated server calls before checking the result. Two tests count objects-changed
 * notifications through a static event that they unsubscribe in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The settings of players, agents and affiliates (access rules, registration settings) from
    /// the Server Explorer, and the agent's promotional codes from the Agent Explorer, against the
    /// server stand-in.
    /// </summary>
    public class UserSettingsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public UserSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Single fails when no column, or several columns, have the name; a null display value
        /// gives null rather than an exception.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        /// <summary>
        /// Report nodes sit in the folder's Settings subfolder, under the given title.
        /// </summary>
        private static Task<ReportContext> Open(ControllersManager manager, IServer admin, string folder, string title) =>
            ReportSteps.OpenServerExplorerReport(manager, admin, folder, "Settings", title);

        // Runs the action on the row, answering Yes to its questions; with a change, waits for
        // the properties window it opens, changes the object and saves it. Returns the window's
        // buttons.
        private static List<string> Run(ReportContext report, BLBase row, IAction action, Action<object> change = null, bool save = true)
        {
            var buttons = new List<string>();
            UiSteps.OnUiThread(() =>
            {
                // Installed before the action so that any question it asks is answered and
                // recorded.
                var questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.Select(new[] { row });
                // Fails here if the action cannot run on this row, before anything is opened.
                Assert.Equal(ActionState.Enabled, report.GetActionState(action));
                report.RunAction(action);
                if (change != null)
                {
                    Form editor = null;
                    // The editor is the first open form that holds a PropertyGrid, and the lambda
                    // stores it as soon as it is found.
                    UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
                    // Button captions are read from the editor's single button panel, so that
                    // callers can check for the Save button.
                    buttons.AddRange(editor.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(button => button.Text));
                    // The change is made directly on the object the grid shows, as if it had been
                    // typed into the grid.
                    change(editor.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                    // DialogResult is set before Close, so the close carries OK or Cancel.
                    editor.DialogResult = save ? DialogResult.OK : DialogResult.Cancel;
                    editor.Close();
                }
                else
                    UiSteps.PumpUntil(() => questions.Count == 1);
                // A further 300 ms of message pumping lets the work that follows the dialog run on
                // the UI thread.
                Stopwatch watch = Stopwatch.StartNew();
                UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
            });
            return buttons;
        }

        [Fact]
        public async Task Agent_access_rules_ask_for_the_agent_areas_and_are_edited_and_activated()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            var changed = new List<Type>();
            // Collects the object types of each change notification; the handler is removed in
            // finally so that later tests do not feed this list.
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            try
            {
                ReportContext rules = await Open(manager, admin, "Agents", "Access rules");
                // With no area chosen, all the agents' areas (and only those) are asked for.
                var sent = (TUserAccessRuleFilter)rules.GetTransportFilter();
                Assert.Equal(new BLBaseGUID("000000000000000000000000000007a2"), Assert.Single(sent.accessAreas).GetBaseGUID());
                var statuses = (ListSelector)rules.CurrentFilter.GetType().GetProperty("Statuses").GetValue(rules.CurrentFilter);
                // Selecting one status makes it the only status in the transport filter.
                statuses.SelectItems(new BLBaseGUID(0L, 2L));
                Assert.Equal(new BLBaseGUID(0L, 2L), Assert.Single(((TUserAccessRuleFilter)rules.GetTransportFilter()).statuses).GetBaseGUID());

                Assert.True((await rules.LoadAsync()).IsLoaded);
                BLBase dayShift = rules.Rows.Single(row => Text(rules, row, "Name") == "Day shift agents");
                // The rule's area, status and last changer, as shown in the grid.
                Assert.Equal(new[] { "Agent cashier", "Inactive", "admin" }, new[] { "Area", "Status", "LastChangerLogin" }.Select(column => Text(rules, dayShift, column)));

                // The editor shows the rule's code, and only the name is changed before saving.
                List<string> buttons = Run(rules, dayShift, ReportSteps.Action(rules, "Open access rule"), rule =>
                {
                    Assert.Equal("hour >= 8", rule.GetType().GetProperty("RuleCode").GetValue(rule));
                    rule.GetType().GetProperty("Name").SetValue(rule, "Night shift agents");
                });
                Assert.Contains("Save", buttons);
                // Polls until the renamed rule appears in the report.
                await ReportSteps.ReloadUntil(rules, () => rules.Rows.Any(row => Text(rules, row, "Name") == "Night shift agents"));
                // The rest of the rule goes back as it came.
                Assert.Equal("Inactive", Text(rules, rules.Rows.Single(row => Text(rules, row, "Name") == "Night shift agents"), "Status"));

                // Cleared so that only the notifications from the activation are checked.
                changed.Clear();
                Run(rules, rules.Rows.Single(row => Text(rules, row, "Name") == "Night shift agents"), ReportSteps.Action(rules, "Activate access rule"));
                // Activating the rule must report a change to access rule items.
                Assert.Contains(changed, type => type.Name == "BLAccessRuleItem");
            }
            finally
            {
                SimplifiedServiceCall.ObjectsChanged -= onChanged;
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Player_and_affiliate_access_rules_are_edited_and_saved()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The same edit is run for players and for affiliates, each with its own rule
                // name, expected area and new name.
                foreach (var (folder, name, area, renamed) in new[] { ("Players", "Trusted players", "Single game", "Trusted regulars"), ("Affiliates", "Partner sites", "Affiliate site", "Approved partner sites") })
                {
                    ReportContext rules = await Open(manager, admin, folder, "Access rules");
                    Assert.True((await rules.LoadAsync()).IsLoaded);
                    BLBase rule = rules.Rows.Single(row => Text(rules, row, "Name") == name);
                    Assert.Equal(area, Text(rules, rule, "Area"));

                    List<string> buttons = Run(rules, rule, ReportSteps.Action(rules, "Open access rule"),
                        opened => opened.GetType().GetProperty("Name").SetValue(opened, renamed));
                    Assert.Contains("Save", buttons);
                    await ReportSteps.ReloadUntil(rules, () => rules.Rows.Any(row => Text(rules, row, "Name") == renamed));
                    // Renaming leaves the rule's area unchanged.
                    Assert.Equal(area, Text(rules, rules.Rows.Single(row => Text(rules, row, "Name") == renamed), "Area"));
                }
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Registration_settings_show_the_user_type_s_rules_and_save_the_changes()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext agents = await Open(manager, admin, "Agents", "Registration settings");
                Assert.True((await agents.LoadAsync()).IsLoaded);
                BLBase settings = Assert.Single(agents.Rows);
                // The agents' settings grid shows these columns, in this order.
                Assert.Equal(new[] { "Faces", "EmailActivation", "PasswordStrengthThreshold", "FailedLoginThresholdString", "RegistrationFieldMemo" },
                    agents.Columns.Select(column => column.Name));
                Assert.Equal("Strong", Text(agents, settings, "PasswordStrengthThreshold"));
                // The threshold text combines the number of failed logins with the decline time.
                Assert.Equal("After 3 failed logins: Decline login for 15", Text(agents, settings, "FailedLoginThresholdString"));
                Assert.Equal("email: required at registration, not editable in profile", Text(agents, settings, "RegistrationFieldMemo"));

                Run(agents, settings, ReportSteps.Action(agents, "Edit registration settings"), editable =>
                {
                    // The editable object exposes a minimum password length that the grid does not
                    // show as a column.
                    Assert.Equal(8, editable.GetType().GetProperty("MinPasswordLength").GetValue(editable));
                    editable.GetType().GetProperty("EmailActivation").SetValue(editable, false);
                });
                // A bool setting displays as False, so the reload is awaited until that text
                // shows; the strength setting must be left untouched.
                await ReportSteps.ReloadUntil(agents, () => Text(agents, agents.Rows.Single(), "EmailActivation") == "False");
                Assert.Equal("Strong", Text(agents, agents.Rows.Single(), "PasswordStrengthThreshold"));

                ReportContext players = await Open(manager, admin, "Players", "Registration settings");
                Assert.True((await players.LoadAsync()).IsLoaded);
                BLBase playerSettings = Assert.Single(players.Rows);
                // For players the strength text includes the minimum length, so setting it to 10
                // turns at least 6 characters into at least 10.
                Assert.Equal("Weak, at least 6 characters", Text(players, playerSettings, "PlayerPasswordStrengthThreshold"));
                Assert.Equal("Animals", Text(players, playerSettings, "RegistrationAvatar"));
                Run(players, playerSettings, ReportSteps.Action(players, "Edit registration settings"),
                    editable => editable.GetType().GetProperty("MinPasswordLength").SetValue(editable, 10));
                await ReportSteps.ReloadUntil(players, () => Text(players, players.Rows.Single(), "PlayerPasswordStrengthThreshold") == "Weak, at least 10 characters");

                ReportContext affiliates = await Open(manager, admin, "Affiliates", "Registration settings");
                // Affiliates have their own threshold of 5 failed logins and 60.
                Assert.Equal("After 5 failed logins: Decline login for 60", Text(affiliates, Assert.Single(affiliates.Rows), "FailedLoginThresholdString"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Agent_promotional_codes_are_created_for_the_agent_and_opened_for_editing_and_only_active_ones_are_deactivated()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                var east = new BLBaseGUID("00000000000000000000000000000701");
                // The Agent Explorer is opened for this agent's id.
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(east, admin));
                ReportContext codes = await manager.OpenReport(
                    explorer.Tree.Single(n => n.Title == "Cashier").Children.Single(n => n.Title == "Promotional codes").Report, explorer);
                Assert.True((await codes.LoadAsync()).IsLoaded);
                // This code is inactive, so deactivate must be disabled for it and activate
                // enabled.
                BLBase inactive = codes.Rows.Single(row => Text(codes, row, "Name") == "EASTCODE");
                codes.Select(new[] { inactive });
                Assert.Equal(ActionState.Disabled, codes.GetActionState(ReportSteps.Action(codes, "Deactivate promotional code")));
                Assert.Equal(ActionState.Enabled, codes.GetActionState(ReportSteps.Action(codes, "Activate promotional code")));
                // The opened code is edited by setting its alias prefix, which is read back from
                // the server below.
                Run(codes, inactive, ReportSteps.Action(codes, "Open promotional code"), code =>
                {
                    Assert.Equal("EASTCODE", code.GetType().GetProperty("Name").GetValue(code));
                    code.GetType().GetProperty("AliasPrefix").SetValue(code, "EAST-");
                });

                // The Agent Explorer's root report, filtered to the same agent, supplies the row
                // that the Add action runs on.
                var summary = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("AgentExplorer").RootReport, admin);
                ((IGUIDListFilter)summary.CurrentFilter).Ids = new BLGUIDList { east };
                Assert.True((await summary.LoadAsync()).IsLoaded);
                IAction create = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Add promotional code");
                Run(summary, summary.Rows.Single(), create, code => code.GetType().GetProperty("Name").SetValue(code, "EASTSPRING"));

                TPromoCode saved = null;
                Stopwatch watch = Stopwatch.StartNew();
                // Polls for up to 5 seconds until the read with an empty id lists the new code.
                while (saved == null && watch.ElapsedMilliseconds < 5000)
                {
                    AsyncCallEventArgs read = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PROMOTIONAL_CODE_FOR_EDIT, admin, new object[] { new TGuid() }, null);
                    saved = read.Objects.OfType<TPromoCode>().FirstOrDefault(code => code.name == "EASTSPRING");
                }
                Assert.NotNull(saved);
                // The new code refers to the agent the Add action ran on, and carries status id
                // (0, 1).
                Assert.Equal(east, saved.referrer.guid.GetBaseGUID());
                Assert.Equal("east-agent", saved.referrer.login);
                Assert.Equal(new BLBaseGUID(0L, 1L), saved.status.GetBaseGUID());
                // Reading the edited code by its own id shows the saved prefix and a referrer that
                // has not changed.
                TPromoCode edited = (await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PROMOTIONAL_CODE_FOR_EDIT, admin,
                    new object[] { inactive.Guid.PrepareGuid() }, null)).Objects.OfType<TPromoCode>().Single(code => code.name == "EASTCODE");
                Assert.Equal("EAST-", edited.aliasPrefix);
                Assert.Equal("east-agent", edited.referrer.login);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
        [Fact]
        public async Task Marking_emails_and_phones_verified_skips_players_verified_deleted_or_without_them()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var changed = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            try
            {
                ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(
                    ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 81L), admin));
                // Opening the Player Explorer adds its controllers, and the last one is taken as
                // the summary report.
                ReportContext summary = ControllersManager.Instance.Controllers.Last();
                // Summary rows as the server sends them: status 1 active, 2 deleted, 5 pending.
                BLBase Row(long id, string email, bool emailConfirmed, string phone, bool phoneVerified, string status) =>
                    (BLBase)Activator.CreateInstance(summary.Descriptor.TargetObjectType, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                        new object[]
                        {
                            new TPlayerSummaryInfo
                            {
                                guid = new BLBaseGUID(0L, id).CreateTransport(), phone = phone, phoneVerified = phoneVerified,
                                player = new TPlayer { guid = new BLBaseGUID(0L, id).CreateTransport(), login = "p" + id, email = email, emailConfirmed = emailConfirmed,
                                    type = new TGuid { value = "1" }, status = new TGuid { value = status } }
                            },
                            admin
                        }, null);
                // This is the only player with an unverified email and phone.
                BLBase pending = Row(81, "p81@mail", false, "+181", false, "5");
                // One player is already verified, one is deleted and one has no email or phone, so
                // none of them qualifies.
                BLBase[] others = { Row(82, "p82@mail", true, "+182", true, "1"), Row(83, "p83@mail", false, "+183", false, "2"), Row(84, null, false, null, false, "1") };
                IAction Action(string caption) => summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == caption);

                // With only these players selected, both actions are disabled.
                summary.Select(others);
                Assert.Equal(ActionState.Disabled, summary.GetActionState(Action("Mark email as verified")));
                Assert.Equal(ActionState.Disabled, summary.GetActionState(Action("Mark phone as verified")));

                var questions = new List<string>();
                UiSteps.OnUiThread(() =>
                {
                    questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    foreach (string caption in new[] { "Mark email as verified", "Mark phone as verified" })
                    {
                        // Questions are counted before each run, so each wait ends on that
                        // action's own question.
                        int asked = questions.Count;
                        // Adding the pending player enables the action, while the others stay in
                        // the selection and must be skipped.
                        summary.Select(others.Concat(new[] { pending }));
                        summary.RunAction(Action(caption));
                        UiSteps.PumpUntil(() => questions.Count == asked + 1);
                    }
                    Stopwatch watch = Stopwatch.StartNew();
                    UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
                });
                // Only the pending player is asked about, and verifying the email also activates
                // that player.
                Assert.Equal(new[]
                {
                    "Mark email 'p81@mail' as verified for player p81 and activate player?",
                    "Mark phone '+181' as verified for player p81?"
                }, questions);
                // One summary change notification arrives for each action.
                Assert.Equal(2, changed.Count(type => type.Name == "BLPlayerSummaryInfo"));
            }
            finally
            {
                SimplifiedServiceCall.ObjectsChanged -= onChanged;
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
