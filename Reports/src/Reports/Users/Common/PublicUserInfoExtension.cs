using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// Reads a user's public record sent by the server; null when none was sent.
	/// </summary>
	internal static class PublicUserInfoExtension
	{
		public static BLPublicUserInfo GetPublicUserInfo(this TPublicUserInfo transport, IServer server)
		{
			return transport == null ? null : new BLPublicUserInfo(transport, server);
		}
	}
}
