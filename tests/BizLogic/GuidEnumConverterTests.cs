/*
 * These tests check that a GuidEnumConverter maps the two DowngradeLevelRule values to server ids
 * and back. They also check that an unmapped id throws when converted alone but is skipped when a
 * whole dictionary is converted.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.BizLogic
{
    public class GuidEnumConverterTests
    {
        /// <summary>
        /// The map holds ToDefaultLevel as id 1 and ToPreviousLevel as id 2, each built from two
        /// numbers.
        /// </summary>
        private readonly GuidEnumConverter<DowngradeLevelRule> converter = new GuidEnumConverter<DowngradeLevelRule>(
            new Dictionary<DowngradeLevelRule, BLBaseGUID>
            {
                [DowngradeLevelRule.ToDefaultLevel] = new BLBaseGUID(0L, 1),
                [DowngradeLevelRule.ToPreviousLevel] = new BLBaseGUID(0L, 2)
            });

        [Fact]
        public void MapsServerIdsToValuesAndBack()
        {
            // The id is given here as server text, yet it matches the map's numeric id 2, because
            // ids compare by number.
            Assert.Equal(DowngradeLevelRule.ToPreviousLevel, converter.CreateEnum(new BLBaseGUID("00000000-0000-0000-0000-000000000002")));
            Assert.Equal(new BLBaseGUID(0L, 1), converter.CreateId(DowngradeLevelRule.ToDefaultLevel));
            // Id 3 is not in the map, so a single conversion throws TorsatraException.
            Assert.Throws<TorsatraException>(() => converter.CreateEnum(new BLBaseGUID(0L, 3)));
        }

        [Fact]
        public void DictionaryLeavesOutUnknownIds()
        {
            var names = converter.ConvertDictionary(new Dictionary<BLBaseGUID, string>
            {
                [new BLBaseGUID(0L, 1)] = "Default",
                [new BLBaseGUID(0L, 9)] = "Unknown"
            });

            // The entry keyed by the unmapped id 9 is dropped without an exception, so only the
            // Default entry is left.
            Assert.Single(names);
            Assert.Equal("Default", names[DowngradeLevelRule.ToDefaultLevel]);
        }
    }
}
