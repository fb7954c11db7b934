/*
 * Runs a comp points earning structure bean through its range editing cycle: prepare for edit, add
 * a range, commit, convert to a transport, rebuild from it and verify. The bean type is looked up
 * by name in the assembly that holds ReportContext and driven entirely through reflection. Ranges
 * reads its RangesAndValues dictionary and prints each key as From..To ordered by From, so the
 * assertions compare plain text.
 */
using System;
using System.Collections;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The stake ranges of a comp point earning rule: an added range joins the last one, edits are
    /// thrown away until committed, and only each range's From and points travel, To being rebuilt
    /// from the next From.
    /// </summary>
    public class CompPointsEarnStructureTests
    {
        private const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans.";
        /// <summary>
        /// GetType returns null when the name does not match, so every later GetProperty or
        /// GetMethod call fails with NullReferenceException.
        /// </summary>
        private static readonly Type PokerBean = typeof(ReportContext).Assembly.GetType(Namespace + "CompPointsEarnStructureBeanPoker");

        private static string Ranges(object bean)
        {
            var ranges = (IDictionary)PokerBean.GetProperty("RangesAndValues").GetValue(bean);
            return string.Join("; ", ranges.Keys.Cast<BaseRange<decimal>>().OrderBy(range => range.From).Select(range => range.From + ".." + range.To));
        }

        [Fact]
        public void Added_ranges_join_the_last_one_and_travel_as_their_lower_bounds()
        {
            object bean = Activator.CreateInstance(PokerBean, "Stakes", new BLBaseGUID(0L, 2L));
            PokerBean.GetMethod("InitRangesForEdit").Invoke(bean, null);
            PokerBean.GetMethod("AddRange").Invoke(bean, null);
            // After one AddRange only one range shows, 0.0001..-1; the added range appears only
            // after the commit below.
            Assert.Equal("0.0001..-1", Ranges(bean));

            PokerBean.GetMethod("UpdateRangesAfterEdit").Invoke(bean, null);
            // On commit each To becomes the next From less 0.0001: 1.0001 - 0.0001 = 1.0000.
            Assert.Equal("0.0001..1.0000; 1.0001..-1", Ranges(bean));

            var transport = (TCompPointsEarnStructure)PokerBean.GetMethod("CreateTransport").Invoke(bean, null);
            // Only the lower bounds travel, each in the stake's high field.
            Assert.Equal(new decimal?[] { 0.0001m, 1.0001m }, transport.stakes.Select(stake => stake.high.GetDecimalNullable()));
            object read = Activator.CreateInstance(PokerBean, transport, "Stakes");
            // Rebuilding from the transport derives the same To values again from the next From.
            Assert.Equal("0.0001..1.0000; 1.0001..-1", Ranges(read));

            // Verify returns one message for each empty filter of the new structure, in the order
            // Seats, Games, Limit.
            var errors = (ICollection)PokerBean.GetMethod("Verify").Invoke(read, null);
            Assert.Equal(new[] { "Filter 'Seats' is empty for the point structure 'New point structure'.",
                "Filter 'Games' is empty for the point structure 'New point structure'.",
                "Filter 'Limit' is empty for the point structure 'New point structure'." }, errors.Cast<string>());
        }
    }
}
