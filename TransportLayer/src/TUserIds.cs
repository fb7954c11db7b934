/*
 * Array of user guids together with one shared user type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TUserIds : TBaseTransportObject
	{
		public TGuid[] userIds;
		public TGuid userType;

		public TUserIds()
		{
		}
	}
}
