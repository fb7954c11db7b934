/*
 * Tests the Promotions folder two ways: through live reports opened from the Server Explorer, and
 * by converting business objects back to their transport form. The business types live in the
 * reports assembly and are not referenced directly. Rows, settings and BLPromotion are therefore
 * reached by reflection through Get, GetMethod and Activator. The conversion tests build a
 * transport, wrap it in its business object, call CreateTransport and compare the result field by
 * field.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The Server Explorer's Promotions folder against the server stand-in: the promotions list
    /// (its data file lists a single deposit promotion and a referrer bonus) and the bonus rewards
    /// (one random prize bonus), with the bonus settings that its rows and promotions carry,
    /// converted back to their transport.
    /// </summary>
    public class PromotionBonusRewardsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The reports assembly is found through a public type it contains; internal types are then
        /// looked up in it by full name.
        /// </summary>
        private static readonly System.Reflection.Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private readonly GameServerFixture gameServer;

        public PromotionBonusRewardsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// GetProperty returns null for an unknown name, so a misspelled property makes this throw
        /// NullReferenceException.
        /// </summary>
        private static object Get(object target, string property) =>
            target.GetType().GetProperty(property).GetValue(target);

        [Fact]
        public async Task A_listed_promotion_is_opened_by_its_type_which_a_referrer_bonus_has_no_screen_for()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Promotions", "Promotions");
                // The action tree must hold exactly one entry, the open action; the cast fails
                // otherwise.
                var open = (IAction)report.Descriptor.ActionTree.Single();
                ActionState StateFor(string name)
                {
                    // Highlights the rows with that name (none if there is no match) and returns
                    // the action's state for that selection.
                    report.Select(report.Rows.Where(row => (string)Get(row, "Name") == name).ToList());
                    return report.GetActionState(open);
                }
                // Opening is enabled for the deposit promotion and disabled for the referrer
                // bonus.
                Assert.Equal(ActionState.Enabled, StateFor("Spring deposit"));
                Assert.Equal(ActionState.Disabled, StateFor("Refer a friend"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task A_rewarded_random_prize_shows_the_drawn_option_and_converts_back_to_its_transport()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Promotions", "Bonus rewards");
            try
            {
                BLBase row = report.Rows.Single(candidate => (string)Get(candidate, "Comment") == "wheel");
                // Get returns a boxed BLBaseGUID, so Assert.Equal compares the two with Equals.
                Assert.Equal(new BLBaseGUID(0, 0x5900), Get(row, "PromotionId"));

                object setting = Get(row, "BonusSetting");
                Assert.Equal("BLRandomPrizeBonusSetting", setting.GetType().Name);
                var options = ((IEnumerable)Get(setting, "Options")).Cast<object>().ToList();
                // Of the two options, only the second is marked as drawn.
                Assert.Equal(new[] { false, true }, options.Select(option => (bool)Get(option, "IsChosen")));
                Assert.Equal("BLUpgradeCpLevelBonusSetting", Get(options[1], "Bonus").GetType().Name);

                // CreateTransport takes no arguments and is invoked by reflection on the setting's
                // runtime type.
                var transport = (TRandomPrizeBonusSetting)setting.GetType().GetMethod("CreateTransport").Invoke(setting, null);
                Assert.Equal("Wheel", transport.name);
                // Probabilities travel as strings, in option order.
                Assert.Equal(new[] { "25", "75" }, transport.options.Select(option => option.probabilityPercent.value));
                // A kind that carries no values goes back as it came.
                Assert.IsType<TFlatAmountBonusSetting>(transport.options[0].bonus);
                var upgrade = Assert.IsType<TUpgradeCpLevelBonusSetting>(transport.options[1].bonus);
                Assert.True(upgrade.changeForcibly);
                // Transport ids are wrapped in BLBaseGUID so they compare by value.
                Assert.Equal(new BLBaseGUID(0, 0x5941), new BLBaseGUID(upgrade.upgradeCpLevel));
                Assert.Equal(new BLBaseGUID(0, 0x5932), new BLBaseGUID(transport.options[1].guid));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public void A_promotion_keeps_its_trust_choice_schedule_and_ticket_bonus_through_conversion()
        {
            // GetType returns null if this full name does not exist, and CreateInstance then
            // fails.
            Type type = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.BLPromotion");
            var start = new DateTime(2026, 1, 1);
            // Builds one transport with the given trust flag, a fixed schedule and two bonus
            // settings, wraps it in a BLPromotion and converts it back.
            TPromotion Convert(bool? trusted)
            {
                var sent = new TPromotion
                {
                    allowedTrusted = trusted,
                    schedule = new TPromotionSchedule { startDate = start, activityPeriods = new[] { new TPromotionActivityPeriod { startTime = 60, endTime = 120 } } },
                    bonusesSettings = new TAbstractBonusSetting[]
                    {
                        new TTicketBonusSetting { lbpRate = true, startingStack = new TDecimal { value = "1500" }, ticketSettingsId = new BLBaseGUID(0, 7).CreateTransport() },
                        new TOfflinePrizeBonusSetting()
                    }
                };
                // Uses the non-public instance constructor that takes the transport, with null as
                // the second argument.
                object promotion = Activator.CreateInstance(type, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { sent, null }, null);
                return (TPromotion)type.GetMethod("CreateTransport").Invoke(promotion, null);
            }

            // All three trust values, including null, come back unchanged.
            Assert.Equal(new bool?[] { true, false, null }, new bool?[] { true, false, null }.Select(trusted => Convert(trusted).allowedTrusted));
            // The remaining checks use the run with a null trust flag.
            TPromotion back = Convert(null);
            Assert.Equal(start, back.schedule.startDate);
            // The single activity period survives with its end time of 120.
            Assert.Equal(120, back.schedule.activityPeriods.Single().endTime);
            var ticket = Assert.IsType<TTicketBonusSetting>(back.bonusesSettings[0]);
            Assert.True(ticket.lbpRate);
            // Parsed with the invariant culture, so "1500" reads as 1500 on any machine.
            Assert.Equal(1500m, decimal.Parse(ticket.startingStack.value, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(new BLBaseGUID(0, 7), new BLBaseGUID(ticket.ticketSettingsId));
            // The offline prize setting carries no values and comes back as the same type.
            Assert.IsType<TOfflinePrizeBonusSetting>(back.bonusesSettings[1]);
        }
    }
}
