/*
 * Checks the fee-band rules of the transaction fees editor by reaching its internal types through
 * reflection. An EditFeesActionLogic is built, its private bean is given a list of bands and the
 * two currencies, and the bean's Validate, AddRange and DeleteRange delegates are invoked
 * directly. Band creates bands with their bounds and fees set one property at a time. Validate
 * reports the first rule broken as an error type plus the lower bound of the band it names, or
 * null when every band passes, so each assertion reads as a rule and the band that breaks it.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The rules of the fee bands that the fees editor checks before saving and keeps when a band is
    /// added or deleted: each currency's bands start at 0, join 0.01 apart and end open, and no
    /// flat or minimum fee passes the maximum.
    /// </summary>
    public class TransactionFeeBandsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Full-name prefix of the editor's internal types in the reports assembly. A moved or
        /// renamed type makes GetType return null, and the test then fails where the instance is
        /// created.
        /// </summary>
        private const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.";
        /// <summary>
        /// The reports assembly, found through a public type that it contains.
        /// </summary>
        private static readonly Assembly Reports = typeof(ReportContext).Assembly;
        private static readonly BLBaseGUID Euro = new BLBaseGUID(0L, 1L);
        private static readonly BLBaseGUID Dollar = new BLBaseGUID(0L, 2L);

        private readonly GameServerFixture gameServer;

        public TransactionFeeBandsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>A band of the currency: its bounds, flat fee, and min and max fees.</summary>
        private static object Band(BLBaseGUID currency, decimal? from, decimal? to, decimal flat = 0m, decimal? min = null, decimal? max = null)
        {
            // The band's constructor takes the currency and its code; the code follows the
            // currency so that it matches the Currencies map given to the bean.
            object band = Activator.CreateInstance(Reports.GetType(Namespace + "BLTransactionFeeSettings"), currency, currency == Euro ? "EUR" : "USD");
            // Bounds, fees and their nulls are set by name; a null upper bound means an open band,
            // and a null min or max means no limit of that kind.
            foreach (var value in new (string Name, object Value)[] { ("LowerBound", from), ("UpperBound", to), ("FlatFee", flat), ("MinFee", min), ("MaxFee", max) })
                band.GetType().GetProperty(value.Name).SetValue(band, value.Value);
            return band;
        }

        private static object Get(object owner, string name)
        {
            Type type = owner.GetType();
            // Reads the public property of that name or, when that lookup yields null, the public
            // field of the same name.
            return (object)type.GetProperty(name)?.GetValue(owner) ?? type.GetField(name).GetValue(owner);
        }

        [Fact]
        public async Task Bands_are_checked_per_currency_and_stay_joined_when_added_or_deleted()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                object logic = Activator.CreateInstance(Reports.GetType(Namespace + "EditFeesActionLogic"), new BLBaseGUID(0L, 5L), new BLBaseGUID(0L, 6L), admin);
                // The bean holds the editor's state; the test replaces its bands and currencies so
                // that each check starts from a known set.
                object bean = logic.GetType().GetField("bean", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logic);
                // A List of the internal band type, built by reflection because that type cannot
                // be named in this file.
                IList bands = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(Reports.GetType(Namespace + "BLTransactionFeeSettings")));
                bean.GetType().GetProperty("FeeSettings").SetValue(bean, bands);
                bean.GetType().GetProperty("Currencies").SetValue(bean, new System.Collections.Generic.Dictionary<BLBaseGUID, string> { { Euro, "EUR" }, { Dollar, "USD" } });
                string Validate(params object[] set)
                {
                    // The same list instance is refilled on every call, so the bean sees the new
                    // bands without being set again.
                    bands.Clear();
                    foreach (object band in set)
                        bands.Add(band);
                    object result = ((Delegate)Get(bean, "Validate")).DynamicInvoke();
                    // Formats a failure as the error type and the lower bound of the band it
                    // names, for example "LowerBound 100.02".
                    return result == null ? null : Get(result, "ErrorType") + " " + Get(Get(result, "TransactionFeeSettings"), "LowerBound");
                }

                // Bands given out of order still pass: euro 100.01 open after euro 0 to 100, plus
                // one open dollar band. Each currency is checked on its own.
                Assert.Null(Validate(Band(Euro, 100.01m, null), Band(Euro, 0m, 100m), Band(Dollar, 0m, null)));
                // A currency whose first band starts at 1 instead of 0 fails on its lower bound.
                Assert.Equal("LowerBound 1", Validate(Band(Euro, 1m, null)));
                // From 100 to 100.02 leaves a gap wider than 0.01, so the second band's lower
                // bound is named.
                Assert.Equal("LowerBound 100.02", Validate(Band(Euro, 0m, 100m), Band(Euro, 100.02m, null)));
                // A last band that ends at 100 is not open, so the band from 0 fails on
                // UpperBound.
                Assert.Equal("UpperBound 0", Validate(Band(Euro, 0m, 100m)));
                // Two open bands: the first has no upper bound although another band follows it,
                // so UpperBound is named on the band from 0.
                Assert.Equal("UpperBound 0", Validate(Band(Euro, 0m, null), Band(Euro, 5m, null)));
                // A flat fee of 5 above a maximum of 4 fails. A minimum of 3 above a maximum of 2
                // fails as FeeRange. A minimum equal to the maximum, 1 and 1, passes.
                Assert.Equal("FlatFee 0", Validate(Band(Euro, 0m, null, flat: 5m, max: 4m)));
                Assert.Equal("FeeRange 0", Validate(Band(Euro, 0m, null, min: 3m, max: 2m)));
                Assert.Null(Validate(Band(Euro, 0m, null, flat: 0m, min: 1m, max: 1m)));

                // Loads three joined euro bands, 0 to 100, 100.01 to 200 and 200.01 open; only the
                // list it leaves behind is used.
                Validate(Band(Euro, 0m, 100m), Band(Euro, 100.01m, 200m), Band(Euro, 200.01m, null));
                // With the dollar currency chosen, AddRange adds one band, taking the list from
                // three to four.
                bean.GetType().GetProperty("CurrencyId").SetValue(bean, Dollar);
                ((Delegate)Get(bean, "AddRange")).DynamicInvoke();
                Assert.Equal(4, bands.Count);
                ((Delegate)Get(bean, "DeleteRange")).DynamicInvoke(bands[1]);
                Assert.Equal(new decimal?[] { 0m, 200.01m }, bands.Cast<object>().Take(2).Select(band => (decimal?)Get(band, "LowerBound")));
                Assert.Equal(200m, Get(bands[0], "UpperBound"));
                // The two remaining euro bands, without the added dollar band, pass validation.
                Assert.Null(Validate(bands.Cast<object>().Take(2).ToArray()));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
