/*
 * Checks how a server-driven format provider renders money. Wallet amounts take the symbol,
 * spacing, suffix and show-precision configured for their wallet and pocket, and currency amounts
 * take their currency format. The "C" format gives the wallet type's short name instead of an
 * amount. The pocket of a transported pocket amount is resolved through the wallet pocket codes
 * before it is formatted. The culture is pinned to invariant so that the group and decimal
 * separators in the expected strings hold.
 */
using System.Globalization;
using System.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Framework
{
    public class MoneyFormattingTests
    {
        [Fact]
        public void Server_formats_show_amounts_with_the_pockets_symbol_suffix_and_truncated_digits()
        {
            // The thread culture is saved here and restored in finally, so the invariant culture
            // set for these assertions does not leak into other tests that run on the same thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var wallet = new BLBaseGUID(0, 7);
                var currency = new BLBaseGUID(0, 3);
                // The pocket codes (cash 1, bonus 2, tm 3) are what both the wallet formats and
                // the transported amount refer to, so a format applies to an amount only through
                // these same pocket objects.
                var pockets = new BLWalletPocket(new TWalletPocket { cash = 1, bonus = 2, tm = 3 });
                var provider = new ServerFormatProvider(
                    new[]
                    {
                        new TWalletFormat { wallet = wallet.CreateTransport(), pocket = pockets.Cash.CreateTransport(), symbol = "$", symbolPrecedesAmount = true, fractionDigitsForShow = 2 },
                        new TWalletFormat { wallet = wallet.CreateTransport(), pocket = pockets.Tm.CreateTransport(), symbol = "$", symbolPrecedesAmount = true, spaceRequired = true, fractionDigitsForShow = 2, suffix = " TM" }
                    },
                    new[] { new TCurrencyFormat { guid = currency.CreateTransport(), currencyCode = "EUR", symbol = "EUR", spaceRequired = true, fractionDigitsForShow = 2 } },
                    new[] { new TWalletType { guid = wallet.CreateTransport(), shortName = "USD" } },
                    pockets);

                // The pocket comes from the server's pocket codes; the minus goes before the symbol.
                Money tm = new TPocketMoney { wallet = wallet.CreateTransport(), pocket = pockets.Tm.CreateTransport(), value = TLConverter.PrepareDecimal(-5.999m) }
                    .GetMoney(pockets);
                Assert.Equal(PocketType.Tm, tm.Pocket);
                // Worked example: -5.999 with two show digits becomes 5.99, truncated rather than
                // rounded to 6.00. The minus sign comes before "$", spaceRequired adds a space
                // before the number, and the TM pocket's suffix " TM" ends the text.
                Assert.Equal("-$ 5.99 TM", string.Format(provider, "{0}", tm));
                // The "C" format yields the wallet type's short name followed by the pocket
                // suffix, with no amount at all.
                Assert.Equal("USD TM", string.Format(provider, "{0:C}", tm));
                Assert.Equal("$1,234.50", string.Format(provider, "{0}", new Money(1234.5m, wallet, PocketType.Cash, false)));
                // The currency format does not set symbolPrecedesAmount, so the code follows the
                // amount, separated by the required space.
                Assert.Equal("12.00 EUR", string.Format(provider, "{0}", new CurrencyMoney(12m, currency)));
                // No wallet: the bare number, and zero shows nothing.
                Assert.Equal(string.Empty, string.Format(provider, "{0}", Money.ZERO));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
