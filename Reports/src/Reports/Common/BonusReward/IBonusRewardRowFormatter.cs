using System;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    /// <summary>
    /// Describes interface for bonus reward formatter
    /// </summary>
    internal interface IBonusRewardRowFormatter
    {
        /// <summary>
        /// Provides common method for all bonus reward formats
        /// </summary>
        /// <param name="bonusReward">Bonus reward entity</param>
        /// <param name="builder">String builder</param>
        void Format(BLBonusReward bonusReward, StringBuilder builder);
    }
}
