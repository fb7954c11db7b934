/*
 * Collects null-tolerant accessors for login and nickname, converters that turn webmasters, agents
 * and players into BLUser objects, and status checks that decide whether a player or affiliate
 * counts as enabled. Status GUIDs are looked up in the session constants cached for the object's
 * own server, while the PlayerStatus overloads work on the enum directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal static class UserHelper
	{
		public static string GetNickName(this BLGamer? gamer)
		{
			if (gamer == null)
				return string.Empty;
			return gamer.Nickname;
		}

		public static string GetNickName(this BLPlayer? gamer)
		{
			if (gamer == null)
				return string.Empty;
			return gamer.NickName;
		}

		public static string GetNickName(BLUser? user)
		{
			if (user == null)
			{
				return string.Empty;
			}

			return user.NickName;
		}

		/// <summary>
		/// As an extension method this can be called on a null reference, which is why the null
		/// check is kept despite the non-nullable parameter.
		/// </summary>
		public static string GetLogin(this BLGamer gamer)
		{
			if (gamer == null)
				return string.Empty;
			return gamer.Login;
		}

		public static string GetLogin(BLUser? user)
		{
			if (user == null)
			{
				return string.Empty;
			}

			return user.Name;
		}

		/// <summary>
		/// A missing user is shown as the localized system text instead of an empty string, unlike
		/// GetLogin.
		/// </summary>
		public static string GetLoginOrSystem(BLUser? user)
		{
			if (user == null)
			{
				return Resources.SYSTEM;
			}

			return user.Name;
		}

		public static string GetLoginOrSystem(BLInitiator? user)
		{
			if (user == null)
			{
				return Resources.SYSTEM;
			}

			return user.Name;
		}

		public static string GetLogin(BLPlayer? user)
		{
			if (user == null)
				return string.Empty;
			return user.Account;
		}

		public static string GetFoundUserText(BLUser user)
		{
			// The registration date is converted to local time first; a blank or whitespace-only
			// full name drops the parenthesized part, giving the name, then registered, then the
			// short date and time.
			var localDate = TimeZoneManager.Instance.GetLocal(user.RegDate);
			if (StringUtils.IsTrimmedEmptyString(user.FullName))
				return user.Name + " registered " + localDate.ToShortDateString() + " " + localDate.ToShortTimeString();
			return user.Name + " (" + user.FullName + ") registered " + localDate.ToShortDateString() + " " +
				localDate.ToShortTimeString();
		}

		private static BLConstants GetConstants(IServer server)
			=> SessionDataCache.Instance[server].Constants;

		public static BLUser ConvertWebmasterToUser(BLWebmaster webmaster)
		{
			// The initializer runs in order: Name and FullName each rebuild the long name through
			// their setters, and UserType triggers the type-name lookup, which needs the server
			// passed to the constructor.
			return new BLUser(webmaster.Server)
			{
				Guid = webmaster.Guid,
				Name = webmaster.Account,
				FullName = webmaster.FullName,
				UserType = GetConstants(webmaster.Server).UserTypes.Webmaster,
			};
		}

		public static BLUser ConvertAgentToUser(BLAgentInfo agent)
		{
			return new BLUser(agent.Server)
			{
				Guid = agent.Guid,
				Name = agent.Login,
				FullName = agent.FullName,
				UserType = GetConstants(agent.Server).UserTypes.Agent,
			};
		}

		public static BLUser ConvertPlayerToUser(BLPlayer player)
		{
			return new BLUser(player.Server)
			{
				Guid = player.Guid,
				Name = player.Account,
				FullName = player.FullName,
				UserType = GetConstants(player.Server).UserTypes.Player,
			};
		}

		public static bool IsAffiliateEnabled(BLWebmasterSummaryInfo affiliate)
		{
			// Only pending and failed affiliates count as disabled; every other status counts as
			// enabled.
			BLWebmasterStatuses webmasterStatusesGuids = GetConstants(affiliate.Server).WebmasterStatuses;
			BLBaseGUID pending = webmasterStatusesGuids.Pending;
			BLBaseGUID failed = webmasterStatusesGuids.Failed;
			var status = affiliate.Status.Selected;
			return !pending.Equals(status) && !failed.Equals(status);
		}

		public static bool IsPlayerEnabled(BLPlayerSummaryInfo player)
		{
			return IsPlayerEnabled(player.Status);
		}

		public static bool IsPlayerEnabled(this BLPlayer player)
		{
			BLPlayerStatus playerStatusGuid = GetConstants(player.Server).PlayerStatus;
			return IsPlayerEnabled(player.Status, playerStatusGuid);
		}

		/// <summary>
		/// Non-player users return false before any status lookup, so agent or webmaster statuses
		/// are never compared against player status GUIDs.
		/// </summary>
		public static bool IsPlayerEnabled(BLUser user)
		{
			if (!user.IsPlayer)
				return false;

			BLBaseGUID status = user.Status;
			BLPlayerStatus playerStatusGuid = GetConstants(user.Server).PlayerStatus;
			return IsPlayerEnabled(status, playerStatusGuid);
		}

		public static bool IsPlayerEnabled(BLPublicPlayerInfo player)
		{
			BLPlayerStatus playerStatusGuid = GetConstants(player.Server).PlayerStatus;
			return IsPlayerEnabled(player.StatusId, playerStatusGuid);
		}

		/// <summary>
		/// A player is enabled when not pending, not failed and not deleted; for example a locked
		/// or restricted status still returns true.
		/// </summary>
		public static bool IsPlayerEnabled(BLBaseGUID status, BLPlayerStatus playerStatus)
		{
			return IsPlayerRegistered(status, playerStatus) && !playerStatus.Deleted.Equals(status);
		}

		public static bool IsPlayerEnabled(PlayerStatus status)
		{
			return IsPlayerRegistered(status) && status != PlayerStatus.Deleted;
		}

		public static bool IsPlayerRegistered(BLPlayerSummaryInfo player)
		{
			return IsPlayerRegistered(player.Status);
		}

		private static bool IsPlayerRegistered(BLBaseGUID status, BLPlayerStatus playerStatus)
		{
			return !playerStatus.Pending.Equals(status) && !playerStatus.Failed.Equals(status);
		}

		private static bool IsPlayerRegistered(PlayerStatus status)
		{
			return status != PlayerStatus.Pending && PlayerStatus.Failed != status;
		}

		public static IReadOnlyList<BLBaseGUID> GetPlayerIds(IReadOnlyList<BLPlayer> players)
		{
			// An empty list returns null, not an empty list, so callers must handle null.
			return !players.Any() ? null! : players.Select(player => player.Guid).ToList();
		}
	}
}
