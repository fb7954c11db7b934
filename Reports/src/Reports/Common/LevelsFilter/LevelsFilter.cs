using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter
{
    /// <summary>
    /// Picks any number of the server's comp points levels, by priority; with [LevelSelector(true)]
    /// the empty id stands for players with no level.
    /// </summary>
    [Serializable]
    internal class LevelsFilter : ListSelector
    {
        public const string NO_LEVEL = "No level";

        public LevelsFilter(SelectorParameters parameters)
            : base(GetLevels(parameters.Server, (parameters.Attribute as LevelSelectorAttribute)?.ShowNoValue == true))
        {
        }

        /// <summary>
        /// The level names as the server holds them; none when they cannot be loaded.
        /// </summary>
        private static IReadOnlyDictionary<BLBaseGUID, string> GetLevels(IServer server, bool showNoValue)
        {
            AsyncCallEventArgs args = Task.Run(() => SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, typeof(BLPlayerLevelNames))).GetAwaiter().GetResult();
            var levels = new Dictionary<BLBaseGUID, string>();
            if (showNoValue)
            {
                levels.Add(BLBaseGUID.EmptyGuid, NO_LEVEL);
            }

            IReadOnlyDictionary<BLBaseGUID, BLPlayerLevelName> names = args.IsLoaded ? args.Objects.OfType<BLPlayerLevelNames>().FirstOrDefault()?.CompPointsLevels : null;
            foreach (BLPlayerLevelName level in (names?.Values ?? Enumerable.Empty<BLPlayerLevelName>()).OrderBy(level => level.Priority))
            {
                levels.Add(level.Guid, level.Name);
            }

            return levels;
        }
    }
}
