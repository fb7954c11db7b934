/*
 * Covers comp points levels from three sides. The first is the Assign level action on the Server
 * Explorer's players report. The second is the Level changes report opened from the Server
 * Explorer and from one player's explorer. The third is the converter that turns per-language
 * captions and descriptions into level names and back. The converter is internal to the reports
 * assembly, so it is found there by full name and called through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Promotions
{
    /// <summary>
    /// Comp points levels: assigning a level to players of the Server Explorer's players report,
    /// against the server stand-in, whose data file holds two Silver players and the levels Silver
    /// and Gold; and the level
    /// names' conversion to and from their per-language transport.
    /// </summary>
    public class PlayerLevelsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The reports assembly, reached through a public type it contains, so its internal types
        /// can be looked up by name.
        /// </summary>
        private static readonly System.Reflection.Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private readonly GameServerFixture gameServer;

        public PlayerLevelsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Assign_level_shows_the_players_levels_and_sends_the_chosen_level_and_closes()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // The report is built directly from its descriptor, without opening an explorer.
                var report = new ReportGridContext(new PlayersDescriptor(), server);
                Assert.True((await report.LoadAsync()).IsLoaded);
                Assert.Equal(2, report.Rows.Count);
                // Both players are selected so the dialog lists them together.
                report.Select(report.Rows);
                IAction assign = report.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Assign level");
                Assert.Equal(ActionState.Enabled, report.GetActionState(assign));

                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(assign);
                    // This lookup does not pump, so the dialog must already be open when RunAction
                    // returns.
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Assign level");
                    Control Field(string name) => form.Controls.Find(name, true).Single();
                    var level = (ComboBox)Field("Level");
                    // Level choices load asynchronously; the wait ends when both levels are
                    // present.
                    UiSteps.PumpUntil(() => level.Items.Count == 2);
                    // The dialog joins the selected logins with a comma and a space.
                    Assert.Equal("erin, finn", Field("Players").Text);
                    // The current levels are summed per level, so two Silver players give "Silver
                    // - 2".
                    Assert.Equal("Silver - 2", Field("Levels").Text);
                    // The level is chosen by its GUID, the same value DepositBonusSettingsTests
                    // uses for Gold.
                    level.SelectedValue = new BLBaseGUID(0L, 0x5a12L);
                    Field("Reason").Text = "loyal";
                    ((Button)Field("OK")).PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                    // OK sends the chosen level and reason, and the dialog ends with
                    // DialogResult.OK.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }

        [Fact]
        public async Task Level_changes_of_the_server_explorer_list_the_players_changes_by_player_and_face_and_the_player_explorers_by_neither()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ReportContext all = await ReportSteps.OpenServerExplorerReport(manager, admin, "Players", "Level changes");
            // Each row is joined from five columns' display values into one string, and the rows
            // are compared in report order.
            Assert.Equal(new[] { "erin Upgrade Silver Gold admin", "finn Downgrade Gold Silver System" }, all.Rows.Select(row => string.Join(" ",
                new[] { "PlayerLogin", "PlayerLevelChangeType", "PrevLevelType", "NewLevel", "InitiatorLogin" }.Select(column => all.Columns.Single(c => c.Name == column).GetDisplayValue(row)))));
            // The server-wide report filters by Player and Face as well.
            Assert.Equal(new[] { "Date period", "Initiator", "Player", "Level", "Type", "Face" }, all.FilterFields.Select(field => field.Caption));

            ExplorerContext erin = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 0x5a21L), admin));
            ReportContext hers = await ReportSteps.OpenReport(manager, erin, "Level changes");
            // Opened for one player, the report drops the Player and Face filters.
            Assert.Equal(new[] { "Date period", "Initiator", "Level", "Type" }, hers.FilterFields.Select(field => field.Caption));
            await ServerManager.Instance.Logout(admin);
        }

        [Fact]
        public void Level_names_keep_description_only_languages_and_send_no_blank_text()
        {
            // The converter type is internal, so it is fetched by its full name; its static
            // methods are invoked with a null target.
            Type converter = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.CompPointsLevelNameTransportConverter");
            // Builds a localized string for the language GUID with that number.
            TLocalizedString Text(long language, string value) => new TLocalizedString { language = new BLBaseGUID(0L, language).CreateTransport(), value = value };
            // CreateFromTransport takes the captions first and the descriptions second.
            var names = ((System.Collections.IEnumerable)converter.GetMethod("CreateFromTransport").Invoke(null, new object[]
            {
                new[] { Text(1, "Gold"), Text(2, " ") },
                new[] { Text(1, "Top"), Text(3, "Oro") }
            })).Cast<object>().ToList();
            string Get(object name, string property) => (string)name.GetType().GetProperty(property).GetValue(name);
            // Names come out per language, ordered 1, 2, 3. Language 2 has only a blank caption
            // and language 3 only a description, so the missing side is null, while the blank
            // caption is kept as " ".
            Assert.Equal(new[] { "Gold", " ", null }, names.Select(name => Get(name, "Name")));
            // Descriptions line up with the same languages: Top for 1, none for 2, Oro for 3.
            Assert.Equal(new[] { "Top", null, "Oro" }, names.Select(name => Get(name, "Description")));
            // No captions: no names, whatever the descriptions.
            Assert.Empty((System.Collections.IEnumerable)converter.GetMethod("CreateFromTransport").Invoke(null, new object[] { null, new[] { Text(1, "Top") } }));

            var listType = typeof(List<>).MakeGenericType(names[0].GetType());
            // CreateTransport wants a typed List of the name type, so one is made by reflection
            // and filled with the three names.
            var list = (System.Collections.IList)Activator.CreateInstance(listType);
            names.ForEach(name => list.Add(name));
            object sent = converter.GetMethod("CreateTransport").Invoke(null, new object[] { list });
            // The result is a tuple, with captions in Item1 and descriptions in Item2.
            var captions = (TLocalizedString[])sent.GetType().GetField("Item1").GetValue(sent);
            var descriptions = (TLocalizedString[])sent.GetType().GetField("Item2").GetValue(sent);
            // Only Gold is sent as a caption; both the blank " " and the null one are left out.
            Assert.Equal(new[] { "Gold" }, captions.Select(caption => caption.value));
            // The null description is left out, and Top and Oro are kept in order.
            Assert.Equal(new[] { "Top", "Oro" }, descriptions.Select(description => description.value));
        }
    }
}
