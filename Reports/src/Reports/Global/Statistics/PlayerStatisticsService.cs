/*
 * Serves the statistics screens and actions. The constructor reads the server's cached constants
 * and three dictionaries once and exposes them. Create, delete and status calls are forwarded to
 * PlayerStatisticsRepository. The class also loads the access rules for the statistics data filter
 * area and provides a navigation service for those rules. Every member is bound to the server
 * passed in; DeleteStatisticsAction creates a new instance on each run.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class PlayerStatisticsService
	{
		#region Member Data

		/// <summary>
		/// GUID of the StatisticsDataFilter access area, the only area whose rules
		/// GetStatisticsDataFilteredAccessAreas loads.
		/// </summary>
		private readonly BLBaseGUID dataFilterGuid;
		private readonly PlayerStatisticsRepository repository;
		private readonly AccessRuleRepository accessRuleRepository;

		#endregion

		#region Construction & Destruction

		public PlayerStatisticsService(IServer server)
		{
			BLConstants constants = SessionDataCache.Instance[server].Constants;

			this.dataFilterGuid = constants.UserAccessAreas.StatisticsDataFilter;

			this.repository = new PlayerStatisticsRepository(server);
			this.accessRuleRepository = new AccessRuleRepository(server);

			AllDictionaries allDictionaries = AllDictionaries.Instance;
			// Each key returns an ID-to-text map: one for metrics, one for steps and one for
			// dimensions.
			this.MetricDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_METRICS", server);
			this.StepDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_STEPS", server);
			this.DimensionDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_DIMENSION", server);

			this.RakeMetric = constants.PlayerMetricsTypes.Rake;
			this.GainLossMetric = constants.PlayerMetricsTypes.GainLoss;

			this.GameCurrencyDimension = constants.MetricsDimensionTypes.Wallet;

			// This is the same GUID as dataFilterGuid, passed as both the single creatable area
			// type and the selected type.
			BLBaseGUID statisticDataFilterGuid = constants.UserAccessAreas.StatisticsDataFilter;
			BLBaseGUID[] creatableAccesAreaTypes = { statisticDataFilterGuid };

			this.NavigationService = new OtherAccessRuleNavigationService(server, creatableAccesAreaTypes, statisticDataFilterGuid);

			// GetInvalidFileNameChars returns a new array on each call, so this property holds its
			// own copy.
			this.InvalidChars = Path.GetInvalidFileNameChars();
			this.WebDocPageUrl = new WebDocPageUrl(server.Url);
		}

		#endregion

		#region Properties

		public BLBaseGUID RakeMetric { get; }

		public BLBaseGUID GainLossMetric { get; }

		public BLBaseGUID GameCurrencyDimension { get; }

		public char[] InvalidChars { get; }

		public AccessRuleNavigationService NavigationService { get; }

		public IDictionary<BLBaseGUID, string> MetricDictionary { get; }

		public IDictionary<BLBaseGUID, string> StepDictionary { get; }

		public IDictionary<BLBaseGUID, string> DimensionDictionary { get; }

		public WebDocPageUrl WebDocPageUrl { get; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Passes EmptyGuid as the first argument, matching the empty user type set on the
		/// navigation service.
		/// </summary>
		public Task<DictionaryServiceResult<BLAccessRuleItem>> GetStatisticsDataFilteredAccessAreas()
		{
			var guids = new List<BLBaseGUID> {this.dataFilterGuid};
			return accessRuleRepository.LoadRules(BLBaseGUID.EmptyGuid, guids);
		}

		/// <summary>
		/// This and the next two methods forward straight to the repository and return its tasks
		/// unawaited, so each caller decides whether to wait.
		/// </summary>
		public Task<AsyncCallEventArgs> CreatePlayerStatistics(BLPlayerStatisticsSettingsArgs args)
		{
			return this.repository.CreateStatistics(args);
		}

		public Task<AsyncCallEventArgs> DeleteStatistics(ICollection<BLBaseGUID> guids)
		{
			return this.repository.DeleteStatistics(guids);
		}

		public Task<AsyncCallEventArgs> SetStatisticsStatus(ICollection<BLBaseGUID> guids, BLBaseGUID status)
		{
			return this.repository.SetStatisticsStatus(guids, status);
		}

		#endregion
	}
}
