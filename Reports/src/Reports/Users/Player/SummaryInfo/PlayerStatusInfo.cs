using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	/// <summary>
	/// A player's status as a grid shows it: the status, its name on this server, the date a lock
	/// or restriction ends and whether the player is trusted.
	/// </summary>
	internal class PlayerStatusInfo
	{
		public PlayerStatusInfo(BLBaseGUID status, DateTime? reactivationDate, bool trusted, BLConstants constants,
			ServerDictionaries dictionaries)
		{
			Status = new PlayerStatusEnumConverter(constants.PlayerStatus).CreateEnum(status);
			GUIDDictionary names = dictionaries.ContainsDictionary("DYID_PLAYER_STATUS")
				? dictionaries.GetDictionary("DYID_PLAYER_STATUS")
				: null;
			StatusName = names != null && status != null && names.TryGetValue(status, out string name) ? name : Status.ToString();
			ReactivationDate = reactivationDate;
			Trusted = trusted;
		}

		public PlayerStatus Status { get; }

		public string StatusName { get; }

		public DateTime? ReactivationDate { get; }

		public bool Trusted { get; }

		public override string ToString()
		{
			return StatusName;
		}
	}
}
