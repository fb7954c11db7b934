/*
 * Stops the given statistics through the shared status logic, with the caption Stop and the false
 * flag, the opposite of resume.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class StopStatisticsActionLogic : BaseSetStatisticsStatusActionLogic
	{
		public StopStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, IServer server, string statisticName)
			: base(service, guids, statisticName, server, "Stop", false)
		{
		}
	}
}
