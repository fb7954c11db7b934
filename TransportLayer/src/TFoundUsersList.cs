/*
 * Holds an array of found users alongside a search mask string and a single flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFoundUsersList : TBaseTransportObject
	{
		public string searchMask;
		public bool single;
		public TFoundUser[] users;

		public TFoundUsersList()
		{
		}
	}
}
