using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    /// <summary>
    /// Picks any number of the server's player groups, by name; the two flags limit the players
    /// found to those kept in, or kept out of, the groups for good.
    /// </summary>
    internal class PlayerGroupsSelector : BaseMultiSelector<BLBaseGUID, string>
    {
        public PlayerGroupsSelector(SelectorParameters parameters)
        {
            Init(Task.Run(() => GetGroups(parameters.Server)).GetAwaiter().GetResult());
        }

        private PlayerGroupsSelector(PlayerGroupsSelector selector)
            : base(selector)
        {
            PermanentlyIncludedInGroups = selector.PermanentlyIncludedInGroups;
            PermanentlyExcludedFromGroups = selector.PermanentlyExcludedFromGroups;
        }

        public bool PermanentlyIncludedInGroups { get; set; }

        public bool PermanentlyExcludedFromGroups { get; set; }

        /// <summary>
        /// The group names by id, sorted by name; none when they cannot be loaded.
        /// </summary>
        public static async Task<IDictionary<BLBaseGUID, string>> GetGroups(IServer server)
        {
            DictionaryServiceResult<BLPlayerGroupName> result = await DictionarySimplifiedServiceCall.AsyncCallTask<BLPlayerGroupName>(
                DictionaryServiceMethodIdCM.LIST_PLAYER_GROUPS_NAMES, server);
            var groups = new Dictionary<BLBaseGUID, string>();
            foreach (BLPlayerGroupName group in (result.IsLoaded ? result.Objects : new BLPlayerGroupName[0]).OrderBy(group => group))
                groups[group.Guid] = group.Name;
            return groups;
        }

        public override object Clone()
        {
            return new PlayerGroupsSelector(this);
        }
    }
}
