/*
 * Calls small shared helpers with fixed inputs and asserts their exact outputs: decimal
 * truncation, the text helpers for line ends, splitting and joining, sorting a dictionary by its
 * values, and how AsyncCallEventArgs reports a call's outcome. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.BizLogic
{
    /// <summary>
    /// The helpers that amounts, texts and call results pass through.
    /// </summary>
    public class UtilsTests
    {
        [Fact]
        public void TruncationCutsTowardZeroWithoutRounding()
        {
            // Digits past the second place are dropped, not rounded. So 1.999 gives 1.99, and
            // -1.999 is cut toward zero to -1.99 rather than down to -2.00.
            Assert.Equal(1.99m, NumericUtils.TruncateTo2DecimalPlaces(1.999m));
            Assert.Equal(-1.99m, NumericUtils.TruncateTo2DecimalPlaces(-1.999m));
            Assert.Equal(1.2345m, NumericUtils.TruncateDecimalPlaces(1.23456m, 4));
        }

        [Fact]
        public void TextHelpersNormaliseLinesAndParts()
        {
            // Each lone \n and each lone \r becomes Environment.NewLine, so the expected text is
            // built from that property and not from fixed characters.
            Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine + "c", "a\nb\rc".ReplaceEndsOfLines());
            Assert.Null(((string)null).ReplaceEndsOfLines());
            // Each part is trimmed, and the part between the two bars, which holds only spaces, is
            // dropped, so two parts remain.
            Assert.Equal(new[] { "x", "y" }, " x |  | y ".SplitAndTrim('|'));
            // The repeated "a" appears once, and the parts are joined with a comma and a space.
            Assert.Equal("a, b", new[] { "a", "b", "a" }.GetCommaSeparatedUniqueString());
        }

        [Fact]
        public void SortByValuesOrdersByTheShownText()
        {
            var sorted = CollectionUtils.SortByValues(new Dictionary<int, string> { [1] = "b", [2] = "a", [3] = "c" });

            // The keys come out in the order of their values: "a" (key 2), then "b" (key 1), then
            // "c" (key 3).
            Assert.Equal(new[] { 2, 1, 3 }, sorted.Keys.ToArray());
        }

        [Fact]
        public void CallWithLogicErrorsIsNotLoaded()
        {
            var loaded = new AsyncCallEventArgs(new object[] { "row" }, null, 1, null);
            var refused = new AsyncCallEventArgs(new[] { new BLLogicError("EMAIL_TEMPLATE_DOES_NOT_EXIST", null) });

            Assert.True(loaded.IsLoaded);
            Assert.Equal("row", CollectionUtils.GetFirstElement<string>(loaded.Objects));
            // Args built from results count as loaded. Args built from logic errors or from an
            // exception do not, and the refused call's Objects is empty rather than null.
            Assert.False(refused.IsLoaded);
            Assert.Empty(refused.Objects);
            Assert.False(new AsyncCallEventArgs(new InvalidOperationException()).IsLoaded);
        }
    }
}
