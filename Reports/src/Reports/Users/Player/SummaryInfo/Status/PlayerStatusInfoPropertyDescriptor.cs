/*
 * Tells the report how to show a PlayerStatusInfo value: the constructor registers four static
 * formatters for text, description, color and icon, and each reads only the status object passed
 * in.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System.Drawing;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	class PlayerStatusInfoPropertyDescriptor : ReportPropertyDescriptor<PlayerStatusInfo>
	{
		public PlayerStatusInfoPropertyDescriptor()
		{
			HasValueFormatter(Format);
			HasValueDescriptionFormatter(FormatDescription);
			HasColorFormatter(FormatColor);
			HasIconFormatter(FormatIcon);
		}

		/// <summary>
		/// Adds the reactivation time only for Locked or Restricted statuses that have a
		/// ReactivationDate, giving StatusName, then " until ", then the local time as
		/// day.month.year hours:minutes; any other case returns StatusName alone.
		/// </summary>
		private static string Format(PlayerStatusInfo playerStatus)
		{
			if ((playerStatus.Status == PlayerStatus.Locked || playerStatus.Status == PlayerStatus.Restricted) &&
			    playerStatus.ReactivationDate != null)
			{
				return string.Format("{0} until {1:dd.MM.yyyy HH:mm}", 
                    playerStatus.StatusName, GetLocalDateTime(playerStatus.ReactivationDate.Value));
			}

			return playerStatus.StatusName;
		}

		private static string FormatDescription(PlayerStatusInfo playerStatus)
		{
			var trusted = playerStatus.Trusted ? "Player is Trusted" : "Player is not Trusted";
			// The description is the Format text, a CRLF, then a line stating whether the player
			// is trusted.
			return Format(playerStatus) + "\r\n" + trusted;
		}

		private static Color? FormatColor(PlayerStatusInfo playerStatus)
		{
			var status = playerStatus.Status;

			// The enabled check runs first, so a disabled status is grey even if it is Locked or
			// Restricted; an enabled status with no case returns null, meaning no color is set.
			if (!UserHelper.IsPlayerEnabled(status))
				return UserColors.GrayColor;

			switch (status)
			{
				case PlayerStatus.Locked: return UserColors.RedColor;
				case PlayerStatus.Restricted: return UserColors.OrangeColor;
			}

			return null;
		}

		private static Image FormatIcon(PlayerStatusInfo playerStatus)
		{
			return PlayerStatusUtils.GetStatusImage(playerStatus.Status, playerStatus.Trusted);
		}
	}
}
