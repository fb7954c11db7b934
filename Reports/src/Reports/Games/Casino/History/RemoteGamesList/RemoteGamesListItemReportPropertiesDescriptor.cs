/*
 * Shows the Enabled column of the remote games list as the words "Enabled" or "Disabled", and
 * gives disabled values a gray color.
 */
using System.Drawing;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
	class RemoteGamesListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRemoteGamesListItem>
	{
		public override void Configure()
		{
			WithProperty(gamesListItem => gamesListItem.Enabled)
				.HasValueFormatter(FormatEnabled)
				.HasColorFormatter(FormatEnabledColor);
		}
		private static string FormatEnabled(bool enabled)
		{
			if (!enabled)
			{
				return "Disabled";
			}
			return "Enabled";
		}

		/// <summary>
		/// Returning null leaves enabled values in the default color.
		/// </summary>
		private static Color? FormatEnabledColor(bool enabled)
		{
			if (!enabled)
			{
				return UserColors.GrayColor;
			}
			return null;
		}
	}
}
