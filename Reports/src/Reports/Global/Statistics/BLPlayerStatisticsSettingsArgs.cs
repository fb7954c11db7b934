/*
 * Holds the settings for a new player statistic and converts them into a TPlayerStatisticsSettings
 * for the create call. Each value goes through its own Prepare helper.
 * PlayerStatisticsRepository.CreateStatistics sends the result as its only argument.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	public class BLPlayerStatisticsSettingsArgs : ITransportable<TPlayerStatisticsSettings>
	{
		#region ITransportable Members

		/// <summary>
		/// The transport field named metrics receives the single Metric GUID; dimensions is the
		/// only array field, built from the Dimensions list with PrepareGUIDArray.
		/// </summary>
		public TPlayerStatisticsSettings CreateTransport()
		{
			return new TPlayerStatisticsSettings
			{
				name = this.Name.PrepareString(),
				metrics = this.Metric.PrepareGuid(),
				step = this.Step.PrepareGuid(),
				filter = this.Filter.PrepareGuid(),
				dimensions = this.Dimensions.PrepareGUIDArray()
			};
		}

		#endregion

		public string Name { get; set; }

		public BLBaseGUID Metric { get; set; }

		public BLBaseGUID Step { get; set; }

		public BLBaseGUID Filter { get; set; }

		public List<BLBaseGUID> Dimensions { get; set; }
	}
}
