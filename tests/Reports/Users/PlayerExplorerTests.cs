/*
 * Opens the PlayerExplorer, or builds single ReportGridContexts from its descriptor's ReportTree
 * with a BLUser for the player as root. Each test then checks the transport filter a report would
 * send, that LoadAsync succeeds against the game server fixture, and how the returned rows appear
 * in column values, colours and dialogs. Some tests set filter properties through reflection
 * before reading GetTransportFilter, so the transport reflects those values. The first test works
 * through ControllersManager.Instance and closes its explorer; the others use managers of their
 * own or no manager at all.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The Player Explorer as a player link opens it, against the server stand-in.
    /// </summary>
    public class PlayerExplorerTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Setting-type id. It is selected in the email-settings filter and also given to the
        /// setting row built in the enable test.
        /// </summary>
        private static readonly BLBaseGUID Bonuses = new BLBaseGUID(0L, 2L);

        private readonly GameServerFixture gameServer;

        public PlayerExplorerTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Explorer_opened_by_name_loads_the_players_summary_and_reports_limited_to_the_player_with_the_users_filter()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor descriptor = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");

            // OpenExplorer opens the explorer's root report as well. The next line takes it as the
            // last controller of the shared singleton.
            ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(descriptor, server, player);
            ReportContext root = ControllersManager.Instance.Controllers.Last();
            // The root report's transport filter is a bare array of guids, and it must hold only
            // the player's.
            var ids = (TGuid[])root.GetTransportFilter();
            Assert.IsType<PlayerSummaryInfoDescriptor>(root.Descriptor);
            Assert.Equal(player, new BLBaseGUID(ids.Single()));
            // Lists every tree-node title in tree order, so adding, removing or moving a report
            // node fails this assert.
            Assert.Equal(new[] { "Personal info", "Email settings", "P2P referring settings", "Bets and payouts", "IP addresses", "Login history", "Devices", "Iovation devices", "Deposits check", "Affiliate links", "Player links", "Black list", "Audit log", "Cash adjustments", "TM adjustments", "Credit backs", "Wallets", "Cashouts", "Deposits", "Payment means", "Chargebacks", "Bonus money adjustments", "Transfers from agents", "Comp points exchange", "Deposit limits", "Detailed transaction history", "Level changes", "Deposit bonus settings", "Bonus history", "Promotion usages", "Bonus rewards", "Awards", "Tournaments history", "Sit'n'go history", "Windfall history", "Tournament statistics", "Tournament opponents", "Poker sessions", "Boost pool sessions", "Rummy sessions", "Game statistics hands", "Statistics by position", "Contests", "Remote games sessions", "Transfers & activities history", "Jokerslot subgames" }, explorer.Tree.Select(node => node.Title));
            // Closes the explorer so the singleton manager does not keep it for other tests.
            ControllersManager.Instance.CloseExplorer(explorer);

            var rootPlayer = new BLUser(server) { Guid = player };
            // The report is built directly from the descriptor found in ReportTree, with the
            // player as root, and without opening an explorer.
            var settings = new ReportGridContext(descriptor.ReportTree.OfType<PlayerEmailSettingsDescriptor>().Single(), server, rootPlayer);
            var filter = (IGUIDListFilter)settings.CurrentFilter;
            ((ListSelector)settings.CurrentFilter.GetType().GetProperty("SettingType").GetValue(filter)).SelectItems(Bonuses);
            var sent = (TGetPlayerEmailSettingsFilter)settings.GetTransportFilter();
            AsyncCallEventArgs loaded = await settings.LoadAsync();

            Assert.True(loaded.IsLoaded);
            Assert.Equal(player, new BLBaseGUID(sent.playerIds.Single()));
            Assert.Equal(Bonuses, new BLBaseGUID(sent.settingTypes.Single()));
            // The filter shows a single field, captioned "Types".
            Assert.Equal(new[] { "Types" }, settings.FilterFields.Select(field => field.Caption));

            var ips = new ReportGridContext(descriptor.ReportTree.OfType<PlayerIPsDescriptor>().Single(), server, rootPlayer);
            // The IP-addresses report narrows by an id list that holds only the player.
            Assert.Equal(player, new BLBaseGUID(((TIdListFilter)ips.GetTransportFilter()).idList.Single()));
            Assert.True((await ips.LoadAsync()).IsLoaded);

            var levels = new ReportGridContext(descriptor.ReportTree.OfType<PlayerLevelChangesDescriptor>().Single(), server, rootPlayer);
            // Level changes are asked for by the player's guid alone, and the load must succeed.
            Assert.Equal(player, new BLBaseGUID(((TPlayerLevelChangeFilter)levels.GetTransportFilter()).playerGuids.Single()));
            Assert.True((await levels.LoadAsync()).IsLoaded);
            var links = new ReportGridContext(descriptor.ReportTree.OfType<PlayerAffiliateLinksDescriptor>().Single(), server, rootPlayer);
            Assert.True((await links.LoadAsync()).IsLoaded);
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Explorer_is_titled_with_its_players_login_and_its_email_settings_show_the_settings_named_by_type()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 0x5a21L), admin));
            ReportContext settings = await manager.OpenReport(explorer.Tree.Single(node => node.Title == "Email settings").Report, explorer);
            AsyncCallEventArgs loaded = await settings.LoadAsync();

            Assert.Equal("PE: Player erin", explorer.Title);
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            // Each row is reduced to the display values of its PlayerLogin, Type and Value
            // columns, joined by spaces, and the rows are compared in the order the report holds
            // them.
            Assert.Equal(new[] { "erin Newsletter True", "erin Bonuses False" }, settings.Rows.Select(row =>
                string.Join(" ", new[] { "PlayerLogin", "Type", "Value" }.Select(column => settings.Columns.Single(c => c.Name == column).GetDisplayValue(row)))));
            await ServerManager.Instance.Logout(admin);
        }

        [Fact]
        public async Task Enabling_email_settings_with_a_setting_of_no_player_selected_asks_only_about_the_players_settings()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 0x5a21L), admin));
            ReportContext settings = await manager.OpenReport(explorer.Tree.Single(node => node.Title == "Email settings").Report, explorer);
            await settings.LoadAsync();
            // Builds a setting row through the row type's constructor, which takes a transport and
            // the server. Its guid is not among the loaded rows, and no player is set on it.
            var noPlayer = (BLBase)System.Activator.CreateInstance(settings.Descriptor.TargetObjectType,
                new TPlayerEmailSetting { guid = new BLBaseGUID(0L, 0xf27009L).CreateTransport(), settingType = Bonuses.CreateTransport() }, admin);
            // Selects the built row together with the second loaded row.
            settings.Select(new[] { noPlayer, settings.Rows[1] });

            string asked = null;
            // RunAction shows the confirmation modally and returns only after it closes. So a
            // WinForms Timer polls every 50 ms for the dialog, reads its single label and cancels
            // it.
            var answer = new Timer { Interval = 50 };
            answer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Enable settings");
                if (form == null)
                    return;
                // Stopping the timer first means the dialog is read and cancelled only once.
                answer.Stop();
                asked = UiSteps.All(form).OfType<DevExpress.XtraEditors.LabelControl>().Single().Text;
                form.DialogResult = DialogResult.Cancel;
            };
            // Stops WinForms from installing its synchronization context when the timer and dialog
            // are created. It is set back to true once the action has returned.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            answer.Start();
            settings.RunAction(ReportSteps.Action(settings, "Enable"));
            answer.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;

            // The confirmation names only the setting of the selected loaded row.
            Assert.Equal("Bonuses will be enabled.", asked);
            await ServerManager.Instance.Logout(admin);
        }

        [Fact]
        public async Task Personal_info_of_the_explorer_shows_what_the_server_holds_for_the_player()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 78L), server);
            // Writes personal records for the player and for a second player before reading. The
            // report must still return only the root player's row, as Single checks below.
            foreach (var (id, login) in new[] { (player, "jdoe"), (new BLBaseGUID(0L, 79L), "other") })
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_PLAYERS_PERSONAL, server, new object[]
                {
                    new TPlayerPersonal
                    {
                        guid = id.CreateTransport(), firstName = "John", city = "Riga",
                        birthday = new TBirthday { year = 1990, month = 5, day = 17 },
                        player = new TPlayer { login = login, type = new TGuid { value = "1" }, status = new TGuid { value = "4" } }
                    }
                }, null);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var root = new BLUser(server) { Guid = player };

            var personal = new ReportGridContext(explorer.ReportTree.OfType<PlayerPersonalInfoDescriptor>().Single(), server, root);
            // The report is loaded for the player given as root, with no explorer open.
            AsyncCallEventArgs loaded = await personal.LoadAsync();
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());

            BLBase row = personal.Rows.Single();
            Assert.Equal(player, row.Guid);
            Assert.Equal("jdoe", personal.Columns.Single(c => c.Name == "Account").GetValue(row));
            Assert.Equal("Riga", personal.Columns.Single(c => c.Name == "City").GetValue(row));
            // The birthday's separate year, month and day fields come back as one DateTime column
            // value.
            Assert.Equal(new System.DateTime(1990, 5, 17), personal.Columns.Single(c => c.Name == "Birthday").GetValue(row));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Detailed_transaction_history_offers_the_players_operation_groups_and_sends_the_chosen_types()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var history = new ReportGridContext(explorer.ReportTree.OfType<PlayerDetailedTransactionHistoryDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // OperationTypes is reached through reflection on the current filter, and its ToString
            // lists the operation groups it offers.
            var types = (OperationTypesTreeMultiSelector)history.CurrentFilter.GetType().GetProperty("OperationTypes").GetValue(history.CurrentFilter);
            Assert.Equal("Poker bet, Poker win, Deposit", types.ToString());
            ((ITreeMultiSelector)types).SelectedKeys = new object[] { new BLBaseGUID(0L, 0xd12L) };
            // The transport is read after the selection, so it must carry exactly the one chosen
            // type.
            var sent = (TDetailedTransactionHistoryFilter)history.GetTransportFilter();
            AsyncCallEventArgs loaded = await history.LoadAsync();

            Assert.Equal(player, new BLBaseGUID(sent.userIds.Single()));
            Assert.Equal(new BLBaseGUID(0L, 0xd12L), new BLBaseGUID(sent.operationTypes.Single()));
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = history.Rows.Single();
            // The single returned row shows the operation type by name and the table in its
            // Details column.
            Assert.Equal("Poker win", history.Columns.Single(c => c.Name == "OperationType").GetValue(row).ToString());
            Assert.Equal("Table 7", history.Columns.Single(c => c.Name == "Details").GetValue(row));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Login_history_sends_the_typed_address_for_the_player_and_shows_the_sessions_client_and_system()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var history = new ReportGridContext(explorer.ReportTree.OfType<PlayerLoginHistoryDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // IpAddress is set through reflection before the transport is built, and it must be
            // sent unchanged.
            history.CurrentFilter.GetType().GetProperty("IpAddress").SetValue(history.CurrentFilter, "10.0.0.7");
            var sent = (TPlayerLoginHistoryFilter)history.GetTransportFilter();
            AsyncCallEventArgs loaded = await history.LoadAsync();

            Assert.Equal(player, new BLBaseGUID(sent.playerIds.Single()));
            Assert.Equal("10.0.0.7", sent.ipAddress);
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = history.Rows.Single();
            Assert.Equal("Android", history.Columns.Single(c => c.Name == "Client").GetValue(row));
            Assert.Equal("Linux", history.Columns.Single(c => c.Name == "OperatingSystem").GetValue(row));
            // LogoutDate is read as a DateTime, so the transport's date has been converted for
            // display.
            Assert.Equal(new System.DateTime(2026, 12, 6, 9, 30, 0), history.Columns.Single(c => c.Name == "LogoutDate").GetValue(row));

            // The login history filter of its own login date and uploadable player logins sends both.
            object own = System.Activator.CreateInstance(typeof(PlayerLoginHistoryDescriptor).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory.BLLoginHistoryFilter"), server);
            own.GetType().GetProperty("LoginDatePeriod").SetValue(own, new BLDateTimeRange(new System.DateTime(2026, 12, 6), new System.DateTime(2026, 12, 7)));
            ((Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.UploadFilterData<string>)own.GetType().GetProperty("PlayerLogin").GetValue(own)).Value = "jdoe";
            // GetTransport turns the filter into the same transport type that login history sends.
            // The ?. on each part makes a missing period or login fail the assert rather than
            // throw.
            var ownSent = (TPlayerLoginHistoryFilter)((BLReportBaseFilter)own).GetTransport();
            Assert.Equal(new System.DateTime(2026, 12, 6), ownSent.loginDate?.start);
            Assert.Equal("jdoe", ownSent.login?.mask);
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Deposits_check_asks_for_the_players_deposits_and_paints_the_fraud_ones_red()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var deposits = new ReportGridContext(explorer.ReportTree.OfType<PlayerDepositAnalizerDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // The filter is read before loading, and it must list only the player.
            var sent = (TDepositAnalizerFilter)deposits.GetTransportFilter();
            AsyncCallEventArgs loaded = await deposits.LoadAsync();

            Assert.Equal(player, new BLBaseGUID(sent.players.Single()));
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            ReportProperty amount = deposits.Columns.Single(c => c.Name == "WalletAmount");
            // Rows are found by their wallet amount: the 500 deposit is expected to be flagged,
            // the 20 one not.
            BLBase fraud = deposits.Rows.Single(row => ((Money)amount.GetValue(row)).Value == 500m);
            BLBase clean = deposits.Rows.Single(row => ((Money)amount.GetValue(row)).Value == 20m);
            // GetColor returns the red user colour for the flagged deposit and null for the other,
            // so that row keeps the grid's default colour.
            Assert.Equal(UserColors.RedColor, amount.GetColor(fraud));
            Assert.Null(amount.GetColor(clean));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Credit_backs_send_the_typed_external_id_for_the_player_and_show_the_paid_back_amount()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var creditBacks = new ReportGridContext(explorer.ReportTree.OfType<PlayerCreditBacksDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // ExternalId is set through reflection on the current filter, and the transport must
            // carry it unchanged.
            creditBacks.CurrentFilter.GetType().GetProperty("ExternalId").SetValue(creditBacks.CurrentFilter, "EXT-W1");
            var sent = (TPlayerWithdrawalFilter)creditBacks.GetTransportFilter();
            AsyncCallEventArgs loaded = await creditBacks.LoadAsync();

            Assert.Equal("EXT-W1", sent.externalId);
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = creditBacks.Rows.Single();
            // OrderAmount holds a CurrencyMoney, and its Value is compared as a decimal.
            Assert.Equal(30m, ((CurrencyMoney)creditBacks.Columns.Single(c => c.Name == "OrderAmount").GetValue(row)).Value);
            Assert.Equal("Refund", creditBacks.Columns.Single(c => c.Name == "Comment").GetValue(row));
            await ServerManager.Instance.Logout(server);
        }
    }
}
