/*
 * Resumes the given statistics through the shared status logic, with the caption Resume and the
 * true status flag.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class ResumeStatisticsActionLogic : BaseSetStatisticsStatusActionLogic
	{
		public ResumeStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, IServer server, string statisticName)
			: base(service, guids, statisticName, server, "Resume", true)
		{
		}
	}
}
