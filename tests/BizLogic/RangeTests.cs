/*
 * These tests run the range classes through their transports and back. They cover decimal, date,
 * long and int ranges with an open side, the rolling periods counted from today, the sort order of
 * decimal pairs, and the text shown for an int range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.BizLogic
{
    /// <summary>
    /// Range filters send their bounds, open sides stay open, and server ranges come back as sent.
    /// </summary>
    public class RangeTests
    {
        [Fact]
        public void DecimalRangeSendsItsBoundsAsInvariantText()
        {
            var range = new BLDecimalRange(-1.5m, null);

            TDecimalRange transport = range.CreateTransport();

            // The decimal bound goes out as invariant text, "-1.5", and the open high side is sent
            // as null rather than as a value.
            Assert.Equal("-1.5", transport.low.value);
            Assert.Null(transport.high);
            var back = new BLDecimalRange(transport);
            Assert.Equal(-1.5m, back.From);
            Assert.Null(back.To);
        }

        [Fact]
        public void DateAndNumberRangesRoundTrip()
        {
            // The start is marked UTC, so it can be compared unchanged with what CreateTransport
            // returns.
            var start = new DateTime(2026, 3, 1, 10, 30, 0, DateTimeKind.Utc);
            var dates = new BLDateTimeRange(new TDateRange { start = start, end = null });
            Assert.Equal(start, dates.CreateTransport().start);
            Assert.Null(dates.CreateTransport().end);

            TLongRange longs = new BLLongRange(new TLongRange { low = 5, high = 7 }).CreateTransport();
            Assert.Equal(5, longs.low);
            Assert.Equal(7, longs.high);

            // Only From is set on the filter, so the transport's upper bound stays null.
            TIntRange ints = new BLIntRangeFilter { From = 2 }.CreateTransport();
            Assert.Equal(2, ints.from);
            Assert.Null(ints.to);
        }

        [Fact]
        public void RollingPeriodEndsWithToday()
        {
            var today = new BLDateTimeRange(RollingPeriodType.Today);
            Assert.Equal(DateTime.Today, today.From);
            // Today covers one whole day: from midnight to the next midnight.
            Assert.Equal(DateTime.Today.AddDays(1), today.To);

            var ninety = new BLDateRange(RollingPeriodType.Last90Days);
            // Last90Days spans exactly 90 days between its two bounds.
            Assert.Equal(TimeSpan.FromDays(90), ninety.To - ninety.From);
        }

        [Fact]
        public void RangesSortByStartThenEndWithOpenSidesFirst()
        {
            var list = new List<BLDecimalPair>
            {
                new BLDecimalPair(5, null),
                new BLDecimalPair(1, 4),
                new BLDecimalPair(null, 9),
                new BLDecimalPair(1, 2)
            };

            list.Sort();

            // A null From sorts before any number, so (null, 9) comes first. The two ranges
            // starting at 1 are then ordered by their ends.
            Assert.Equal(new decimal?[] { null, 1, 1, 5 }, list.Select(range => range.From).ToArray());
            // Between the two ranges from 1, the one ending at 2 sorts ahead of the one ending at
            // 4.
            Assert.Equal(2, list[1].To);
        }

        [Fact]
        public void PlaceRangeShowsOneNumberOrBothBounds()
        {
            // When both bounds are equal, a single number is shown; otherwise both bounds appear
            // joined by " - ".
            Assert.Equal("3", new BLIntRange(new TIntRange { from = 3, to = 3 }).ToString());
            Assert.Equal("2 - 5", new BLIntRange(new TIntRange { from = 2, to = 5 }).ToString());
            // A null transport gives the text "0".
            Assert.Equal("0", new BLIntRange(null).ToString());
        }
    }
}
