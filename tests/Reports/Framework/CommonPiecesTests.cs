/*
 * Each test reaches an internal piece of the reports assembly by type name and checks its output.
 * The pieces are the bonus reward summary, the currency values control, the find-results popup, a
 * player's deposit-limits report opened under a player object, and the tournament search service.
 * Logged-in tests work against the fixture's server. Controls are created through non-public
 * constructors, and the popup test runs on the UI thread.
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
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    public class CommonPiecesTests : IClassFixture<GameServerFixture>
    {
        private static readonly Assembly Reports = typeof(ReportContext).Assembly;

        private readonly GameServerFixture server;

        public CommonPiecesTests(GameServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public async Task BonusRewards_OfOneKindAndName_AreShownOnceWithTheirCount()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The converter is static; GetBonusRewardSummableValues takes the rewards and the
            // session.
            Type converter = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.BonusRewardTransportConverter", true);
            // The two Sunday tickets are alike in kind and name, while the other two rewards
            // differ, so only the tickets can merge.
            var rewards = new TBonusReward[]
            {
                new TTicketToTournamentSettingsBonusReward { tournamentSettingsCaption = new TTournamentSettingsCaptionData { name = "Sunday" } },
                new TUpgradeCpLevelBonusReward { levelName = "Gold" },
                new TTicketToTournamentSettingsBonusReward { tournamentSettingsCaption = new TTournamentSettingsCaptionData { name = "Sunday" } },
                new TRandomBonusReward { name = "Wheel" }
            };

            object values = converter.GetMethod("GetBonusRewardSummableValues").Invoke(null, new object[] { rewards, logged });

            // Objects keeps all four rewards even though the summary text merges them.
            Assert.Equal(4, ((System.Collections.IList)values.GetType().GetProperty("Objects").GetValue(values)).Count);
            // Identical rewards are listed once with an "x2" count, and the order of first
            // appearance is kept.
            Assert.Equal("Ticket to tournament settings: Sunday x2, Comp points level: Gold, Random prize: Wheel", values.ToString());
        }

        [Fact]
        public void CurrencyValues_ShowTheAmountInEveryOtherCurrency_Truncated()
        {
            var eur = new BLBaseGUID(0L, 1L);
            var usd = new BLBaseGUID(0L, 2L);
            var gbp = new BLBaseGUID(0L, 3L);
            const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies.";
            // The true argument lets Activator use a non-public parameterless constructor.
            object bean = Activator.CreateInstance(Reports.GetType(Namespace + "CurrenciesBean", true), true);
            var codes = new Dictionary<BLBaseGUID, string> { { eur, "EUR" }, { usd, "USD" }, { gbp, "GBP" } };
            Set(bean, "Currencies", codes);
            Set(bean, "CurrencyCodes", codes);
            Set(bean, "DefaultCurrency", eur);
            // Rates are relative to the default currency EUR, whose rate is 1.
            Set(bean, "ExchangesDictionary", new Dictionary<BLBaseGUID, decimal> { { eur, 1m }, { usd, 0.5m }, { gbp, 3m } });
            var control = (Control)Activator.CreateInstance(Reports.GetType(Namespace + "CurrencyValuesControl", true), true);
            Label label = control.Controls.OfType<LabelControl>().Single();

            control.GetType().GetMethod("Init").Invoke(control, new object[] { bean, new CurrencyMoney(10m, usd) });

            // 10 USD at 0.5 is 5 EUR and 1.666... GBP, cut to two places.
            Assert.Equal("USD", control.Controls.OfType<ComboBoxEdit>().Single().Text);
            // 5 EUR divided by GBP's rate of 3 is 1.666..., and rounding would have shown 1.67, so
            // the expected 1.66 confirms truncation.
            Assert.Equal(new[] { "5.00", "1.66" }, label.Text.Split(',').Select(text => text.Trim()));
            // Value hands back the amount and currency the control was initialised with, not a
            // converted one.
            Assert.Equal(new CurrencyMoney(10m, usd), control.GetType().GetProperty("Value").GetValue(control));
        }

        [Fact]
        public void FindResults_EmptiedFooterInfo_BeforeThePopupShows_KeepsTheAddButton()
        {
            // The control is built and shown on the UI thread that UiSteps provides, because
            // WinForms controls need one.
            UiSteps.OnUiThread(() =>
            {
                var content = (Control)Activator.CreateInstance(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common.FindObjectResultContent", true), true);
                var popup = (Control)content.GetType().GetProperty("PopupControl").GetValue(content);
                // The footer info is emptied before the popup is ever shown, which is the case
                // being checked.
                content.GetType().GetProperty("InfoText").SetValue(content, string.Empty);
                using (var form = new Form())
                {
                    form.Controls.Add(popup);
                    form.Show();
                    // The popup is made visible only after its form is shown, so its layout runs
                    // then.
                    popup.Visible = true;
                    // Find searches child controls at all depths; Single requires exactly one add
                    // button.
                    Assert.True(popup.Controls.Find("addSimpleButton", true).Single().Visible);
                }
            });
        }

        [Fact]
        public async Task ViewList_SendsTheExplorersObjectWithTheFilter_AndLoadsOnlyItsRows()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Registers a payment systems dictionary for this session before the report loads.
            AllDictionaries.Instance.GetDictionaries(logged).SetDictionary("SYNTH_PAYMENT_SYSTEMS", new GUIDDictionary { { new BLBaseGUID(0L, 1L), "Bank wire" } });
            // Wraps a TUser with the given id in a minimal BLBase, so the report is opened under
            // that player.
            var player = new PlayerRoot(new TUser { guid = new BLBaseGUID(0L, 0xd811L).CreateTransport() }, logged);
            var report = new ReportContext(new PlayerDepositLimitsDescriptor(), logged, player);

            AsyncCallEventArgs args = await report.LoadAsync();

            Assert.True(args.IsLoaded);
            BLBase row = Assert.Single(report.Rows);
            // Only the row belonging to this player comes back, and it carries the expected id.
            Assert.Equal(new BLBaseGUID(0L, 0xd801L), row.Guid);
        }

        [Fact]
        public async Task TournamentSearch_ListsOnlyTournamentsInTheWallets_WithTheirKindCodeStatusAndCost()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            const string Search = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament.";
            Type status = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.TournamentStatus", true);
            // The service expects an array typed with the enum, which is only known at run time,
            // so the array is made through Array.CreateInstance.
            Array completed = Array.CreateInstance(status, 1);
            completed.SetValue(Enum.Parse(status, "Completed"), 0);
            object service = Activator.CreateInstance(Reports.GetType(Search + "FindTournamentService", true),
                completed, new[] { new BLBaseGUID(0L, 2L) }, WalletAttributes.General, logged);
            // Find returns a Task whose result type is internal, so it is awaited as Task and its
            // Result is read through reflection.
            var found = (Task)service.GetType().GetMethod("Find").Invoke(service, new object[] { "Sun*" });
            await found;

            object result = found.GetType().GetProperty("Result").GetValue(found);
            var rows = (System.Collections.IList)result.GetType().GetProperty("Objects").GetValue(result);
            // Single requires exactly one match for "Sun*" among the completed tournaments in
            // wallet (0, 2).
            object tournament = rows[0].GetType().GetProperty("Tournament").GetValue(Assert.Single(rows.Cast<object>()));
            Assert.Equal("Sunday Major", tournament.ToString());
            Assert.Equal("T", tournament.GetType().GetProperty("TypeCode").GetValue(tournament));
            Assert.Equal("Completed", tournament.GetType().GetProperty("StatusName").GetValue(tournament));
            object item = Activator.CreateInstance(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament.FindTournamentItemViewModel", true),
                tournament, null);
            // The item view model formats the tournament's cost with two decimals.
            Assert.Equal("10.00", item.GetType().GetProperty("Cost").GetValue(item));
        }

        /// <summary>
        /// Exists only to turn a TUser into a BLBase that can serve as the report's parent object.
        /// </summary>
        private class PlayerRoot : BLBase
        {
            public PlayerRoot(TUser user, IServer server) : base(user, server)
            {
            }
        }

        private static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value);
        }
    }
}
