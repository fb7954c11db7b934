/*
 * Wraps a TPlayerLevelInfo transport, keeping only its comp points level name, read once and never
 * changed.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLPlayerLevelInfo
	{
		public BLPlayerLevelInfo(TPlayerLevelInfo playerLevelInfo)
		{
			compPointsLevelName = playerLevelInfo.compPointsLevelName;
		}
		
		public string CompPointsLevelName => compPointsLevelName;
		
		private readonly string compPointsLevelName;
	}
}
