/*
 * Identifiable user view limited to face, login and a type guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPublicUserInfo : TIdentifiableTransportObject
	{
		public string face;
		public string login;
		public TGuid type;

		public TPublicUserInfo()
		{
		}
	}
}
