/*
 * One user type paired with an array of statuses; TGetUserByLoginArgs holds an array of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TUserTypeAndStatuses : TBaseTransportObject
	{
		public TGuid[] statuses;
		public TGuid type;

		public TUserTypeAndStatuses()
		{
		}
	}
}
