/*
 * Converts a transport stakes pair into decimals and formats it as low/high text, such as
 * 1,000/2,000 with an en-US format provider.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class Stakes
    {
        public Stakes(TStakes stakes)
        {
            highStake = GetDecimal(stakes.highStake);
            lowStake = GetDecimal(stakes.lowStake);
        }

        private readonly decimal lowStake;

        public decimal LowStakeValue => lowStake;

        private readonly decimal highStake;

        public string GetDetailsText(IFormatProvider formatProvider)
        {
            return GetChipsDetailsText(lowStake, formatProvider) + "/" + GetChipsDetailsText(highStake, formatProvider);
        }

        public string GetChipsDetailsText(decimal chips, IFormatProvider formatProvider)
        {
            // The format groups thousands and keeps at most four decimals, rounding the rest, so
            // 1234.56789 becomes 1,234.5679 under en-US.
            return chips.ToString("0,0.####", formatProvider);
        }
    }
}
