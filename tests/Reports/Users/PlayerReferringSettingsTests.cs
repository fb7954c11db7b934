/*
 * Drives the P2P referring settings editor through its WinForms UI against GameServerFixture. Edit
 * runs the opening step on a thread with a message loop and waits for a form holding a
 * PropertyGrid. It then passes the grid's selected object to a callback, which picks values
 * through TypesSelector properties with Choose. Finally it closes the form with OK and returns the
 * text of every message box it answered Yes. The first class edits a player's settings from the
 * PlayerExplorer. The second class reuses Edit and Choose to edit the server's settings and then a
 * fresh player's, reading both back with direct service calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// P2P referring settings: a player's own from the Player Explorer, and the server's as the
    /// promotions open them, edited in the properties window against the server stand-in.
    /// </summary>
    public class PlayerReferringSettingsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Selector ids chosen in the editor. After saving, the row must show them as "P2P give a
        /// bonus" and "Pending".
        /// </summary>
        private static readonly BLBaseGUID GiveABonus = new BLBaseGUID(0L, 3L);
        private static readonly BLBaseGUID Pending = new BLBaseGUID(0L, 2L);

        private readonly GameServerFixture gameServer;

        public PlayerReferringSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Finds the column by name and formats the row's value the way the grid shows it. Single
        /// throws if the column is absent, and a null display value gives null.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        // Starts the editor on a thread with a message loop, answers Yes to its question, changes
        // the settings in the properties window and saves them; gives the questions asked.
        internal static List<string> Edit(Action start, Action<object> change)
        {
            // The lambda below replaces this list with the one AnswerMessageBoxes fills. The
            // caller receives that list once the UI-thread work has run.
            var questions = new List<string>();
            UiSteps.OnUiThread(() =>
            {
                // The answering is set up before start, so a question asked while the editor opens
                // is already answered.
                questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                start();
                Form editor = null;
                // The editor is the first open form with a PropertyGrid among its direct controls.
                // Pumping keeps the message loop running while the form is waited for.
                UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
                change(editor.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                // DialogResult is set to OK before Close, so the close counts as accepting the
                // edit and the changes are saved.
                editor.DialogResult = DialogResult.OK;
                editor.Close();
                // After closing, messages are pumped for a fixed 300 ms, so the work that follows
                // the close can run before the thread leaves.
                Stopwatch watch = Stopwatch.StartNew();
                UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
            });
            return questions;
        }

        /// <summary>
        /// Sets Selected on the named property. The property must exist and hold a TypesSelector,
        /// or the call throws.
        /// </summary>
        internal static void Choose(object settings, string property, BLBaseGUID value) =>
            ((TypesSelector)settings.GetType().GetProperty(property).GetValue(settings)).Selected = value;

        [Fact]
        public async Task Player_explorer_shows_the_players_own_settings_and_the_action_saves_the_chosen_campaign_and_status()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // A fresh ControllersManager per test keeps the opened explorer and report apart from
            // other tests.
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 77L), admin));
                // The report is opened from the explorer node titled "P2P referring settings";
                // Single throws if there is not exactly one such node.
                ReportContext settings = await manager.OpenReport(explorer.Tree.Single(n => n.Title == "P2P referring settings").Report, explorer);
                Assert.True((await settings.LoadAsync()).IsLoaded);
                BLBase row = Assert.Single(settings.Rows);
                // Before the edit, the columns show the player's existing campaign, status and
                // memo, read in this fixed column order.
                Assert.Equal(new[] { "jdoe", "P2P earned CP", "Paid", "Referrer: 100 CP" },
                    new[] { "Player", "CampaignTypeName", "BonusStatus", "AsMemo" }.Select(column => Text(settings, row, column)));

                IAction edit = settings.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Edit P2P referring settings");
                // The action's state depends on the selection, so the row is selected before the
                // state is checked and the action is run.
                settings.Select(new[] { row });
                Assert.Equal(ActionState.Enabled, settings.GetActionState(edit));
                // The offered captions are captured inside the callback, because the selector only
                // exists while the editor is open.
                string[] offered = null;
                List<string> questions = Edit(() => settings.RunAction(edit), editable =>
                {
                    // Only the P2P promotion types are campaign types.
                    offered = ((TypesSelector)editable.GetType().GetProperty("CampaignType").GetValue(editable)).Items.Values.ToArray();
                    Choose(editable, "CampaignType", GiveABonus);
                    Choose(editable, "BonusStatus", Pending);
                });
                Assert.Equal(new[] { "P2P earned CP", "P2P give a bonus", "P2P accumulative deposit" }, offered);
                // Editing a player's own settings asks nothing, whereas the server's settings ask
                // one question in the test below.
                Assert.Empty(questions);

                // The save can finish after the editor closes, so the report is reloaded until the
                // new campaign shows, for at most 5 seconds.
                Stopwatch watch = Stopwatch.StartNew();
                do
                    await settings.LoadAsync();
                while (Text(settings, settings.Rows.Single(), "CampaignTypeName") != "P2P give a bonus" && watch.ElapsedMilliseconds < 5000);
                // If the loop timed out, this row still holds the old values and the assertion
                // below reports all four columns.
                BLBase saved = settings.Rows.Single();
                Assert.Equal(new[] { "jdoe", "P2P give a bonus", "Pending", "Referrer: 100 CP" },
                    new[] { "Player", "CampaignTypeName", "BonusStatus", "AsMemo" }.Select(column => Text(settings, saved, column)));
            }
            finally
            {
                // The finally block logs out even when an assertion fails.
                await ServerManager.Instance.Logout(admin);
            }
        }

    }

    /// <summary>
    /// The server's P2P referring settings and a player's first own ones; a class of its own, as
    /// the stand-in keeps one player's own settings at a time.
    /// </summary>
    public class ServerReferringSettingsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Campaign type id chosen for the server's settings; the later player check expects to
        /// find it again in that player's own settings.
        /// </summary>
        private static readonly BLBaseGUID AccumulativeDeposit = new BLBaseGUID(0L, 4L);
        private static readonly BLBaseGUID Pending = new BLBaseGUID(0L, 2L);

        private readonly GameServerFixture gameServer;

        public ServerReferringSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Uses the same UI driver as the class above.
        /// </summary>
        private static List<string> Edit(Action start, Action<object> change) => PlayerReferringSettingsTests.Edit(start, change);

        private static void Choose(object settings, string property, BLBaseGUID value) => PlayerReferringSettingsTests.Choose(settings, property, value);

        /// <summary>
        /// Calls the service method directly, without any report, and takes the single settings
        /// object from the answer. Single throws if there is none or more than one.
        /// </summary>
        private static async Task<TPlayerReferringSettings> Read(IServer server, MethodId method, params object[] parameters) =>
            (await SimplifiedServiceCall.CallAsync(method, server, parameters, null)).Objects.OfType<TPlayerReferringSettings>().Single();

        [Fact]
        public async Task Server_settings_ask_whether_players_own_ones_go_and_a_player_without_own_settings_starts_from_them()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // As the promotions open them: the server's settings, for the whole server, from
                // the row of a P2P promotion in a player's bonus history.
                ReportContext history = await Promotions.OpenPromotionTests.OpenBonusHistory(new ControllersManager(), admin);
                // Opens the editor from the bonus history's referring promotion row, waiting for
                // the form that contains a PropertyGrid.
                List<string> questions = Edit(() => Promotions.OpenPromotionTests.Open(history, "referring", form => form.Controls.OfType<PropertyGrid>().Any()), editable =>
                {
                    // A null Player marks these as the server-wide settings, not a player's.
                    Assert.Null(editable.GetType().GetProperty("Player").GetValue(editable));
                    // The memo joins the two reward lines with CRLF; the referred player's line
                    // comes second.
                    Assert.Equal("Referrer: 5 EUR\r\nReferred player: 10 EUR", editable.GetType().GetProperty("AsMemo").GetValue(editable));
                    Choose(editable, "CampaignType", AccumulativeDeposit);
                });
                // Saving server settings asks exactly this one question, and Edit answers it Yes.
                Assert.Equal(new[] { "Delete the players' own P2P referring settings, so that all players follow these?" }, questions);
                TPlayerReferringSettings server = await Read(admin, MethodIdCM.GET_REFERRING_SETTINGS);
                Assert.Equal(AccumulativeDeposit, new BLBaseGUID(server.campaignType));
                // The saved server settings carry the chosen campaign and no player.
                Assert.Null(server.player);

                // A player with no settings of its own gets the server's, saved as its own.
                Assembly reports = typeof(ReportContext).Assembly;
                // The logic type is found by its full name through reflection. If the name
                // changes, GetType returns null and the calls below throw.
                Type logicType = reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.PlayerReferringSettingsActionLogic");
                // Creates the logic through its public instance constructor that takes the owning
                // object.
                object Logic(object owner) => Activator.CreateInstance(logicType, BindingFlags.Instance | BindingFlags.Public, null, new[] { owner }, null);
                // Runs the logic's Call method with two null arguments, which opens the editor.
                void Call(object logic) => logicType.GetMethod("Call").Invoke(logic, new object[] { null, null });
                Type playerType = reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.BLPlayer");
                // A BLPlayer is built from a transport player with its own id, login, type and
                // status, together with the server.
                object player = Activator.CreateInstance(playerType, new object[]
                {
                    new TPlayer { guid = new BLBaseGUID(0L, 78L).CreateTransport(), login = "other", type = new TGuid { value = "1" }, status = new TGuid { value = "1" } }, admin
                });
                // This player has no settings of its own, so no question is asked; only the bonus
                // status is changed in the editor.
                questions = Edit(() => Call(Logic(player)), editable => Choose(editable, "BonusStatus", Pending));
                Assert.Empty(questions);
                // Reads that player's own settings by its id through an id list filter.
                TPlayerReferringSettings own = await Read(admin, MethodIdCM.GET_PLAYERS_REFERRING_SETTINGS,
                    new TIdListFilter { idList = new[] { new BLBaseGUID(0L, 78L).CreateTransport() } });
                Assert.Equal("other", own.player.login);
                // The campaign type comes from the server's settings saved above, while the status
                // is the one chosen in the editor.
                Assert.Equal(AccumulativeDeposit, new BLBaseGUID(own.campaignType));
                Assert.Equal(Pending, new BLBaseGUID(own.bonusStatus));
                // The second memo entry matches the second line of the server's memo, showing the
                // rewards were copied from it.
                Assert.Equal("Referred player: 10 EUR", own.rewardsMemo[1].@string);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
