/*
 * Formats a poker stakes-and-ante value as report text. A non-zero point score is shown alone.
 * Otherwise the stakes (skipped for Turkish poker and Teen Patti) and a non-zero ante are joined
 * with " - ". The constructor registers Format as the value formatter, so the report calls it with
 * each row value and its report context.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte
{
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Base.Property;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using System.Text;

	internal class PokerStakesAntePropertyDescriptor : ReportPropertyDescriptor<PokerStakesAnte>
	{
		public PokerStakesAntePropertyDescriptor()
		{
			this.HasValueFormatter(Format, null);
		}

		private static string Format(PokerStakesAnte stakesAnte, BLReportBase context)
		{
			// The point score takes precedence: whenever it differs from Money.ZERO, stakes and
			// ante are ignored.
			if (stakesAnte.PointScore != Money.ZERO)
			{
				return stakesAnte.PointScore.ToString(context.ServerFormatProvider);
			}

			var valueBuilder = new StringBuilder();

			if (!stakesAnte.IsTurkishPoker && !stakesAnte.IsTeenPatti)
			{
				var stakes = stakesAnte.Stakes;
				// With no lower bound, only the upper stake is shown, in brackets. For example, To
				// = 100 gives "[100.00]" under an en-US culture.
				if (stakes.From != null)
				{
					valueBuilder.Append(stakes);
				}
				else
				{
					valueBuilder.Append($"[{stakes.To:n}]");
				}
			}

			var ante = stakesAnte.Ante;
			if (ante != 0)
			{
				// The separator is added only when stakes text was written, so an ante on its own
				// has no leading dash.
				if (valueBuilder.Length != 0)
				{
					valueBuilder.Append(" - ");
				}

				// For Teen Patti the ante is bracketed like a lone upper stake. For other games it
				// is plain "n" formatted.
				valueBuilder.Append(stakesAnte.IsTeenPatti ? $"[{ante:n}]" : ante.ToString("n"));
			}

			return valueBuilder.ToString();
		}
	}
}
