/*
 * Builds the one-line text of a reward by appending to the caller's builder, adding each optional
 * part only when it is set.
 */
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    /// <summary>
    /// Writes a reward as "Kind: name (start, cost) x count", each part only when it is known.
    /// </summary>
    internal class BonusRewardRowFormatter : IBonusRewardRowFormatter
    {
        public void Format(BLBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append(bonusReward.RewardType);
            if (!string.IsNullOrEmpty(bonusReward.Name))
            {
                builder.Append(": ").Append(bonusReward.Name);
            }
            // The parentheses appear only when a date or a cost is known, and the comma only when
            // both are; a cost alone gives "(cost)".
            if (bonusReward.StartDate != null || bonusReward.Cost != null)
            {
                builder.Append(" (");
                if (bonusReward.StartDate != null)
                {
                    builder.Append(bonusReward.StartDate.Value.ToString("g", bonusReward.FormatProvider));
                    if (bonusReward.Cost != null)
                    {
                        builder.Append(", ");
                    }
                }
                if (bonusReward.Cost != null)
                {
                    builder.Append(bonusReward.Cost.Value.ToString(bonusReward.FormatProvider));
                }
                builder.Append(")");
            }
            // A count of 1 is left out; a count of 3 gives a trailing " x3", and 0 gives " x0".
            if (bonusReward.Count != 1)
            {
                builder.Append(" x").Append(bonusReward.Count);
            }
        }
    }
}
