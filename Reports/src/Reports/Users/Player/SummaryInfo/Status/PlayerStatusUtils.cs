/*
 * Maps a player status and the trusted flag to an icon from Resources, with a trusted and an
 * untrusted image for each status handled.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal static class PlayerStatusUtils
	{
		public static Image GetStatusImage(PlayerStatus status, bool trusted)
		{
			switch (status)
			{
				case PlayerStatus.Active: return trusted ? Resources.player_active_trusted : Resources.player_active;
				case PlayerStatus.Locked: return trusted ? Resources.player_locked_trusted : Resources.player_locked;
				case PlayerStatus.Restricted: return trusted ? Resources.player_restricted_trusted : Resources.player_restricted;
				// Deleted and Pending share the inactive images; any status not listed returns
				// null.
				case PlayerStatus.Deleted: 
				case PlayerStatus.Pending: return trusted ? Resources.player_inactive_trusted : Resources.player_inactive;
			}

			return null;
		}
	}
}
