/*
 * Round-trips game settings through TLConverter without a server. A transport object is converted
 * to its client form and back with CreateTransport or PrepareGameMath, and each check asserts that
 * the result is the same transport type carrying the values it came with. Empty input and the base
 * table-settings type give null instead of an object.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// Rules of a casino game's parameters: game math and Fuga table settings go back to the server
    /// in the kind and order in which they came.
    /// </summary>
    public class GameParametersRulesTests
    {
        [Fact]
        public void Game_math_and_Fuga_settings_go_back_in_their_own_kind_and_order()
        {
            var fightingKings = new TFightingKingsPokerGameMath
            {
                combinationFrequency = new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 }, sixCardWinFrequency = 3, doubleGameWinFrequency = 4,
                payoutPercent = 90, usePayoutPercent = true
            };
            // GetGameMath takes an array of game maths, and PrepareGameMath turns its result back
            // into a sequence; one math goes in and one of the same type comes out.
            var sent = Assert.IsType<TFightingKingsPokerGameMath>(Assert.Single(TLConverter.PrepareGameMath(TLConverter.GetGameMath(new TAbstractGameMath[] { fightingKings }))));
            Assert.Equal(fightingKings.combinationFrequency, sent.combinationFrequency);
            // The three numbers are compared as one array, with payoutPercent cast to int, 90
            // here.
            Assert.Equal(new[] { 3, 4, 90 }, new[] { sent.sixCardWinFrequency, sent.doubleGameWinFrequency, (int)sent.payoutPercent });
            Assert.True(sent.usePayoutPercent);

            // The allowed payout percents survive a single conversion and CreateTransport.
            var casino = Assert.IsType<TCasinoGameMath>(TLConverter.GetGameMath(new TAbstractGameMath[] { new TCasinoGameMath { allowedPayoutPercents = new[] { 92.0, 95.0 } } }).CreateTransport());
            Assert.Equal(new[] { 92.0, 95.0 }, casino.allowedPayoutPercents);
            // An empty array gives no game math, and preparing null gives null, so callers handle
            // null on both sides.
            Assert.Null(TLConverter.GetGameMath(new TAbstractGameMath[0]));
            Assert.Null(TLConverter.PrepareGameMath(null));

            // Only loss limits are set here; the win limits are left unset.
            var jokerPoker = new TFugaJPTableSettings { autoplay = true, autoplayMaxNumbers = new[] { 10, 25 }, autoplayPossibleLossLimits = new[] { new TDecimal { value = "50" } } };
            var jokerPokerSent = Assert.IsType<TFugaJPTableSettings>(TLConverter.GetAdditionalGameSettings(jokerPoker).CreateTransport());
            Assert.Equal(new[] { 10, 25 }, jokerPokerSent.autoplayMaxNumbers);
            Assert.Equal("50", Assert.Single(jokerPokerSent.autoplayPossibleLossLimits).value);
            // Unset win limits come back as an empty array, not null.
            Assert.Empty(jokerPokerSent.autoplayPossibleWinLimits);
            var slot = new TFugaGameTableSettings { minimumPlayTime = 3, autoplayMaxNumbers = new int[0] };
            Assert.Equal(3, Assert.IsType<TFugaGameTableSettings>(TLConverter.GetAdditionalGameSettings(slot).CreateTransport()).minimumPlayTime);
            // The base table-settings type has no converted form and yields null.
            Assert.Null(TLConverter.GetAdditionalGameSettings(new TAdditionalGameTableSettings()));
        }
    }
}
