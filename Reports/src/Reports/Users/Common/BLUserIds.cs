/*
 * Packs a list of user GUIDs and a user type for sending to the server: the two-argument
 * constructor wraps one id into a list, the setters fill the fields otherwise, and CreateTransport
 * converts both into a TUserIds.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLUserIds : BLBaseTransportable<TUserIds>
	{
		private BLGUIDList userIds = null!;
		private BLBaseGUID userType = null!;

		public BLUserIds()
		{
		}

		public BLUserIds(BLBaseGUID userId, BLBaseGUID userType)
		{
			userIds = new BLGUIDList(userId);
			this.userType = userType;
		}

		public BLGUIDList Ids
		{
			get => userIds;
			set => userIds = value;
		}

		public BLBaseGUID UserType
		{
			set => userType = value;
		}

		public override TUserIds CreateTransport() => new TUserIds
		{
			userType = TLConverter.PrepareGuid(userType),
			userIds = TLConverter.PrepareGUIDArray(userIds),
		};
	}
}
