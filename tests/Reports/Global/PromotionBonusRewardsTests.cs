using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The bonus rewards report, which no descriptor of the code lists, opened through a descriptor
    /// of the test against the server stand-in (its data file holds one random prize bonus), and
    /// the bonus settings that its rows and promotions carry, converted back to their transport.
    /// </summary>
    public class PromotionBonusRewardsTests : IClassFixture<GameServerFixture>
    {
        private static readonly System.Reflection.Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private readonly GameServerFixture gameServer;

        public PromotionBonusRewardsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Get(object target, string property) =>
            target.GetType().GetProperty(property).GetValue(target);

        [Fact]
        public async Task A_rewarded_random_prize_shows_the_drawn_option_and_converts_back_to_its_transport()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            ReportContext report = await manager.OpenReport(new BonusRewardsDescriptor(), explorer);
            try
            {
                BLBase row = report.Rows.Single(candidate => (string)Get(candidate, "Comment") == "wheel");
                Assert.Equal(new BLBaseGUID(0, 0x5900), Get(row, "PromotionId"));

                object setting = Get(row, "BonusSetting");
                Assert.Equal("BLRandomPrizeBonusSetting", setting.GetType().Name);
                var options = ((IEnumerable)Get(setting, "Options")).Cast<object>().ToList();
                Assert.Equal(new[] { false, true }, options.Select(option => (bool)Get(option, "IsChosen")));
                Assert.Equal("BLUpgradeCpLevelBonusSetting", Get(options[1], "Bonus").GetType().Name);

                var transport = (TRandomPrizeBonusSetting)setting.GetType().GetMethod("CreateTransport").Invoke(setting, null);
                Assert.Equal("Wheel", transport.name);
                Assert.Equal(new[] { "25", "75" }, transport.options.Select(option => option.probabilityPercent.value));
                // A kind that carries no values goes back as it came.
                Assert.IsType<TFlatAmountBonusSetting>(transport.options[0].bonus);
                var upgrade = Assert.IsType<TUpgradeCpLevelBonusSetting>(transport.options[1].bonus);
                Assert.True(upgrade.changeForcibly);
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
            Type type = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.BLPromotion");
            var start = new DateTime(2026, 1, 1);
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
                object promotion = Activator.CreateInstance(type, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { sent, null }, null);
                return (TPromotion)type.GetMethod("CreateTransport").Invoke(promotion, null);
            }

            Assert.Equal(new bool?[] { true, false, null }, new bool?[] { true, false, null }.Select(trusted => Convert(trusted).allowedTrusted));
            TPromotion back = Convert(null);
            Assert.Equal(start, back.schedule.startDate);
            Assert.Equal(120, back.schedule.activityPeriods.Single().endTime);
            var ticket = Assert.IsType<TTicketBonusSetting>(back.bonusesSettings[0]);
            Assert.True(ticket.lbpRate);
            Assert.Equal(1500m, decimal.Parse(ticket.startingStack.value, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(new BLBaseGUID(0, 7), new BLBaseGUID(ticket.ticketSettingsId));
            Assert.IsType<TOfflinePrizeBonusSetting>(back.bonusesSettings[1]);
        }

        private class BonusRewardsDescriptor : ReportDescriptor
        {
            public override string Title => "Bonus rewards";
            public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
            public override Type TargetObjectType => Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.BLPromoBonus");
            public override Type FilterReportType => Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.BLPromotionsBonusRewardsFilter");
            public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Requested reports list");
            public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[0];
        }
    }
}
