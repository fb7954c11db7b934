/*
 * Builds a read-only view of public user data from a TPublicUserInfo transport, copying face and
 * login and converting the transport type into a BLBaseGUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLPublicUserInfo : BLBaseSMObject
	{
		public BLPublicUserInfo(TPublicUserInfo transport, IServer server)
			: base(transport, server)
		{
			Face = transport.face;
			Login = transport.login;
			Type = TLConverterBase.GetBaseGUID(transport.type);
		}

		public string? Face { get; private set; }
		public string? Login { get; private set; }
		public BLBaseGUID Type { get; private set; }
	}
}
