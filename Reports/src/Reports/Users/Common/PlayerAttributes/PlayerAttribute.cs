using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	/// <summary>
	/// An attribute that the server gave a player, known by its id.
	/// </summary>
	internal class PlayerAttribute : BLBase
	{
		public PlayerAttribute(TPlayerAttribute transport, IServer server)
			: base(transport, server)
		{
		}
	}
}
