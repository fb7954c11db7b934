/*
 * Holds one bonus reward as an immutable value that a SummableValues list can merge. Key decides
 * which rewards merge, Add and Divide return new rewards with a changed Count, and ToString hands
 * the row text to BonusRewardRowFormatter.
 */
using System;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    /// <summary>
    /// What a bonus gives: a ticket to a tournament or to tournament settings, a comp points level
    /// or a random prize. Rewards of one kind and name sum up by count.
    /// </summary>
    internal class BLBonusReward : ISummableValue
    {
        private readonly IBonusRewardRowFormatter formatter;

        public BLBonusReward(string rewardType, string name, Money? cost, DateTime? startDate,
            IFormatProvider formatProvider, int count = 1)
        {
            RewardType = rewardType;
            Name = name;
            Cost = cost;
            StartDate = startDate;
            FormatProvider = formatProvider;
            Count = count;
            formatter = new BonusRewardRowFormatter();
        }

        public string RewardType { get; }

        public string Name { get; }

        public Money? Cost { get; }

        public DateTime? StartDate { get; }

        public IFormatProvider FormatProvider { get; }

        public int Count { get; }

        /// <summary>
        /// Cost and StartDate are not part of the key, so two rewards of the same kind and name
        /// merge even when those differ.
        /// </summary>
        public ISummableValueKey Key => new SummableValueKey<(string, string)>((RewardType, Name));

        /// <summary>
        /// The other value must be a BLBonusReward or the cast throws. The result keeps this
        /// reward's cost and date; for example, counts 2 and 3 give 5.
        /// </summary>
        public ISummableValue Add(ISummableValue value)
        {
            return WithCount(Count + ((BLBonusReward)value).Count);
        }

        /// <summary>
        /// Integer division truncates: a count of 5 divided by 2 gives 2.
        /// </summary>
        public ISummableValue Divide(int count)
        {
            return WithCount(Count / count);
        }

        private BLBonusReward WithCount(int count)
        {
            return new BLBonusReward(RewardType, Name, Cost, StartDate, FormatProvider, count);
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            formatter.Format(this, builder);
            return builder.ToString();
        }
    }
}
