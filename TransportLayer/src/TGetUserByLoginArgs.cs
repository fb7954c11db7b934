/*
 * Request arguments for a user lookup: login and face name arrays, a clan guid to skip, and type
 * and status pairs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGetUserByLoginArgs : TBaseTransportObject
	{
		public string[] faceNames;
		public string[] login;
		public TGuid skipMembersOfClan;
		public TUserTypeAndStatuses[] userTypeAndStatuses;

		public TGetUserByLoginArgs()
		{
		}
	}
}
