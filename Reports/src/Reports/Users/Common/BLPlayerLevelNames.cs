/*
 * Indexes a server's comp points levels by Guid, built once from a TPlayerLevelsNames transport.
 * CompPointsLevelNames derives a Guid-to-name map from that index.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLPlayerLevelNames
	{
		protected BLPlayerLevelNames(TPlayerLevelsNames transport, IServer server)
		{
			compPointsLevels = CreateDictionary(transport.compPointsLevels);
		}

		private static Dictionary<BLBaseGUID, BLPlayerLevelName> CreateDictionary(TPlayerLevelName[] playerLevelNames)
		{
			// A null or empty array gives a null dictionary, not an empty one, so readers of both
			// properties must check for null.
			if (playerLevelNames == null || !playerLevelNames.Any())
			{
				return null;
			}

			// ToDictionary throws if two levels share a Guid.
			return playerLevelNames
			       .Select(compPointsLevel => new BLPlayerLevelName(compPointsLevel))
			       .ToDictionary(playerLevelName => playerLevelName.Guid);
		}

		private static IReadOnlyDictionary<BLBaseGUID, string> CreateDictionaryNames(
			IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> playerLevelNames)
		{
			if (playerLevelNames == null || !playerLevelNames.Any())
			{
				return null;
			}

			return playerLevelNames.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
		}

		public IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> CompPointsLevels => compPointsLevels;

		/// <summary>
		/// A new dictionary is built on every read.
		/// </summary>
		public IReadOnlyDictionary<BLBaseGUID, string> CompPointsLevelNames => CreateDictionaryNames(compPointsLevels);

		private readonly Dictionary<BLBaseGUID, BLPlayerLevelName> compPointsLevels;
	}
}
