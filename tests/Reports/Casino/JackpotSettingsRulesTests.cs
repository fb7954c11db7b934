/*
 * Checks, by reflection into the reports assembly, how jackpot settings pass between transport and
 * business objects, and how the jackpot edit form handles a declined raise. The first test logs in
 * as admin and loads three transport entries through GetJackpotSettings. It then feeds a two-slot
 * array back through PrepareJackpotSettings to see what is sent. The second test builds a jackpot
 * and its edit form on the UI thread, answers No to every message box, sets amounts and saves.
 * Types are found by full name with throwOnError true, so a rename or namespace move fails at
 * GetType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// Rules of a jackpot's settings list: each entry becomes the settings of its own kind, in
    /// order, and missing settings are not sent back.
    /// </summary>
    public class JackpotSettingsRulesTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public JackpotSettingsRulesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Jackpot_settings_keep_their_kind_and_order_and_missing_ones_are_not_sent()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The converter is not referenced directly, so it is reached by its full name; both
            // methods below are static and invoked with a null target.
            Type converter = typeof(BLConstants).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common.JackpotSettingsTransportConverter", true);
            MethodInfo load = converter.GetMethod("GetJackpotSettings");
            MethodInfo save = converter.GetMethod("PrepareJackpotSettings");
            // creatorName is filled in only so the save step can show that it is not carried back
            // to the server.
            var active = new TGoldJackpotSettings { enable = true, percent = 1.5, creatorName = "admin", gameTypeSettings = new TGoldJackpotGameTypeSetting[0] };
            var contest = new TContestJackpotSettings { contestScheduleType = new TGuid { value = "3" }, contestSettingsId = new TGuid { value = "5" } };

            // The middle gold entry sets nothing but percent 2, so element 1 should hold Percent
            // 2.0 with every other field left at its default.
            var settings = (Array)load.Invoke(null, new object[] { new TAbstractJackpotSettings[] { active, new TGoldJackpotSettings { percent = 2 }, contest }, server });

            // Each entry must become the business type of its own kind, in input order: gold,
            // gold, contest.
            Assert.Equal(new[] { "BLGoldJackpotSettings", "BLGoldJackpotSettings", "BLContestJackpotSettings" }, new[] { settings.GetValue(0).GetType().Name, settings.GetValue(1).GetType().Name, settings.GetValue(2).GetType().Name });
            Assert.Equal(2.0, settings.GetValue(1).GetType().GetProperty("Percent").GetValue(settings.GetValue(1)));
            // The contest entry's schedule type is expected to come back as the enum name Daily.
            Assert.Equal("Daily", settings.GetValue(2).GetType().GetProperty("LeaderboardScheduleType").GetValue(settings.GetValue(2)).ToString());
            // A null list must give an empty array, not null.
            Assert.Equal(0, ((Array)load.Invoke(null, new object[] { null, server })).Length);

            // The array has the loaded element type and two slots; slot 1 stays null and stands
            // for a missing setting.
            var chosen = Array.CreateInstance(settings.GetType().GetElementType(), 2);
            chosen.SetValue(settings.GetValue(0), 0);
            // Single proves the null slot was dropped, and IsType proves the kept entry went back
            // as gold settings.
            var sent = Assert.IsType<TGoldJackpotSettings>(Assert.Single((TAbstractJackpotSettings[])save.Invoke(null, new object[] { chosen })));
            Assert.Equal(true, sent.enable);
            Assert.Equal(1.5, sent.percent);
            // creatorName was set on the way in but must not be sent back.
            Assert.Null(sent.creatorName);
        }

        [Fact]
        public async Task Jackpot_edit_whose_raise_to_the_initial_amount_is_declined_leaves_the_jackpot_as_it_was()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.";
            Assembly reports = typeof(BLConstants).Assembly;
            // The jackpot is built from a transport jackpot that sets only its name, so its
            // amounts start at zero.
            object jackpot = Activator.CreateInstance(reports.GetType(Namespace + "Common.BLJackpotSettings", true), new TJackpot { name = "Gold" }, server);
            Type formType = reports.GetType(Namespace + "Games.JackpotInfo.EditJackpotInfoForm", true);
            UiSteps.OnUiThread(() =>
            {
                // Every message box is answered No, and the list collects their texts so the count
                // can be checked.
                List<string> boxes = UiSteps.AnswerMessageBoxes(DialogResult.No);
                var form = (Form)Activator.CreateInstance(formType, Activator.CreateInstance(reports.GetType(Namespace + "Games.JackpotInfo.JackpotBean", true), true));
                reports.GetType(Namespace + "Common.JackpotSettingsHelper", true).GetMethod("ShowEditJackpotsettingsForm", new[] { formType, jackpot.GetType(), typeof(DevExpress.XtraGrid.GridControl) })
                    .Invoke(null, new[] { form, jackpot, new DevExpress.XtraGrid.GridControl() });
                // A current amount of 50 below an initial amount of 100 is the case that raises
                // the question about raising to the initial amount.
                formType.GetProperty("InitialAmount").SetValue(form, 100m);
                formType.GetProperty("CurrentAmount").SetValue(form, 50m);
                ((Action)formType.GetProperty("OnSave").GetValue(form))();
                // Exactly one question was asked before the save gave up.
                Assert.Single(boxes);
                // Declining leaves both amounts at their starting 0, so nothing reached the
                // jackpot.
                Assert.Equal(new[] { 0m, 0m }, new[] { "InitialAmount", "CurrentAmount" }.Select(name => ((Money)jackpot.GetType().GetProperty(name).GetValue(jackpot)).Value));
                form.Close();
            });
        }
    }
}
