/*
 * Holds lists of found users with a total count that is stored separately, not computed from the
 * lists.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGetUserByLoginResult : TBaseTransportObject
	{
		public int totalCount;
		public TFoundUsersList[] usersLists;

		public TGetUserByLoginResult()
		{
		}
	}
}
