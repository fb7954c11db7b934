/*
 * Issues the server calls that create, delete and change the status of player statistics. Each
 * method puts its arguments, in transport form, into an object array, names a method ID, and
 * returns the task from AsyncCallTask without awaiting it. Every call passes BLStatisticsReport as
 * the type argument.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	using Reports.Global.Statistics.Report;
	

	internal class PlayerStatisticsRepository : BaseRepository
	{
		public PlayerStatisticsRepository(IServer server) :
			base(server)
		{
		}

		/// <summary>
		/// The only argument is the settings transport built by CreateTransport.
		/// </summary>
		public Task<AsyncCallEventArgs> CreateStatistics(BLPlayerStatisticsSettingsArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.CREATE_PLAYER_STATISTICS,
				this.server,
				new object[] { args.CreateTransport() },
				typeof(BLStatisticsReport));
		}

		public Task<AsyncCallEventArgs> DeleteStatistics(ICollection<BLBaseGUID> guids)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.DELETE_PLAYER_STATISTICS,
				this.server,
				new object[] { guids.PrepareGUIDArray() },
				typeof(BLStatisticsReport));
		}

		/// <summary>
		/// Argument order matters: the GUID array comes first, then the single status GUID.
		/// </summary>
		public Task<AsyncCallEventArgs> SetStatisticsStatus(ICollection<BLBaseGUID> guids, BLBaseGUID status)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_PLAYER_STATISTICS_STATUS,
				this.server,
				new object[] { guids.PrepareGUIDArray(), status.PrepareGuid() },
				typeof(BLStatisticsReport));
		}
	}
}
