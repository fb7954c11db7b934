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
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// Rules of the promotion usage approval and the tamper token renewal, whose reports no
    /// descriptor of the code lists: each is opened here through a descriptor of the test, against
    /// the server stand-in (its data file holds four usages and two tamper tokens).
    /// </summary>
    public class PromotionUsageAndTamperTokenRulesTests : IClassFixture<GameServerFixture>
    {
        private static readonly System.Reflection.Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private readonly GameServerFixture gameServer;

        public PromotionUsageAndTamperTokenRulesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Create(string type) =>
            Activator.CreateInstance(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global." + type), true);

        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        private async Task<(ReportContext, IServer)> Open(ReportDescriptor descriptor)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            return (await manager.OpenReport(descriptor, explorer), admin);
        }

        [Fact]
        public async Task Approving_a_usage_is_offered_for_peer_to_peer_usages_awaiting_approval_of_enabled_players()
        {
            (ReportContext report, IServer admin) = await Open(new UsagesDescriptor());
            try
            {
                var approve = (IAction)report.Descriptor.ActionTree.Single();
                ActionState StateFor(params string[] logins)
                {
                    report.Select(report.Rows.Where(row => logins.Contains(Text(report, row, "PlayerLogin"))).ToList());
                    return report.GetActionState(approve);
                }
                Assert.Equal(ActionState.Enabled, StateFor("alice"));
                // A manual bonus is no peer-to-peer promotion: the action is not offered at all.
                Assert.Equal(ActionState.Hidden, StateFor("bob"));
                Assert.Equal(ActionState.Disabled, StateFor("carol"));
                // Awaiting approval, but the player is deleted.
                Assert.Equal(ActionState.Disabled, StateFor("gone"));
                Assert.Equal(ActionState.Enabled, StateFor("gone", "bob", "alice"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Renewing_a_tamper_token_is_offered_while_it_is_active_and_sends_the_comment_typed()
        {
            (ReportContext report, IServer admin) = await Open(new TamperTokensDescriptor());
            try
            {
                var renew = (IAction)report.Descriptor.ActionTree.Single();
                BLBase active = report.Rows.Single(row => Text(report, row, "Status") == "Active");
                report.Select(new[] { report.Rows.Single(row => row != active) });
                Assert.Equal(ActionState.Disabled, report.GetActionState(renew));
                UiSteps.OnUiThread(() =>
                {
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (sender, args) =>
                    {
                        Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Renew token");
                        if (prompt == null)
                            return;
                        timer.Stop();
                        Assert.Equal("first", prompt.Controls.Find("Comment", true).Single().Text);
                        prompt.Controls.Find("Comment", true).Single().Text = "renewed";
                        ((Button)prompt.Controls.Find("OK", true).Single()).PerformClick();
                    };
                    timer.Start();
                    report.Select(new[] { active });
                    report.RunAction(renew);
                    timer.Dispose();
                });
                var watch = System.Diagnostics.Stopwatch.StartNew();
                do
                    await report.LoadAsync();
                while (report.Rows.All(row => Text(report, row, "Comment") != "renewed") && watch.ElapsedMilliseconds < 5000);
                Assert.Contains(report.Rows, row => Text(report, row, "Comment") == "renewed");
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        private class UsagesDescriptor : ReportDescriptor
        {
            public override string Title => "Promotion usages";
            public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_USAGES;
            public override Type TargetObjectType => Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages.BLPromoUsage");
            public override Type FilterReportType => Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages.BLPromotionsUsagesFilter");
            public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Requested reports list");
            public override IList<ITreeConfigActionItem> ActionTree => new[] { (ITreeConfigActionItem)Create("Promotions.PromotionUsages.ApprovePromoUsageAction") };
        }

        private class TamperTokensDescriptor : ReportDescriptor
        {
            public override string Title => "Tamper tokens";
            public override MethodId LoadingMethodId => MethodIdCM.GET_TAMPER_TOKENS_MAINTENANCE_REPORT;
            public override Type TargetObjectType => Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken.BLTamperToken");
            public override Type FilterReportType => typeof(TamperTokensFilter);
            public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Requested reports list");
            public override IList<ITreeConfigActionItem> ActionTree => new[] { (ITreeConfigActionItem)Create("Tools.TamperToken.RenewTokenAction") };
        }

        [Serializable]
        private class TamperTokensFilter : Com.Torsatra.ServiceManager.Reports.Base.BLReportBaseFilter
        {
            public TamperTokensFilter(IServer server) : base(server) { }

            public override object GetTransport() => new ServiceManager.TransportLayer.TTamperTokensMaintenanceReportFilter();
        }
    }
}
