/*
 * Public view of a player read from a TPublicPlayerInfo transport. The plain fields are copied,
 * and the status is kept both as the raw Guid and as a PlayerStatus value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLPublicPlayerInfo : BLBaseSMObject
	{
		public BLPublicPlayerInfo(TPublicPlayerInfo transport, IServer server) : base(transport, server)
		{
			Face = transport.face;
			Login = transport.login;
			Nickname = transport.nickname;
			StatusId = TLConverterBase.GetBaseGUID(transport.status);
			// The converter maps the Guid using the server's cached player status constants, so
			// SessionDataCache must hold this server's data.
			PlayerStatusEnumConverter playerStatusEnumConverter = new PlayerStatusEnumConverter(SessionDataCache.Instance[server].Constants.PlayerStatus);
			Status = playerStatusEnumConverter.CreateEnum(StatusId);
			ReactivationDate = TLConverterBase.GetDateTimeNullable(transport.reactivationDate);
			ShortId = transport.shortId;
		}

		public string Face { get; }

		public string Login { get; }

		public string Nickname { get; }

		public BLBaseGUID StatusId { get; }

		public PlayerStatus Status { get; }

		public System.DateTime? ReactivationDate { get; }

		public int? ShortId { get; }
	}
}
