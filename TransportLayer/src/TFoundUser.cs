/*
 * Identifiable record that pairs a user with a referrer, both typed as TUser.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFoundUser : TIdentifiableTransportObject
	{
		public TUser referrer;
		public TUser user;

		public TFoundUser()
		{
		}
	}
}
